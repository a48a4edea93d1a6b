/*
 * Checks the XML version recorded in the compile units of code blocks, with CheckXmlVersionIsV14
 * deciding the result. It implements ICheckObject through public methods rather than explicit
 * ones, and Do is virtual, so a subclass can replace the check step. CanDo filters objects with
 * cheap tests. Do builds a logger over the service's log, runs the version check over the business
 * logic block's compile units and reports success only when it passes. DoLowLevel does no work.
 */
using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Common.Apis.Interface;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Common.Apis.Types;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.BlockInterface.MemberRow.Model;
using Siemens.Welrator.Lang.BlockInterface.BlockHeaderModel;
using Siemens.Welrator.Lang.Common.Apis.AttributeCollection;
using Siemens.Welrator.PlcLanguages.Model.Fingerprints;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Pou;
using Siemens.Welrator.Lang.Common.Interfaces;
using Siemens.Welrator.PlcLanguages.DomainServices;
using Siemens.Welrator.Lang.BlockInterface.BlockHeaderModel.Validate;
using Siemens.Welrator.Lang.Common.Apis.Locations;
using Siemens.Welrator.Lang.BlockInterface.MemberRecordMgmt.Enumerator;
using Siemens.Welrator.Lang.SclPLLCommon.DocumentModel.Model;
using Siemens.Welrator.PlcLanguages.BlockLogic.Architecture;
using Siemens.Welrator.Lang.BlockInterface.TransverseMethods;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.Lang.Block.Compiler.Internal;
using Siemens.Welrator.Lang.PlcLibrary.Importer.BlockImporter.Interface.Upgrade;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Schedule;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Namespace;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.TypeMgmt.Attributes.RuntimeAspects;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.TypeMgmt;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Domain.Ids;
using Siemens.Welrator.Lang.SclPLL.BlockCompilerModel;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.TypeMgmt.Attributes;
using Siemens.Welrator.Lang.Consistency.STL.Check;
using Siemens.Welrator.Lang.Consistency.STL.Logger;
using Siemens.Welrator.Lang.Consistency.STL.VblRepair;
using Siemens.Welrator.BlockCompiler.Implementation;
using Siemens.Welrator.Lang.ParameterHandling.SclModel;
using Siemens.Welrator.PlcLanguages.BasicTypes;
using Siemens.Welrator.Lang.PlcLibrary.Resolvers;
using Siemens.Welrator.Lang.BlockInterface.BlockStructure.Modification;
using Siemens.Welrator.Lang.BlockInterface.Common;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Request;
using Siemens.Welrator.Lang.Common.Apis.Locations.DataProvider.Generic;
using Siemens.Welrator.Lang.BlockInterface.BlockStructure.NamespaceManagement;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Utilities;
using Siemens.Welrator.Lang.SclPLInternal;
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Pou.PouWorkspace;
using Siemens.Welrator.PlcLanguages.BlockLogic.Parts;
using Siemens.Welrator.PlcLanguages.HardwareMgmt.Interfaces.IElements.AdvancedFunctions;
using Siemens.Automation.Basics;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.STL.Dlc
{
    internal class STLCheckXmlVersionDlc : BaseConsistencyProviderDlc, ICheckObject
    {
        private const string c_ComponentIdentifier = "STL Check Version in XML (C0022:CP:0033)";
        private const string c_ComponentShortId = "CP";

        public STLCheckXmlVersionDlc()
        {
            this.ComponentIdentifier = c_ComponentIdentifier;
            this.ComponentShortId = c_ComponentShortId;
        }

        /// <summary>
        /// Each working context gets its own new instance attached to it. A null context throws
        /// ArgumentNullException, and a failed Attach throws DlcManagerException instead of
        /// returning an unattached instance.
        /// </summary>
        protected override Siemens.Automation.Basics.IDlc CloneDlc(IWorkingContext workingContext)
        {
            if (workingContext == null)
            {
                throw new ArgumentNullException("workingContext");
            }

            STLCheckXmlVersionDlc newInstance = new STLCheckXmlVersionDlc();
            if (!((IDlc)newInstance).Attach(workingContext))
            {
                throw new DlcManagerException("Attach method failed");
            }

            return newInstance;
        }

        /// <summary>
        /// Accepts objects outside category FE whose type is CodeBlockData and whose business logic
        /// block exists without active know-how protection. The object must also carry an
        /// IGeneralBlockSourceData attribute set. Unlike the cross-reference and template value
        /// checks, no ident manager is required here.
        /// </summary>
        public bool CanDo(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            if (splObject.TypeCategory == Siemens.Welrator.PlcLanguages.Consistency.Category.FE)
            {
                return false;
            }

            // fast Check: Object is not a code block
            ICoreObject coreObj = splObject.CoreObj;

            // The type test comes first, so the business logic lookup runs only for code blocks.
            if (!coreObj.GetObjectType().IsTypeOf(typeof(CodeBlockData)))
            {
                return false;
            }


            Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock codeBlock = (Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock)IecplUtilities.GetBusinessLogicBlock(splObject.CoreObj);

            if (codeBlock == null || codeBlock.IsKnowHowProtectionActive(false))
            {
                return false;
            }

            // Objects without this attribute set are skipped.
            IGeneralBlockSourceData blockSourceData = (IGeneralBlockSourceData)coreObj.GetAttributeSet(typeof(IGeneralBlockSourceData));

            return (blockSourceData != null);

        }

        /// <summary>
        /// Virtual, so a derived class can change how the check runs. It expects an object accepted
        /// by CanDo, since the business logic block is cast and used without a null test; null
        /// arguments throw ArgumentNullException.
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

            // Messages come from the provider for 34 and the short id and are written into the
            // service's logger.
            IBLCheckAndRepairLogger logger = new BLCheckAndRepairLogger(Siemens.Welrator.PlcLanguages.Consistency.ConsistencyMessages.GetProvider(34, c_ComponentShortId), service.Logger);

            // The version check is built from the compile units of the object's business logic
            // block together with the logger.
            STLCheckXmlVersion checkXmlVersionPhase1 = new STLCheckXmlVersion(((Siemens.Welrator.PlcLanguages.BlockLogic.IBlock)((Siemens.Welrator.PlcLanguages.BlockLogic.ICodeBlock)IecplUtilities.GetBusinessLogicBlock(splObject.CoreObj))).CompileUnits, logger);
            // success starts true, so after &= it equals the version check's result.
            success &= checkXmlVersionPhase1.CheckXmlVersionIsV14();
            if (success)
            {
                // Success is reported only when the version check passed.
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
