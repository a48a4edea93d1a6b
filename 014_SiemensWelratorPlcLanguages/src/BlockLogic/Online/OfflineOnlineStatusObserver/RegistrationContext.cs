namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online.OfflineOnlineStatusObserver
{
    using System;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

    /// <summary>
    /// Describes a registration context.
    /// </summary>
    internal struct RegistrationContext
    {
        /// <summary>
        /// The containing CoreContext's GUID
        /// </summary>
        private readonly Guid coreContextID;

        /// <summary>
        /// Included in struct equality, so two contexts with the same IDs but different working
        /// contexts map to separate registries.
        /// </summary>
        private readonly IWorkingContext workingContext;

        /// <summary>
        /// The Target's identification
        /// </summary>
        private readonly ObjectId targetID;

        /// <summary>
        /// Initializes a new instance of the <see cref="RegistrationContext"/> struct.
        /// </summary>
        internal RegistrationContext(ICoreObject coreObject)
        {
            if (coreObject == null)
            {
                throw new ArgumentNullException("coreObject");
            }

            // The context and target are read from the object here, which is why deleted objects
            // are rejected first.
            if (coreObject.IsDeleted)
            {
                throw new ArgumentException("The core-object is deleted already!");
            }

            this.coreContextID = coreObject.Context.Id;
            this.targetID = coreObject.GetTarget().Id;
            this.workingContext = coreObject.GetWorkingContext();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RegistrationContext"/> struct.
        /// </summary>
        internal RegistrationContext(Guid coreContextID, IWorkingContext workingContext, ObjectId targetID)
        {
            this.coreContextID = coreContextID;
            this.targetID = targetID;
            this.workingContext = workingContext;
        }

        /// <summary>
        /// Gets CoreContext's GUID 
        /// </summary>
        public Guid CoreContextID
        {
            get
            {
                return this.coreContextID;
            }
        }

        /// <summary>
        /// Gets Target ObjectId 
        /// </summary>
        public ObjectId TargetID
        {
            get
            {
                return this.targetID;
            }
        }

        public IWorkingContext WorkingContext
        {
            get
            {
                return this.workingContext;
            }
        }
    }

}
