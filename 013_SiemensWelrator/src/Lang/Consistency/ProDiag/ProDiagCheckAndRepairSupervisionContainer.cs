using System;
using Siemens.Automation.Basics;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.ProDiag
{
    /// <summary>
    /// This DLC is used by the user command "CheckConsistency".
    /// The class is used for the require of consistency check and repair.
    /// </summary>
    class ProDiagCheckAndRepairSupervisionContainer : ProDiagConsistencyBase, ICheckObject
    {
        #region ICheckObject

        public bool CanDo(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            // Offline objects are excluded before the type test.
            if (splObject.TypeCategory == Category.Offline)
            {
                return false;
            }
            return IsCoreObjectSupervisionContainer(splObject.CoreObj);
        }

        public bool Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            var supervisionContainer = splObject.CoreObj;
            // Repair happens only when the user asked for it through the repair flag.
            GetProDiagSplConsistencyAdapter().CheckAndRepairSupervisionContainer(supervisionContainer, service.Logger, repair);
            // Success is reported no matter what the adapter logged, and the result is always
            // true.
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

            ProDiagCheckAndRepairSupervisionContainer result = new ProDiagCheckAndRepairSupervisionContainer();
            if (!result.Attach(workingContext))
            {
                throw new DlcManagerException("ProDiagCheckAndRepairSupervisionContainer.Attach method failed.");
            }

            return result;
        }
    }
}
