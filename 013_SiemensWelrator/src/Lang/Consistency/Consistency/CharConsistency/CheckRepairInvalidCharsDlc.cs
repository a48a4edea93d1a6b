using System;
using JetBrains.Annotations;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.UserInputHandling.CheckRepair;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.Consistency.Extensions;
using Siemens.Welrator.PlcLanguages.CoreFoundation;
using System.Runtime.InteropServices;

namespace Siemens.Welrator.Lang.Consistency.Consistency.CharConsistency
{
    /// <summary>
    /// Check Repair task for consistency check.
    /// </summary>
    [Guid("F6A71C70-74CE-42C5-A686-8E21A31CE29A")]
    // ReSharper disable once InconsistentNaming
    internal class CheckRepairInvalidCharsDlc : IDlc, ICheckObject, IConsistencyProvider, DIContainer.IServices
    {
        /// <summary>
        /// class instances
        /// </summary>
        [NotNull]
        private readonly ICheckAndRepairImpl m_CheckAndRepairImpl;

        /// <summary>
        /// The container is built with this DLC as its service provider, so the base logger it
        /// creates later comes from CreateBaseLogger below.
        /// </summary>
        [NotNull]
        private readonly DIContainer m_DIContainer;

        /// <summary>
        /// Constructor
        /// </summary>
        public CheckRepairInvalidCharsDlc()
        {
            // The container must exist before the check implementation, because the implementation
            // is obtained from it and reads its object checks.
            m_DIContainer = new DIContainer(this);
            m_CheckAndRepairImpl = m_DIContainer.GetCheckAndRepairImpl();
        }

        #region ICheckObject implementation

        /// <summary>
        /// Method queries if the CheckObject can handled the ISplObjectInfo object.
        /// </summary>
        /// <param name="splObject">Object to check.</param>
        /// <param name="checkConsistencyService">Service of CheckConsistency dispatcher, which provides
        /// an error / warning / info logger and an interface that treats which objects already have been checked to avoid
        /// multiple checks of the same object.
        /// The checkObject plug-in can use this service to check objects itself and also should register the objects passed
        /// to the Do method.</param>
        /// <returns><c>true</c> if the CheckObject can handled the ISplObjectInfo object, else <c>false</c>.</returns>
        bool ICheckObject.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
        {
            // Objects of the Func category are never handed to the character checks, whatever
            // checks are registered for their type.
            if (splObject.TypeCategory == Category.Func)
            {
                return false;
            }

            // Only object types that have at least one registered check are accepted; the lookup
            // decides, not this class.
            return m_CheckAndRepairImpl.CanDo(splObject.CoreObj);
        }

        /// <summary>
        /// Method called to check an instance.
        /// </summary>
        /// <param name="splObject">Object to check.</param>
        /// <param name="repair">If <c>FALSE</c>, report the problems found only and let the object unchanged. If <c>TRUE</c>,
        ///	tries to repair or to delete unrepaired objects.</param>
        /// <param name="service">Service of CheckConsistency dispatcher, which provides an error / warning / info logger for
        /// reporting inconsistencies found and an interface that treats which objects already have been checked
        /// to avoid multiple checks of the same object.
        /// The checkObject plug-in can use this service to check objects itself and also should register the objects passed
        /// to this method.</param>
        bool ICheckObject.Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            // The service and repair mode arrive only with each call, so they are pushed into the
            // container before the checks run; a changed logger drops the cached base logger.
            m_DIContainer.SetDependencies(service, repair);
            m_CheckAndRepairImpl.Do(splObject.CoreObj);
            // Always reports true, independent of whether anything was found or repaired; findings
            // go through the logger only.
            return true;
        }

        bool ICheckObject.DoLowLevel(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            // No low-level check is done here; true is returned so the dispatcher carries on.
            return true;
        }

        /// <summary>
        /// Both identifiers are taken from the check implementation so the DLC and the
        /// implementation report under one component.
        /// </summary>
        string IConsistencyProvider.ComponentIdentifier => m_CheckAndRepairImpl.ComponentIdentifier;

        string IConsistencyProvider.ComponentShortId => m_CheckAndRepairImpl.ComponentShortId;

        #endregion //ICheckObject implementation

        #region IDlc implementation

        /// <summary>property CanUnload method Could the dlc be unloaded
        /// (
        /// @Return Can the Dlc be unloaded or not
        /// )</summary>
        public PreDetachResults CanUnload => PreDetachResults.Allowed;

        /// <summary>Name of the DLC class
        /// (
        /// @Return the name of the class
        /// )</summary>
        public string ClassName => GetType().Name;

        /// <summary>WorkingContext method Get own working context
        /// (
        /// @Return own working context
        /// )</summary>
        public IWorkingContext WorkingContext { get; private set; }

        /// <summary>method Attach workingContext to DLC
        /// (
        /// @parameter AR IWorkingContext workingContext
        /// @Return boolean success
        /// )</summary>
        public bool Attach(IWorkingContext workingContext)
        {
            // Attaching never fails; it only stores the context.
            WorkingContext = workingContext;
            return true;
        }

        /// <summary>MT: method Clone workingContext to DLC
        /// (
        /// @parameter AR IWorkingContext workingContext
        /// @Return IDlc cloned DLC
        /// )</summary>
        public IDlc Clone(IWorkingContext workingContext)
        {
            if (workingContext == null)
            {
                throw new ArgumentNullException(nameof(workingContext));
            }

            // A clone is a fresh instance with its own container, so no cached logger or service
            // is shared with this one.
            var ret = new CheckRepairInvalidCharsDlc();
            if (!((IDlc) ret).Attach(workingContext))
            {
                throw new DlcManagerException($"{nameof(CheckRepairInvalidCharsDlc)}.Attach method failed.");
            }

            return ret;
        }

        /// <summary>
        /// method detach DLC from WorkingContext
        /// </summary>
        public void Detach() { }

        /// <summary>
        /// method post-attach
        /// </summary>
        public void PostAttach() { }

        /// <summary>
        /// method before detach
        /// </summary>
        public void PreDetach() { }

        #endregion //IDlc implementation

        #region DIContainer.IServices implementation

        /// <summary>
        /// Called lazily through the container the first time a base logger is needed, with the
        /// service set by the latest Do call.
        /// </summary>
        public IBaseLogger CreateBaseLogger(ICheckConsistencyService checkConsistencyService)
        {
            return new BaseLogger(
                ConsistencyMessages.GetProvider(34, "CP"), checkConsistencyService.Logger);
        }

        #endregion //DIContainer.IServices implementation
    }
}
