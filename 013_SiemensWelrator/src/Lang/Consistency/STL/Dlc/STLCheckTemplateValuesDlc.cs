/*
 * Checks, and when asked repairs, the template values in the compile units of code blocks through
 * STLCheckAndRepairTemplateValues. The same private CanDo, Do and DoLowLevel back both
 * ICheckObject and ICheckOnTransaction. The transaction path fixes repair to false and lists code
 * block data as its only supported type. CanDo narrows objects with cheap tests, and Do confirms
 * an ident manager exists for the core object before running the check over the block's compile
 * units. Success is logged only when the check passes, and DoLowLevel does no work.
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
    internal class STLCheckTemplateValuesDlc : BaseConsistencyProviderDlc, ICheckObject, ICheckOnTransaction
    {
        private const string c_ComponentIdentifier = "STL Check and Repair Template Values (C0022:CP:0200)";
        private const string c_ComponentShortId = "CP";

        public STLCheckTemplateValuesDlc()
        {
            this.ComponentIdentifier = c_ComponentIdentifier;
            this.ComponentShortId = c_ComponentShortId;
        }

        /// <summary>
        /// Accepts only objects outside category FE whose type is CodeBlockData and for which
        /// IsTRef is false. The business logic block must exist, must not be know-how protected and
        /// must have an ident manager, and the object must carry an IGeneralBlockSourceData
        /// attribute set.
        /// </summary>
        private bool CanDo(Siemens.Welrator.PlcLanguages.Consistency.ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            if (splObject.TypeCategory == Siemens.Welrator.PlcLanguages.Consistency.Category.FE)
            {
                return false;
            }

            // fast Check: Object is not a code block
            ICoreObject coreObj = splObject.CoreObj;

            // Objects with IsTRef set are rejected in the same cheap step as the type test, before
            // any business logic lookup.
            if (!coreObj.GetObjectType().IsTypeOf(typeof(CodeBlockData)) || coreObj.IsTRef)
            {
                return false;
            }

            Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock codeBlock = (Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock)IecplUtilities.GetBusinessLogicBlock(splObject.CoreObj);

            if (codeBlock == null || codeBlock.IsKnowHowProtectionActive(false))
            {
                return false;
            }

            // The ident manager is read from the block itself, not from its compile units' parent.
            if (codeBlock.IdentManager == null)
            {
                return false;
            }

            IGeneralBlockSourceData blockSourceData = (IGeneralBlockSourceData)coreObj.GetAttributeSet(typeof(IGeneralBlockSourceData));

            if (blockSourceData == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Expects an object accepted by CanDo, since the business logic block is cast and used
        /// without a null test; null arguments throw ArgumentNullException.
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

            IBLCheckAndRepairLogger logger = new BLCheckAndRepairLogger(Siemens.Welrator.PlcLanguages.Consistency.ConsistencyMessages.GetProvider(34, c_ComponentShortId), service.Logger);

            // The ident manager is only tested for presence and is not passed to the check. A
            // missing one throws InvalidOperationException, so the caller gets an exception rather
            // than a false result.
            if (IdentManagerUtilities.GetIdentManagerFor(splObject.CoreObj) == null)
            {
                throw new InvalidOperationException("Not possible to get identManager forCoreObj");
            }

            // The check receives the compile units, the repair flag and the logger; under the
            // transaction path repair is always false.
            STLCheckAndRepairTemplateValues check = new STLCheckAndRepairTemplateValues(((Siemens.Welrator.PlcLanguages.BlockLogic.IBlock)((Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock)IecplUtilities.GetBusinessLogicBlock(splObject.CoreObj))).CompileUnits, repair, logger);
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
        /// Always succeeds without looking at the object; both interfaces route to it.
        /// </summary>
        private bool DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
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

            STLCheckTemplateValuesDlc newInstance = new STLCheckTemplateValuesDlc();
            if (!((IDlc)newInstance).Attach(workingContext))
            {
                throw new DlcManagerException("Attach method failed");
            }

            return newInstance;
        }

        #region ICheckOnTransaction members
        /// <summary>
        /// Matches the 34 passed to the message provider in Do.
        /// </summary>
        int ICheckOnTransaction.ProductId
        {
            get { return 34; }
        }

        /// <summary>
        /// Single supported type, so transaction checks are offered only for code block data.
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
