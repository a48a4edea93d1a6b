/*
 * Consistency checking of STL code blocks: the ICheckOnTransaction and ICheckObject entry points
 * both forward to the same private methods. CanDoLowLevel filters blocks by category, type,
 * protection, ident manager, source data and support level. Do then requires the make information
 * to report that no compile is pending. It builds a logger and runs STLCheckImplementationDetails
 * only when the source data reports no recompile needed. It reports success whenever the result
 * stays consistent.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.ModelObject;
using Siemens.Welrator.Hwcn.HardwareObjectIds;
using Siemens.Welrator.Lang.Block.Compiler.Internal.Services;
using Siemens.Welrator.Lang.BlockInterface;
using Siemens.Welrator.Lang.Common.Interfaces;
using Siemens.Welrator.Lang.Common.Interfaces.Diagnostics;
using Siemens.Welrator.Lang.Consistency.Common.Logger;
using Siemens.Welrator.Lang.Consistency.STL.Check;
using Siemens.Welrator.Lang.Consistency.STL.Logger;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Utilities;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Blocks.Extensions;
using Siemens.Welrator.Lang.Model.Enums;
using Siemens.Welrator.Lang.Model.Extensions;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Consistency;
using CompileNeededFor = Siemens.Welrator.Lang.Model.Blocks.CompileNeededFor;

namespace Siemens.Welrator.Lang.Consistency.STL.Dlc
{
    /// <summary>
    /// DLC to check STL blocks implementation details of instructions.
    /// </summary>
    internal class STLCheckImplDetailsDlc :
        BaseConsistencyProviderDlc,
        ICheckObject,
        ICheckOnTransaction
    {
        /// <summary>
        /// Assigned to the base ComponentIdentifier in the constructor, while the short id is also
        /// used in Do to look up the message provider.
        /// </summary>
        private const string c_ComponentIdentifier = "STL Check Implementation Details of IInstructions (C0022:CP:0101)";
        private const string c_ComponentShortId = "CP";

        /// <summary>
        /// CloneDlc builds its copy through this constructor, so both identifiers carry over to
        /// clones.
        /// </summary>
        public STLCheckImplDetailsDlc()
        {
            base.ComponentIdentifier = c_ComponentIdentifier;
            this.ComponentShortId = c_ComponentShortId;
        }

        #region ICheckOnTransaction Members

        #region Properties

        /// <summary>
        /// The same literal 34 is passed to ConsistencyMessages.GetProvider in Do.
        /// </summary>
        Int32 ICheckOnTransaction.ProductId
        {
            get
            {
                return 34;
            }
        }

        /// <summary>
        /// Only code block data is advertised, and CanDoLowLevel checks the core object's type
        /// against it again.
        /// </summary>
        IEnumerable<TypeId> ICheckOnTransaction.SupportedTypes
        {
            get
            {
                yield return CodeBlockData.TypeId;
            }
        }

        #region Checking and repairing

        #region low-level

        Boolean ICheckOnTransaction.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
        {
            return this.CanDoLowLevel(splObject);
        }

        Boolean ICheckOnTransaction.Do(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            // Transaction checks always call the shared Do with repair set to false.
            return this.Do(splObject, repair:false, service:service);
        }

        Boolean ICheckOnTransaction.DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            return this.DoLowLevel(splObject, service);
        }

        #endregion low-level 

        #endregion

        #endregion

        #endregion

        #region ICheckObject Members

        #region Checking and repairing

        #region low-level

        bool ICheckObject.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
        {
            return this.CanDoLowLevel(splObject);
        }

        bool ICheckObject.Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            return this.Do(splObject, repair, service);
        }

        /// <summary>
        /// The repair flag is dropped here because DoLowLevel takes only the object and the
        /// service.
        /// </summary>
        bool ICheckObject.DoLowLevel(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            return this.DoLowLevel(splObject, service);
        }

        #endregion

        #endregion

        #endregion

        

        #region Private methods

        #region Common

        /// <summary>
        /// Returns true only for FD, OB and FC blocks that pass every precondition below in order;
        /// any other category falls through to false.
        /// </summary>
        private Boolean CanDoLowLevel(ISplObjectInfo splObject)
        {
            #region Pre-conditions

            if (splObject.TypeCategory == Category.UserDataType)
            { 
                return false;
            }

            #endregion

            switch (splObject.TypeCategory)
            {
                case Category.FD:
                case Category.OB:
                case Category.FC:
                    ICoreObject coreObj = splObject.CoreObj;

                    if (!(coreObj.GetObjectType().IsTypeOf(typeof(CodeBlockData))))
                    {
                        return false;
                    }

                    #region Pre-conditions

                    // Type references are excluded before the business logic block is fetched.
                    if (coreObj.IsTRef)
                    {
                        return false;
                    }

                    ICodeBlock code = coreObj.GetBusinessLogicBlock() as ICodeBlock;

                    // A business logic block that is not an ICodeBlock, or one with active
                    // know-how protection, is skipped.
                    if (code == null || code.IsKnowHowProtectionActive(false))
                    {
                        return false;
                    }

                    if (IdentManagerUtilities.GetIdentManagerFor(coreObj) == null)
                    {
                        return false;
                    }

                    // Do later reads CompileArtifacts from this attribute set without a null
                    // check, so this gate is what keeps that access valid when CanDo is called
                    // first.
                    if (!(coreObj.GetAttributeSet<IGeneralBlockSourceData>() is IGeneralBlockSourceData isdb))
                    {
                        return false;
                    }

                    if (!code.IsSupported(useExtendedSupport: true))
                    {
                        return false;
                    }

                    #endregion

                    return true;
            }

            return false;
        }

        /// <summary>
        /// Fails closed: if the make information cannot answer, or answers that a compile is
        /// needed, the high-level check is skipped; only a definite "no compile needed" returns
        /// true.
        /// </summary>
        private Boolean CanDoHighLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            if (!service.MakeInformation.TryGetNeedsToBeCompiled(splObject.CoreObj, out Boolean needsToBeCompiled) || needsToBeCompiled)
            {
                return false;
            }

            return true;
        }

        #endregion Common

        #region Do methods

        private Boolean Do(ISplObjectInfo splObject, Boolean repair, ICheckConsistencyService service)
        {
            Boolean stillConsistent = true;

            if (splObject == null)
            {
                throw new ArgumentNullException("splObject");
            }

            if (service == null)
            {
                throw new ArgumentNullException("service");
            }

            // A block skipped here counts as consistent, and no success message is logged because
            // the logger is not yet created.
            if (!this.CanDoHighLevel(splObject, service))
            {
                return true;
            }

            // A new logger is created on each call, wrapping the service's logger with the
            // provider for this component's short id.
            IBLCheckAndRepairLogger blLogger = new BLCheckAndRepairLogger(ConsistencyMessages.GetProvider(34, c_ComponentShortId), service.Logger);

            IIdentManager identManager = IdentManagerUtilities.GetIdentManagerFor(splObject.CoreObj);
            // CanDoLowLevel tested this too, but Do can be reached without it, so a missing ident
            // manager here throws instead of returning false.
            if (identManager == null)
            {
                throw new InvalidOperationException("Not possible to get identManager forCoreObj");
            }

            // When artifacts need recompiling, the check is not run, stillConsistent stays true
            // and success is still reported; for example, any value other than NoRecompileNeeded
            // leads straight to ReportSuccess.
            if (splObject.CoreObj.GetAttributeSet<IGeneralBlockSourceData>().CompileArtifacts == CompileNeededFor.NoRecompileNeeded)
            {
                STLCheckImplementationDetails checkImpl = new STLCheckImplementationDetails(identManager, blLogger);
                // The AND keeps the flag false once any check fails, so a false result from Check
                // suppresses ReportSuccess.
                stillConsistent &= checkImpl.Check();
            }

            if (stillConsistent)
            {
                blLogger.ReportSuccess();
            }

            return stillConsistent;
        }

        /// <summary>
        /// Returns true for any input without inspecting the object or the service.
        /// </summary>
        private Boolean DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            return true;
        }
        #endregion Do methods

        #endregion Private methods

        #region Cloning

        /// <summary>
        /// The clone is a fresh instance bound to the given context; a failed Attach surfaces as
        /// DlcManagerException rather than a null return.
        /// </summary>
        protected override IDlc CloneDlc(IWorkingContext workingContext)
        {
            if (workingContext == null)
            {
                throw new ArgumentNullException("workingContext");
            }

            STLCheckImplDetailsDlc returnValue = new STLCheckImplDetailsDlc();
            if (!returnValue.Attach(workingContext))
            {
                throw new DlcManagerException("Attach method failed");
            }

            return returnValue;
        }

        #endregion
    }
}
