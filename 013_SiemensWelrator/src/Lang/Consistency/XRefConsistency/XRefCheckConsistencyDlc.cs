/*
 * Checks cross-reference consistency of an object, and repairs it on request. It serves both as an
 * explicit user check (ICheckObject) and as a report-only transaction check (ICheckOnTransaction).
 * Both Do paths follow the same order: Initialize builds m_Logger from the service logger,
 * ExecuteCheckAndRepair runs each factory-built check object through XRefCheckAndRepairLogic, and
 * ShutDown clears the logger. CanDo rejects offline objects, type references, objects that cannot
 * host an ident manager, and certain blocks; the transaction CanDo reuses it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Utilities;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.Consistency.XRef;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.Consistency.XRefConsistency
{
    /// <summary>
    /// Check and repair implementation of the cross reference consistency.
    /// </summary>
    internal class XRefCheckConsistencyDlc : BaseConsistencyProviderDlc, ICheckObject, ICheckOnTransaction
    {
        public XRefCheckConsistencyDlc()
        {
            ComponentIdentifier = c_ComponentIdentifier;
            ComponentShortId = c_ComponentShortId;
        }


        private const string c_ComponentIdentifier = "XRef Check";
       private const string c_ComponentShortId = "XR";
       
        /// <summary>
        /// Set only between Initialize and ShutDown. ExecuteCheckAndRepair reads it through
        /// ConsistencyLogger, so it must run inside that window.
        /// </summary>
        private XRefCheckAndRepairLogger m_Logger;


        internal XRefCheckAndRepairLogger ConsistencyLogger 
        {
            get
            {
                return m_Logger;
            }
        }

        /// <summary>
        /// Must run before ExecuteCheckAndRepair. Messages use provider 34 with this class's short
        /// id and are forwarded to the service's logger.
        /// </summary>
        public void Initialize(ICheckConsistencyService service)
        {
            this.m_Logger = new XRefCheckAndRepairLogger(
                ConsistencyMessages.GetProvider(
                34,
                c_ComponentShortId),
                service.Logger);
        }

        /// <summary>
        /// Drops the per-run logger so the instance keeps no service logger between runs.
        /// </summary>
        public void ShutDown()
        {
            m_Logger = null;
        }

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
                throw new ArgumentNullException("workingContext");
            }

            XRefCheckConsistencyDlc result = new XRefCheckConsistencyDlc();
            if (!result.Attach(workingContext))
            {
                throw new DlcManagerException("XRefCheckConsistencyDlc.Attach method failed");
            }

            return result;
        }

        /// <summary>
        /// Each failing test returns false at once. A non-block object that passes the offline,
        /// type-reference and host tests is accepted without any language test.
        /// </summary>
        public bool CanDo(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            if (splObject.TypeCategory == Category.Offline)
	        {
                return false;
	        }
            
            ICoreObject coreObject = splObject.CoreObj;

            // Type references are excluded before the ident-manager host test runs.
            if (coreObject.IsTRef)
            {
                return false;
            }


            if (!IdentManagerUtilities.CanHostIdentManager(coreObject, false))
            {
                return false;
            }

            // Only blocks get the extra tests. For example, a block whose NotSupportedAfterUpload
            // expando is true is rejected whatever its language.
            if (IdentManagerUtilities.IsBlock(coreObject))
            {
                if (coreObject.GetIECPLExpandoData<bool>("NotSupportedAfterUpload", false)
                    || GetBlockLanguage(coreObject) == (ProgrammingLanguage)23)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Initialize and ShutDown bracket the run, so the logger matches this call's service.
        /// </summary>
        public bool Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            this.Initialize(service);

            bool result = this.ExecuteCheckAndRepair(splObject, repair);

            this.ShutDown();

            return result;
        }

        bool ICheckObject.DoLowLevel(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            return true;
        }

        int ICheckOnTransaction.ProductId
        {
            get { return 34; }
        }

        IEnumerable<TypeId> ICheckOnTransaction.SupportedTypes
        {
            get { yield return CodeBlockData.TypeId; }
        }

        /// <summary>
        /// Follows the same Initialize–run–ShutDown order as Do, with repair fixed to false.
        /// </summary>
        bool ICheckOnTransaction.Do(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            this.Initialize(service);

            bool result = this.ExecuteCheckAndRepair(splObject, false);

            this.ShutDown();

            return result;
        }

        bool ICheckOnTransaction.DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            return true;
        }

        /// <summary>
        /// Delegates to the public CanDo, so transaction checks also apply the Offline test.
        /// </summary>
        bool ICheckOnTransaction.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
        {
            return this.CanDo(splObject, checkConsistencyService);
        }

        /// <summary>
        /// The working context is taken from the checked object, not from this DLC.
        /// </summary>
        private bool ExecuteCheckAndRepair(ISplObjectInfo splObject, bool repair)
        {
            var workingContext = splObject.CoreObj.GetWorkingContext();

            var xRefCheckObjects = XRefCheckObjectFactory.CreateXRefCheckObjects(splObject.CoreObj, workingContext);

            // An object that yields no check objects is logged as not supported but still counts
            // as success.
            if (xRefCheckObjects == null || !xRefCheckObjects.Any())
            {
                this.ConsistencyLogger.LogCheckInfo_ObjectNotSupported();
                return true;
            }

            var checkAndRepairLogic = new XRefCheckAndRepairLogic(this.ConsistencyLogger, workingContext);

            bool overallResult = true;
            // &= does not short-circuit, so every check object runs, and the result is false if
            // any run fails. For example, true, true, false gives false.
            foreach (var xRefCheckObject in xRefCheckObjects)
            {
                overallResult &= checkAndRepairLogic.ExecuteCheckAndRepair(xRefCheckObject, repair);
            }

            // Success is reported only when every check object passed.
            if (overallResult)
            {
                this.ConsistencyLogger.ReportSuccess(null);
            }

            return overallResult;
        }

        /// <summary>
        /// CanDo calls this only after IdentManagerUtilities.IsBlock has returned true. A null
        /// block throws ArgumentNullException.
        /// </summary>
        private ProgrammingLanguage GetBlockLanguage(ICoreObject block)
        {
            if (block == null)
            {
                throw new ArgumentNullException("block");
            }
            return ((IGeneralBlockSourceData)block.TryGetAttributeSet(typeof(IGeneralBlockSourceData))).BlockLanguage;
        }
    }
}
