/*
 * Checks the compile units of code blocks with STLAndFLDCheckGetBlockNameIsInstruction and reports
 * through the consistency service's logger. It implements ICheckObject through public methods,
 * with a virtual Do. CanDo filters objects with cheap tests. Do runs the check over the business
 * logic block's compile units and logs success only when it passes, and DoLowLevel does no work.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.Lang.BlockInterface.Common;
using Siemens.Welrator.Lang.BlockInterface.BlockStructure.NamespaceManagement;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Namespace;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.TypeMgmt.Attributes;
using Siemens.Welrator.Lang.BlockInterface.MemberRow.Model;
using Siemens.Welrator.Lang.SclPLL.BlockCompilerModel;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Block.Compiler.Internal;
using Siemens.Welrator.Lang.SclPLLCommon.DocumentModel.Model;
using Siemens.Automation.Utilities.ResourceManagerFactory.Resources;
using Siemens.Welrator.Lang.BlockInterface.Common.TextualLogger;
using Siemens.Welrator.Lang.SclPLInternal;
using Siemens.Welrator.Lang.Consistency.STL.Check;
using Siemens.Welrator.Lang.Consistency.STL.Logger;
using Siemens.Welrator.Lang.Consistency.STL.VblRepair;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Pou;
using Siemens.Welrator.Lang.BlockInterface.BlockHeaderModel.Validate;

namespace Siemens.Welrator.Lang.Consistency.STL.Dlc
{
    internal class StlFldGetBlockNameIsInstruction : BaseConsistencyProviderDlc, ICheckObject
    {
        private const string c_ComponentIdentifier = "STL and FLD Networks - Check GetBlockName is IInstruction (C0022:CP:0103)";
        private const string c_ComponentShortId = "CP";

        public StlFldGetBlockNameIsInstruction()
        {
            this.ComponentIdentifier = c_ComponentIdentifier;
            this.ComponentShortId = c_ComponentShortId;
        }

        /// <summary>
        /// Each working context gets its own new instance attached to it; a null context or a
        /// failed Attach throws.
        /// </summary>
        protected override Siemens.Automation.Basics.IDlc CloneDlc(IWorkingContext workingContext)
        {
            if (workingContext == null)
            {
                throw new ArgumentNullException("workingContext");
            }

            StlFldGetBlockNameIsInstruction newInstance = new StlFldGetBlockNameIsInstruction();
            if (!((IDlc)newInstance).Attach(workingContext))
            {
                throw new DlcManagerException("Attach method failed");
            }

            return newInstance;
        }

        /// <summary>
        /// Accepts objects outside category FE whose type is CodeBlockData and whose business logic
        /// block exists without active know-how protection. The block's compile units' parent must
        /// have an ident manager, and the object must carry an IGeneralBlockSourceData attribute
        /// set.
        /// </summary>
        public bool CanDo(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            if (splObject.TypeCategory == Siemens.Welrator.PlcLanguages.Consistency.Category.FE)
            {
                return false;
            }

            // fast Check: Object is not a code block
            ICoreObject coreObj = splObject.CoreObj;
            if (!coreObj.GetObjectType().IsTypeOf(typeof(CodeBlockData)))
            {
                return false;
            }

            Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock codeBlock = (Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock)IecplUtilities.GetBusinessLogicBlock(splObject.CoreObj);

            if (codeBlock == null || codeBlock.IsKnowHowProtectionActive(false))
            {
                return false;
            }

            // Blocks whose compile units' parent has no ident manager are skipped.
            if (codeBlock.CompileUnits.Parent.IdentManager == null)
            {
                return false;
            }

            IGeneralBlockSourceData blockSourceData = (IGeneralBlockSourceData)coreObj.GetAttributeSet(typeof(IGeneralBlockSourceData));

            return (blockSourceData != null);

        }

        /// <summary>
        /// Virtual, so a derived class can change how the check runs. It expects an object accepted
        /// by CanDo, since the business logic block is cast without a null test; null arguments
        /// throw ArgumentNullException.
        /// </summary>
        public virtual bool Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            bool success = true;

            if (splObject == null)
            {
                throw new ArgumentNullException("splObject");
            }
            if (service == null)
            {
                throw new ArgumentNullException("service");
            }

            IBLCheckAndRepairLogger logger = new BLCheckAndRepairLogger(Siemens.Welrator.PlcLanguages.Consistency.ConsistencyMessages.GetProvider(34, c_ComponentShortId), service.Logger);

            // The check gets only the compile units and the logger.
            STLAndFLDCheckGetBlockNameIsInstruction check = new STLAndFLDCheckGetBlockNameIsInstruction(((Siemens.Welrator.PlcLanguages.BlockLogic.IBlock)((Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock)IecplUtilities.GetBusinessLogicBlock(splObject.CoreObj))).CompileUnits, logger);
            // success starts true, so after &= it equals the check's result, and success is
            // reported only then.
            success &= check.Check();
            if (success)
            {
                logger.ReportSuccess();
            }

            return success;
        }

        /// <summary>
        /// Always succeeds without looking at the object.
        /// </summary>
        public bool DoLowLevel(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            return true;
        }
    }
}
