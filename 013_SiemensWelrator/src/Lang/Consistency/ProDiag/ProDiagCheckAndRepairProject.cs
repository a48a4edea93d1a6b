using System;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.DomainModel;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.ProDiag
{
    /// <summary>
    /// This DLC is used by the user command "CheckConsistency".
    /// The class is used for the require of consistency check and repair.
    /// </summary>
    class ProDiagCheckAndRepairProject : ProDiagConsistencyBase, ICheckObject
    {
        #region ICheckObject

        public bool CanDo(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            ICoreObject coreObject = splObject.CoreObj;
            // A missing core object is rejected before it is used.
            if (coreObject == null)
            {
                return false;
            }
            if (splObject.TypeCategory == Category.Offline)
            {
                return false;
            }
            // The check starts only from a controller target, and then runs on the whole project.
            return coreObject.GetObjectType().IsTypeOf(ControllerTargetData.FullName);
        }

        public bool Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            // The check runs on the target's environment rather than on the target itself.
            var coreObject = splObject.CoreObj.GetEnvironment();
            GetProDiagSplConsistencyAdapter().CheckAndRepairProject(coreObject, service.Logger, repair);
            // Like the container check, this reports success and returns true no matter what was
            // found.
            service.Logger.ReportSuccess(service.Logger.RootInfoObject);
            return true;
        }

        public bool DoLowLevel(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Create a new blank instance of the DLC.
        /// This method can be used for cloning an instance of the DLC
        /// </summary>
        /// <param name="workingContext">The working context to attach.</param>
        /// <returns>The newly created cloned DLC instance.</returns>
        protected override IDlc CloneDlc(IWorkingContext workingContext)
        {
            if (workingContext == null)
            {
                throw new ArgumentNullException(nameof(workingContext));
            }

            ProDiagCheckAndRepairProject result = new ProDiagCheckAndRepairProject();
            if (!result.Attach(workingContext))
            {
                throw new DlcManagerException("ProDiagCheckAndRepairProject.Attach method failed.");
            }

            return result;
        }
    }
}
