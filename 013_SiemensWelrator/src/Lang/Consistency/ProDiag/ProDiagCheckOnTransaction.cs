/*
 * Checks supervision containers whenever a transaction touches them, without repairing anything.
 * SupportedTypes names the plain and block-instance container types, and CanDo confirms the object
 * is one of them through the base-class test. Do then calls the adapter's
 * CheckAndRepairSupervisionContainer with repair false and reports success on the logger's root
 * info object.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.ProDiag
{
    /// <summary>
    /// This DLC runs the check of the ProDiag supervision container on a transaction.
    /// </summary>
    class ProDiagCheckOnTransaction : ProDiagConsistencyBase, ICheckOnTransaction
    {
        /// <summary>
        /// Public constant that ICheckOnTransaction.ProductId returns.
        /// </summary>
        public const int ProDiagProductId = 68;

        #region ICheckOnTransaction

        int ICheckOnTransaction.ProductId
        {
            get { return ProDiagProductId; }
        }

        /// <summary>
        /// Builds a new list on every read. It holds the same two container types that
        /// IsCoreObjectSupervisionContainer accepts, so every offered object also passes CanDo.
        /// </summary>
        IEnumerable<TypeId> ICheckOnTransaction.SupportedTypes
        {
            get
            {
                return new List<TypeId>()
                {
                    Welrator.Lang.Model.ProDiag.SupervisionContainerData.TypeId,
                    Welrator.Lang.Model.ProDiag.BlockInstSupervisionContainerData.TypeId
                };
            }
        }

        /// <summary>
        /// There is no Offline category test here, unlike the explicit check-and-repair DLCs for
        /// containers.
        /// </summary>
        bool ICheckOnTransaction.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
        {
            return IsCoreObjectSupervisionContainer(splObject.CoreObj);
        }

        /// <summary>
        /// Once the adapter call returns, this always reports success on the root info object and
        /// returns true. Any findings are left to what the adapter writes to service.Logger.
        /// </summary>
        public bool Do(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            ICoreObject supervisionContainer = splObject.CoreObj;

            var commandProcessor = (Siemens.Automation.Basics.ICommandProcessor)WorkingContext.DlcManager
                .Load("Siemens.Automation.CommonServices.CommandProcessor");
            GetProDiagSplConsistencyAdapter()
                    .CheckAndRepairSupervisionContainer(supervisionContainer, service.Logger, false);

            service.Logger.ReportSuccess(service.Logger.RootInfoObject);

            return true;
        }

        /// <summary>
        /// No low-level step is needed for containers, so this always returns true.
        /// </summary>
        public bool DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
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
            // Rejects a null context before a clone is created. A failed Attach throws
            // DlcManagerException.
            if (workingContext == null)
            {
                throw new ArgumentNullException(nameof(workingContext));
             }

            ProDiagCheckOnTransaction result = new ProDiagCheckOnTransaction();
            if (!result.Attach(workingContext))
            {
                throw new DlcManagerException("ProDiagCheckOnTransaction.Attach method failed.");
            }

            return result;
        }
    }
}
