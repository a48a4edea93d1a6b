/*
 * Runs a consistency check on code blocks that examines their global accesses, one compile unit at
 * a time, and reports through a logger that writes into the consistency service's log. The host
 * first asks CanDo, which applies only cheap object tests. The compile-state test waits until Do:
 * an object that cannot be checked yet is logged as not executed and still counts as a success. Do
 * then builds a GlobalAccessCheck over the block and registers with the block's ident manager for
 * the per-unit loop. It reports success only when global accesses exist and every unit passes,
 * while DoLowLevel does no work.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Pou;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Schedule;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.TypeMgmt;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.SclPLLCommon.DocumentModel.Model;
using Siemens.Welrator.Lang.Consistency.STL.Check;
using Siemens.Welrator.Lang.Consistency.STL.Logger;
using Siemens.Welrator.Lang.Consistency.STL.VblRepair;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.Lang.BlockInterface.BlockHeaderModel.Validate;
using Siemens.Welrator.Lang.Block.Compiler.Internal;
using Siemens.Welrator.Lang.SclPLInternal;
using Siemens.Welrator.PlcLanguages.BasicTypes;
using Siemens.Welrator.Lang.BlockInterface.MemberRecordMgmt.Enumerator;
using Siemens.Welrator.Lang.Common.Apis.MnemonicsUsage;
using Siemens.Welrator.Lang.Common.Apis.Locations;
using Siemens.Welrator.Lang.Common.Apis.MnemonicsUI.HelpTopics;
using Siemens.Welrator.PlcLanguages.Parts.BusinessLogic.ICs;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.TypeMgmt.Attributes;

namespace Siemens.Welrator.Lang.Consistency.STL.Dlc
{
    internal class GlobalAccessCheckDlc : BaseConsistencyProviderDlc, ICheckObject
    {
        /// <summary>
        /// Identifier shown for this component; the short id is also passed to the message provider
        /// in GetNewFLDCheckAndRepairLogger.
        /// </summary>
        private const string c_ComponentIdentifier = "GlobalAccess Check (C0022:CP:0034)";
        private const string c_ComponentShortId = "CP";

        public GlobalAccessCheckDlc()
        {
            this.ComponentIdentifier = c_ComponentIdentifier;
            this.ComponentShortId = c_ComponentShortId;
        }

        /// <summary>
        /// Each working context gets its own new instance attached to it. A null context throws
        /// before any instance is made, and a failed Attach throws DlcManagerException instead of
        /// returning an unattached instance.
        /// </summary>
        protected override Siemens.Automation.Basics.IDlc CloneDlc(Siemens.Automation.Basics.IWorkingContext workingContext)
        {
            if (workingContext == null)
                throw new ArgumentNullException("workingContext");

            GlobalAccessCheckDlc newInstance = new GlobalAccessCheckDlc();

            if (!((Siemens.Automation.Basics.IDlc)newInstance).Attach(workingContext))
            {
                throw new Siemens.Automation.Basics.DlcManagerException("GlobalAccessCheckDlc.Attach method failed.");
            }

            return newInstance;
        }

        /// <summary>
        /// Cheap filter used by ICheckObject.CanDo. It rejects objects in category FE, objects
        /// whose type is not CodeBlockData, blocks whose PLC is not IsPlusPLC and blocks with
        /// active know-how protection. The type test comes first, so the cast and business logic
        /// lookup run only for code block data.
        /// </summary>
        private static bool CanDoLowLevel(ISplObjectInfo splObject)
        {
            if (splObject.TypeCategory == Siemens.Welrator.PlcLanguages.Consistency.Category.FE)
            {
                return false;
            }

            if (!splObject.CoreObj.GetObjectType().IsTypeOf(typeof(Siemens.Welrator.Lang.Model.Blocks.CodeBlockData)))
            {
                return false;
            }

            // The business logic block is read directly so that a missing block is skipped
            // by the null test below.
            Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock codeBlock = (Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock)Siemens.Welrator.PlcLanguages.BlockLogic.IecplUtilities.GetBusinessLogicBlock(splObject.CoreObj);

            if (codeBlock == null)
            {
                return false;
            }

            if (!codeBlock.PLC.IsPlusPLC)
            {
                return false;
            }

            if (codeBlock.IsKnowHowProtectionActive(false))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Second filter, applied inside Do rather than CanDo. The block passes only when the make
        /// information can tell whether it needs compiling and says it does not; an unknown state
        /// and a pending compile both give false.
        /// </summary>
        private static bool CanDoHighLevel(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
        {
            bool needsToBeCompiled;

            if (!checkConsistencyService.MakeInformation.TryGetNeedsToBeCompiled(splObject.CoreObj, out needsToBeCompiled))
            {
                return false;
            }
            if (needsToBeCompiled)
            {
                return false;
            }

            return true;
        }

        private bool Do(ISplObjectInfo splObject, bool repair, Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service)
        {
            if (splObject == null)
            {
                throw new ArgumentNullException("splObject");
            }
            if (service == null)
            {
                throw new ArgumentNullException("service");
            }

            // Starts true, so a skipped check or a block without global accesses counts as
            // success.
            bool generalSuccess = true;

            IBLCheckAndRepairLogger logger = GetNewFLDCheckAndRepairLogger(service, repair);

            // When the compile state rules the check out, an informative message is logged and
            // true is returned, so the object is not reported as failing.
            if (!CanDoHighLevel(splObject, service))
            {
                logger.LogInformativeGlobalAccessCheckNotExecuted();
                return generalSuccess;
            }

            // get CodeBlock
            Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock codeBlock = GetCodeBlock(splObject);

            // Do special part of the check
            GlobalAccessCheck check = new GlobalAccessCheck(codeBlock, logger, service.Context);
            // Without global accesses the loop is skipped and nothing, not even success, is
            // reported.
            if (check.HasGlobalAccesses)
            {
                // The using statement disposes the registration once every compile unit is
                // checked, so consumer-only registration lasts just for the loop.
                using (codeBlock.IdentManager.Register(Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow.IdentManagerRegisterMode.ConsumerOnly))
                {
                    // iterate over all compile units to super check!
                    int lineNumber = 1;
                    // lineNumber is the one-based position of the unit in the block's enumeration:
                    // the first unit gets 1, the second 2, and so on.
                    foreach (ICompileUnitInternal cu in codeBlock.CompileUnits)
                    {
                        // &= on bool evaluates both sides, so Check still runs for units after a
                        // failure; results true, false, true give false with all three units
                        // checked.
                        generalSuccess &= check.Check(cu, lineNumber);
                        ++lineNumber;
                    }
                }
                // ReportSuccess is logged only when every compile unit passed.
                if (generalSuccess)
                {
                    logger.ReportSuccess();
                }
            }
            return generalSuccess;
        }

        /// <summary>
        /// Messages come from the provider selected by 34 and the short id, and are written into
        /// the service's logger.
        /// </summary>
        private static IBLCheckAndRepairLogger GetNewFLDCheckAndRepairLogger(ICheckConsistencyService service, bool repair)
        {
            return new BLCheckAndRepairLogger(Siemens.Welrator.PlcLanguages.Consistency.ConsistencyMessages.GetProvider(34, c_ComponentShortId), service.Logger);
        }

        /// <summary>
        /// Throws ArgumentException when the core object has no business logic block; when the host
        /// calls CanDo first, such objects are already filtered out.
        /// </summary>
        private static Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock GetCodeBlock(ISplObjectInfo splObject)
        {
            Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock codeBlock = (Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock)Siemens.Welrator.PlcLanguages.BlockLogic.IecplUtilities.GetBusinessLogicBlock(splObject.CoreObj);
            if (codeBlock == null)
            {
                throw new ArgumentException("Can't get BL from splObject.CoreObj", "splObject");
            }

            return codeBlock;
        }

        #region ICheckObject Members

        /// <summary>
        /// Only the low-level filter runs here; the compile-state filter is deferred to Do, which
        /// logs when it skips.
        /// </summary>
        bool ICheckObject.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
        {
            return CanDoLowLevel(splObject);
        }

        bool ICheckObject.Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            return Do(splObject, repair, service);
        }

        /// <summary>
        /// Reports success without checking anything.
        /// </summary>
        bool ICheckObject.DoLowLevel(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            return true;
        }

        #endregion
    }
}
