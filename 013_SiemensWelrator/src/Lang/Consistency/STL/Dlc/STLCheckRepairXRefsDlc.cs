/*
 * Checks, and when asked repairs, the cross-reference details of code blocks through
 * STLCheckAndRepairXRefs. The same private CanDo, Do and DoLowLevel serve two host interfaces.
 * ICheckObject passes the caller's repair flag, while ICheckOnTransaction always runs Do with
 * repair false and declares code block data as its only supported type. Do gathers the block's
 * compile units, an ident manager, the compile state and an extraction service from the block's
 * working context, then hands them to the check. Success is logged only when the check passes, and
 * DoLowLevel does no work.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.Common.Apis.Interface;
using Siemens.Welrator.Lang.Common.Apis.Types;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.BlockInterface.MemberRow.Model;
using Siemens.Welrator.Lang.Common.Apis.AttributeCollection;
using Siemens.Welrator.PlcLanguages.Model.Fingerprints;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.TypeMgmt;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.TypeMgmt.Attributes;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.PlcLanguages.BasicTypes;
using Siemens.Welrator.Lang.SclPLLCommon.DocumentModel.Model;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.Lang.Block.Compiler.Internal;
using Siemens.Welrator.Lang.PlcLibrary.Importer.BlockImporter.Interface.Upgrade;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Schedule;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Namespace;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.TypeMgmt.Attributes.RuntimeAspects;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Domain.Ids;
using Siemens.Welrator.Lang.SclPLL.BlockCompilerModel;
using Siemens.Welrator.Lang.Consistency.STL.Check;
using Siemens.Welrator.Lang.Consistency.STL.Logger;
using Siemens.Welrator.Lang.Consistency.STL.VblRepair;
using Siemens.Welrator.Lang.Common.Interfaces;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Request;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Pou;
using Siemens.Welrator.Lang.BlockInterface.BlockHeaderModel.Validate;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Utilities;
using Siemens.Welrator.Lang.SclPLInternal;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow;
using Siemens.Welrator.PlcLanguages.BlockLogic.Architecture;

namespace Siemens.Welrator.Lang.Consistency.STL.Dlc
{
    internal class STLCheckRepairXRefsDlc : BaseConsistencyProviderDlc, ICheckObject, ICheckOnTransaction
    {
        private const string c_ComponentIdentifier = "STL Check and Repair XRef Details (C0022:CP:0102)";
        private const string c_ComponentShortId = "CP";

        public STLCheckRepairXRefsDlc()
        {
            this.ComponentIdentifier = c_ComponentIdentifier;
            this.ComponentShortId = c_ComponentShortId;
        }

        /// <summary>
        /// Accepts a core object only when all of these hold: it is not in category FE, its type is
        /// CodeBlockData, and its business logic block exists without active know-how protection.
        /// The compile units' parent must also have an ident manager, and the object must carry an
        /// IGeneralBlockSourceData attribute set. The type test comes first, so the business logic
        /// lookup runs only for code blocks.
        /// </summary>
        private bool CanDo(Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, ICheckConsistencyService service)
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

            // The ident manager is read through the compile units' parent here, while Do fetches
            // one separately by core object and passes that one to the check.
            if (codeBlock.CompileUnits.Parent.IdentManager == null)
            {
                return false;
            }

            IGeneralBlockSourceData blockSourceData = (IGeneralBlockSourceData)coreObj.GetAttributeSet(typeof(IGeneralBlockSourceData));

            return (blockSourceData != null);
        }

        /// <summary>
        /// Do does not repeat CanDo's tests on the block, so it expects an object that CanDo
        /// accepted; null arguments throw ArgumentNullException.
        /// </summary>
        private bool Do(Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, bool repair, Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService service)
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

            // Messages come from the provider for 34 and the short id, the same 34 that ProductId
            // returns, and are written into the service's logger.
            IBLCheckAndRepairLogger logger = new BLCheckAndRepairLogger(Siemens.Welrator.PlcLanguages.Consistency.ConsistencyMessages.GetProvider(34, c_ComponentShortId), service.Logger);

            IIdentManager identManager = IdentManagerUtilities.GetIdentManagerFor(splObject.CoreObj);
            Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock codeBlock = (Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock)IecplUtilities.GetBusinessLogicBlock(splObject.CoreObj);
            bool needsToBeCompiled;
            // When the make information cannot tell the compile state, needsToBeCompiled is set to
            // true, so the check sees an unknown state the same as a pending compile.
            if (!service.MakeInformation.TryGetNeedsToBeCompiled(splObject.CoreObj, out needsToBeCompiled))
            {
                needsToBeCompiled = true;
            }
            // The working context comes from the block's language services and supplies, through
            // its DlcResolver, the IBlockLogicExtractionInterface the check is built with.
            Siemens.Automation.Basics.IWorkingContext ctx = Siemens.Welrator.PlcLanguages.BlockLogic.InternalUtilities.GetLanguageService<Siemens.Automation.Basics.IWorkingContext>(codeBlock);
            STLCheckAndRepairXRefs check = new STLCheckAndRepairXRefs(((Siemens.Welrator.PlcLanguages.BlockLogic.IBlock)codeBlock).CompileUnits, identManager, repair, logger, needsToBeCompiled, ctx.DlcResolver.Get<IBlockLogicExtractionInterface>());

            // success starts true, so after &= it equals the check's result, and ReportSuccess is
            // logged only then.
            success &= check.Check();
            if (success)
            {
                logger.ReportSuccess();
            }

            return success;
        }

        /// <summary>
        /// Low-level pass that always succeeds without touching the object; both interfaces route
        /// to it.
        /// </summary>
        private bool DoLowLevel(Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            return true;
        }

        /// <summary>
        /// Each working context gets its own newly attached instance; a null context or a failed
        /// Attach throws.
        /// </summary>
        protected override Siemens.Automation.Basics.IDlc CloneDlc(IWorkingContext workingContext)
        {
            if (workingContext == null)
            {
                throw new ArgumentNullException("workingContext");
            }

            STLCheckRepairXRefsDlc newInstance = new STLCheckRepairXRefsDlc();
            if (!((IDlc)newInstance).Attach(workingContext))
            {
                throw new DlcManagerException("Attach method failed");
            }

            return newInstance;
        }

        #region ICheckOnTransaction members
        /// <summary>
        /// Same number as the first argument to the message provider in Do.
        /// </summary>
        int ICheckOnTransaction.ProductId
        {
            get { return 34; }
        }

        /// <summary>
        /// Yields one type id, so transaction checks are offered only for code block data objects.
        /// </summary>
        IEnumerable<TypeId> ICheckOnTransaction.SupportedTypes
        {
            get { yield return Siemens.Welrator.Lang.Model.Blocks.CodeBlockData.TypeId; }
        }

        bool ICheckOnTransaction.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
        {
            return this.CanDo(splObject, checkConsistencyService);
        }

        bool ICheckOnTransaction.Do(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            // Transaction runs never repair: repair is fixed to false.
            return this.Do(splObject, false, service);
        }

        bool ICheckOnTransaction.DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            return this.DoLowLevel(splObject, service);
        }
        #endregion

        #region ICheckObject Members

        bool ICheckObject.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
        {
            return this.CanDo(splObject, checkConsistencyService);
        }

        bool ICheckObject.Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            // Only this path forwards the caller's repair flag to the check.
            return this.Do(splObject, repair, service);
        }

        bool ICheckObject.DoLowLevel(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            return this.DoLowLevel(splObject, service);
        }
        #endregion
    }
}
