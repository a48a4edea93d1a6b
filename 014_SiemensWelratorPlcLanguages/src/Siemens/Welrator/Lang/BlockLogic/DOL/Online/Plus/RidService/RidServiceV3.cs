/*
 * Maps block and controller-event objects of a PLC program to 32-bit online RIDs, and maps RIDs
 * back to block classes and numbers. Most block RIDs are built by OR-ing a class prefix held in
 * the high 16 bits (the BlockRID values) with the block number in the low 16 bits, and
 * GetBlockTypeFromRid and GetBlockNumberFromRid split such a value apart again. Before the
 * built-in tables apply, several methods gather extension hooks from the block's language service
 * and, for DB, FB and UDT blocks, from separately loaded components; the first hook that succeeds
 * with a nonzero RID wins. Fixed class and event RIDs come from type checks, OB subtype strings
 * and constant tables. Data-block substitutes are resolved through GetDbSubstituteObject and
 * CreateDbSubstituteRid, with a structure-signature consistency check when both objects are newly
 * created.
 */
namespace Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus.RidService
{
    using Siemens.Automation.DomainModel;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hwcn.Timers;
    using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
    using Siemens.Welrator.Lang.BlockInterface.DOL.Services.MemoryLayoutSignature;
    using Siemens.Welrator.Lang.BlockInterface.DOLInternal.Compile.ConfiguredTypes;
    using Siemens.Welrator.Lang.Blocks.DOLExternal;
    using Siemens.Welrator.Lang.Model.Blocks;
    using Siemens.Welrator.Lang.Toolbox;
    using Siemens.Welrator.Lang.Types.DOLExternal.RuntimeId;
    using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
    using Siemens.Welrator.PlcLanguages.BlockLogic;
    using Siemens.Welrator.PlcLanguages.FwData;
    using Siemens.Welrator.PlcLanguages.Online;
    using Siemens.Welrator.PlcLanguages.Online.RidService;
    using Siemens.Welrator.PlcLanguages.Utilities;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
    using System;
    using Blocks.DOLExternal;
    using System.Collections.Generic;

    /// <summary>
    /// Interface to access services regarding RIDs provided by DOL block.
    /// </summary>
    internal class RidServiceV3 : IRidService, IGlobalRidService
    {
        /// <summary>
        /// Get the block RID.
        /// </summary>
        /// <param name="coreObject">Core object of the requested block.</param>
        /// <returns>Block RID.</returns>
        public virtual OnlineRid GetBlockRid(ICoreObject coreObject)
        {
            // Zero serves as the "no RID" result for a null object, for an object without block
            // logic, and for any block class the prefix tables below do not cover.
            OnlineRid result = new OnlineRid(0u);

            if (coreObject == null)
            {
                return result;
            }

            // First try to get the RID from an BL-Hook
            result = this.GetBlockRidFromHook(coreObject);
            // A nonzero hook result is returned as is; only a zero from every hook falls through
            // to the library or plain prefix lookup, so a hook can replace the RID of any block it
            // handles.
            if ((uint)result == 0u)
            {
                IIECPLObject sourceObject = IecplUtilities.GetIECPLObject(coreObject);

                if (sourceObject == null)
                {
                    // This might be an technical object, we can't handle this
                    return result;
                }

                // IsLibElement() is set only for LibBlockManagement blocks on generation.
                if (sourceObject.Kind == BlockKind.LibraryBlock)
                {
                    // Library blocks get the Lib* prefixes for FB, FC, FBT and UDT, so the same
                    // block number yields a different RID than a project block of the same class
                    // would.
                    result = RidServiceV3.GetRidFromLibElement(sourceObject);
                }
                else
                {
                    // Example: an FB with number 12 gives FB_BLOCK 0x8A120000 OR 12, which is
                    // 0x8A12000C.
                    result = RidServiceV3.GetBlockRidFromIecplObject(sourceObject);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the rid of the container used for the exchange of changes.
        /// </summary>
        /// <returns>The rid of the container used for the exchange of changes.</returns>
        public virtual OnlineRid GetObjectContainerChangesRid()
        {
            // Container changes RID = 0x89A00003
            return (OnlineRid)0x89A00003U;
        }

        /// <summary>
        /// Get configured type RID
        /// </summary>
        /// <param name="rid">variable/session RID</param>
        /// <returns>configured type RID</returns>
        public virtual OnlineRid GetConfiguredTypeRid(OnlineRid rid)
        {
            // The low 16 bits carry the block number and are kept unchanged; only the prefix in
            // the high half is replaced. Example: the DB RID 0x8A0E0005 masks to the DB_BLOCK
            // prefix 0x8A0E0000, takes the second case and becomes 0x92000005.
            ushort offset = (ushort)(uint)rid;
            switch ((uint)rid & 0xFFFF0000)
            {
                case (uint)BlockRID.UDT_BLOCK:
                    return new OnlineRid(0x91000000U | offset);
                case (uint)BlockRID.DB_BLOCK:
                    return new OnlineRid(0x92000000U | offset);
                case (uint)BlockRID.FB_BLOCK:
                    return new OnlineRid(0x93000000U | offset);
                case (uint)BlockRID.FC_BLOCK:
                    return new OnlineRid(0x94000000U | offset);
                case (uint)BlockRID.OB_BLOCK:
                    return new OnlineRid(0x95000000U | offset);
                // The FBT and FCT prefixes both map to the same configured-type prefix, so a
                // result in that range does not tell which of the two inputs it came from.
                case (uint)BlockRID.FBT_BLOCK:
                    return new OnlineRid(0x96000000U | offset);
                case (uint)BlockRID.FCT_BLOCK:
                    return new OnlineRid(0x96000000U | offset);
                case (uint)BlockRID.SDT_BLOCK:
                    return new OnlineRid(0x02000000U | offset);
                case (uint)BlockRID.MTH_BLOCK:
                    return new OnlineRid(0xB0000000U | offset);
                case (uint)BlockRID.CLS_BLOCK:
                    return new OnlineRid(0xB1000000U | offset);
            }

            // Only inputs that matched no block prefix get here; the small constants below are
            // compared against the whole RID, so only an exact value with a zero high half returns
            // one of the global area RIDs. Case order does not matter, since a switch matches by
            // value.
            switch ((uint)rid)
            {
                case (uint)0x50:
                    return new OnlineRid((uint)GlobalRID.IArea);
                case (uint)0x51:
                    return new OnlineRid((uint)GlobalRID.QArea);
                case (uint)0x52:
                    return new OnlineRid((uint)GlobalRID.MArea);
                case (uint)0x54:
                    return new OnlineRid((uint)GlobalRID.S7Timer);
                case (uint)0x53:
                    return new OnlineRid((uint)GlobalRID.S7Counter);
            }
            // Any other input, including zero and block RIDs with an unlisted prefix such as SFC
            // or SDB, yields zero.
            return new OnlineRid(0u);
        }


        /// <summary>
        /// Gets the rid of the ES info.
        /// </summary>
        /// <param name="esSourceInfoShape">The shape of ES info that is requested.</param>
        /// <returns>The rid of the info.</returns>
        public virtual OnlineRid GetEsInfoRid(EsSourceInfoShape esSourceInfoShape)
        {
            // Each of the three listed shapes has one fixed RID that does not depend on any
            // object.
            switch (esSourceInfoShape)
            {
                case EsSourceInfoShape.NativeShape:
                    return (OnlineRid)0x8A110001U;

                case EsSourceInfoShape.PlcTagsShape:
                    return (OnlineRid)0x8A11FFFFU;

                case EsSourceInfoShape.DocumentationTagsShape:
                    return (OnlineRid)0x8A11E000U;
            }

            // Any other shape value, such as an undefined integer cast to the enum, throws here
            // instead of returning zero as the other lookups in this class do.
            throw new ArgumentOutOfRangeException("esSourceInfoShape");
        }


        /// <summary>
        /// Gets the db substitue RID as well as the signature of the structure.
        /// The db substitute object (DB, FB, UDT) will be available using GetDbSubstituteObject.
        /// For non-existent structures, the OnlineRid will be null, the signature will be provided regardless.
        /// </summary>
        /// <param name="coreObject">DataBlock CoreObject.</param>
        /// <param name="signature">Structure Signature.</param>
        /// <returns>The db substitute RID.</returns>
        public virtual OnlineRid GetDbSubstituteRid(ICoreObject coreObject, out ulong signature)
        {
            // Both outputs start at zero so the null path returns a defined RID and signature.
            OnlineRid result = new OnlineRid(0u);
            signature = 0;

            if (coreObject == null)
            {
                return result;
            }

            // Called only after the null check above, since GetDbSubstituteObject passes its
            // argument on without checking it.
            ICoreObject substituteCoreObject = GetDbSubstituteObject(coreObject);

            bool substituteCreated = false;

            // A missing substitute, or one that reports IsTRef, is not resolved; result then stays
            // zero, while the signature is still computed below.
            if (substituteCoreObject != null && !(substituteCoreObject.IsTRef))
            {
                IIECPLObject substituteObject = (IIECPLObject)((IIecplBusinessLogicFacade)IecplUtilitiesFacade.Instance).GetBusinessLogicBlock(substituteCoreObject);
                if (substituteObject == null)
                {
                    // A substitute that exists but has no business-logic block is treated as an
                    // error rather than as a zero result.
                    throw new InvalidOperationException("The object does not provide access to the BlockLogicBL!");
                }

                result = this.CreateDbSubstituteRid(coreObject, substituteCoreObject);

                // Remembered for the consistency check below, which only applies to a substitute
                // in the Created change state.
                substituteCreated = substituteObject.CurrentChangeState == ChangeState.Created;
            }

            // Computed for every non-null input, whether or not a substitute RID was found, as the
            // summary promises for non-existent structures.
            signature = SignatureFacade.Instance.GetStructureSignature(coreObject);

            // The check needs a nonzero RID, a newly created substitute and a newly created DB;
            // any other combination skips it and returns the RID unchecked.
            if ((uint)result != 0u && substituteCreated)
            {
                IIECPLObject dataBlockObject = IecplUtilities.GetIECPLObject(coreObject);
                if (dataBlockObject != null &&
                    dataBlockObject.CurrentChangeState == ChangeState.Created)
                {
                    ulong dbSubstituteSignature = SignatureFacade.Instance.GetStructureSignature(substituteCoreObject);

                    // The difference is taken in unsigned 64-bit arithmetic, substitute minus DB.
                    ulong sigDiff = dbSubstituteSignature - signature;

                    // divideable by 100 and smaller than 400
                    if (sigDiff % 100 != 0 || sigDiff / 100 > 3)
                    {
                        // Example: DB signature 1000 with substitute 1200 gives 200, which passes;
                        // 1450 gives 450, not a multiple of 100, and 1400 gives four hundreds;
                        // both of these throw. Only differences of 0, 100, 200 and 300 pass.
                        throw new InvalidOperationException("Signatures of DbSubstitute (FB/UDT) and DB do not match!");
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the block type by using the block rid.
        /// </summary>
        /// <param name="blockRid">The rid.</param>
        /// <returns>The block type.</returns>
        public virtual BlockClass GetBlockTypeFromRid(OnlineRid blockRid)
        {
            // Invalid is returned for any prefix not listed, including the FCT, PIPI and PIPQ
            // prefixes, the Constants prefix and a zero RID. Only the high 16 bits are compared,
            // so the block number never affects the class.
            BlockClass result = BlockClass.Invalid;

            switch ((uint)blockRid & 0xFFFF0000)
            {
                case (uint)BlockRID.OB_BLOCK:
                    result = BlockClass.OB;
                    break;
                case (uint)BlockRID.DB_BLOCK:
                    result = BlockClass.DB;
                    break;
                // Constants are not supported yet.
                case (uint)BlockRID.Constants:
                    break;
                case (uint)BlockRID.FB_BLOCK:
                    result = BlockClass.FB;
                    break;
                case (uint)BlockRID.FC_BLOCK:
                    result = BlockClass.FC;
                    break;
                case (uint)BlockRID.CLS_BLOCK:
                    result = BlockClass.CLS;
                    break;
                case (uint)BlockRID.MTH_BLOCK:
                    result = BlockClass.MTH;
                    break;
                case (uint)BlockRID.SDT_BLOCK:
                    result = BlockClass.SDT;
                    break;
                case (uint)BlockRID.FBT_BLOCK:
                    result = BlockClass.FBT;
                    break;
                case (uint)BlockRID.UDT_BLOCK:
                    result = BlockClass.UDT;
                    break;
                case (uint)BlockRID.SFC_BLOCK:
                    result = BlockClass.SFC;
                    break;
                case (uint)BlockRID.SFB_BLOCK:
                    result = BlockClass.SFB;
                    break;
                case (uint)BlockRID.SDB_BLOCK:
                    result = BlockClass.SDB;
                    break;
                // The Lib prefixes map back to the plain block classes, so the library distinction
                // is lost: a LibFB RID and an FB RID with the same number both report FB.
                case (uint)BlockRID.LibFB_BLOCK:
                    result = BlockClass.FB;
                    break;
                case (uint)BlockRID.LibFC_BLOCK:
                    result = BlockClass.FC;
                    break;
                case (uint)BlockRID.LibFBT_BLOCK:
                    result = BlockClass.FBT;
                    break;
                case (uint)BlockRID.LibUDT_BLOCK:
                    result = BlockClass.UDT;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Gets the block number by using the block rid.
        /// </summary>
        /// <param name="blockRid">The rid.</param>
        /// <returns>The block number.</returns>
        public int GetBlockNumberFromRid(OnlineRid blockRid)
        {
            // Casts bind tighter than the AND, so the whole RID is cast to int and then masked;
            // the result is always between 0 and 65535. Example: 0x8A12000C gives 12.
            return (int)(uint)blockRid & 0xFFFF;
        }


        /// <summary>
        /// Get global constants RID
        /// </summary>
        /// <param name="classRid">global constants class RID</param>
        /// <param name="number">global constants block number</param>
        /// <returns>global constants block RID</returns>
        public OnlineRid GetGlobalConstantsRid(OnlineRid classRid, uint number)
        {
            // Only this single class RID value is accepted; any other gives zero. The number is
            // OR-ed into the Constants prefix without masking, so it must fit in the low 16 bits
            // to leave the prefix intact and to be read back by GetBlockNumberFromRid.
            if ((uint)classRid == 4273u)
            {
                return new OnlineRid((uint)BlockRID.Constants | number);
            }
            else
            {
                return new OnlineRid(0u);
            }
        }

        /// <summary>
        /// Get block class RID.
        /// </summary>
        /// <param name="coreObject">block CoreObject</param>
        /// <returns>block class RID</returns>
        public OnlineRid GetBlockClassRid(ICoreObject coreObject)
        {
            // Zero for a null object; every other path below yields a value from the table or from
            // a hook.
            OnlineRid result = new OnlineRid(0u);

            if (coreObject == null)
            {
                return result;
            }

            IIECPLObject blockObject = IecplUtilities.GetIECPLObject(coreObject);

            // Non-OB classes get fixed class RIDs; OBs depend on their subtype string through
            // GetObClassRid, which can return the 2610 fallback checked at the end.
            switch (blockObject.Blocktype)
            {
                case BlockClass.DB:
                    result = (OnlineRid)2574U;
                    break;

                case BlockClass.FB:
                    result = (OnlineRid)2578U;
                    break;

                case BlockClass.FBT:
                    result = (OnlineRid)3933U;
                    break;

                case BlockClass.FC:
                    result = (OnlineRid)2579U;
                    break;

                case BlockClass.CLS:
                    result = (OnlineRid)8386U;
                    break;

                case BlockClass.MTH:
                    result = (OnlineRid)8384U;
                    break;

                case BlockClass.OB:
                    result = RidServiceV3.GetObClassRid(coreObject);
                    break;

                case BlockClass.SDB:
                    result = (OnlineRid)2392U;
                    break;

                case BlockClass.SDT:
                    result = (OnlineRid)3934U;
                    break;

                case BlockClass.UDT:
                    result = (OnlineRid)3932U;
                    break;

                default:
                    // Classes not listed, such as SFC, SFB or Invalid, get zero here, and a hook
                    // below may still supply a class RID for them.
                    result = new OnlineRid(0u);
                    break;
            }

            // Hooks are collected in a fixed order: the block language's own hook, then the alarm
            // component for DB and FB, then the failsafe component for UDT. The loop below takes
            // the first nonzero answer, so this order decides which source wins.
            List<IIECPLOnlineExtensionHook> onlineHooks = new List<IIECPLOnlineExtensionHook>();

            // Get Hook for current BL
            IBlock blockBl = blockObject as IBlock;
            // The null-conditional calls mean an object that is not an IBlock, or whose language
            // offers no compiler description service, simply contributes no hook.
            var compilerDescriptionServices = (blockBl?.GetLanguageService(typeof(ICompilerDescriptionService))) as ICompilerDescriptionService;
            var currentDlcHook = blockBl != null && compilerDescriptionServices != null ? compilerDescriptionServices.GetOnlineExtensionHook(blockBl) : null;
            if (currentDlcHook != null)
            {
                onlineHooks.Add(currentDlcHook);
            }

            // Get Hook for DB and FB
            if (blockBl != null && (blockObject.Blocktype == BlockClass.DB || blockObject.Blocktype == BlockClass.FB))
            {
                // The component is loaded by its factory name; when loading yields null, nothing
                // is added and the remaining hooks are still asked.
                var alarmHook = CoreExtensions.TryLoadDlc<IIECPLOnlineExtensionHook>(blockBl.CoreObject, "Siemens.Welrator.AlarmServices.LangConnector.LoadFactory");
                if (alarmHook != null)
                {
                    onlineHooks.Add(alarmHook);
                }
            }

            // Get Hook for UDT
            if (blockObject.Blocktype == BlockClass.UDT)
            {
                var failsafeHook = CoreExtensions.TryLoadDlc<IIECPLOnlineExtensionHook>(blockObject.CoreObject, "Siemens.Welrator.Safety.Tia.LoadService.FailsafeLoadService");
                if (failsafeHook != null)
                {
                    onlineHooks.Add(failsafeHook);
                }
            }

            // Now check the hooks 
            foreach (IIECPLOnlineExtensionHook hook in onlineHooks)
            {
                Siemens.Automation.OMSPlus.Managed.Rid classRid;
                // A hook whose call does not succeed, or that returns a zero class RID, is skipped
                // and the next hook gets a chance.
                if (hook.GetClassRidForBlock(coreObject, out classRid).Succeeded)
                {
                    if (classRid.RID != 0u)
                    {
                        result = (OnlineRid)classRid;
                        break;
                    }
                }
            }

            // The 2610 value is the GetObClassRid fallback for an unknown OB subtype. It is
            // checked only after the hooks, so a hook that recognises the OB can still supply a
            // class RID, and the exception is thrown only when none did.
            if ((uint)result == 2610u)
            {
                throw new NotSupportedException("The OB " + blockObject.Name + " with subtype " + blockObject.Subtype + " is not handled by any BL. Missing implementation?");
            }
            return result;
        }

        /// <summary>
        /// Get configured type RID
        /// </summary>
        /// <param name="coreObject">DB CoreObject, whose switch type RID needs to be looked up</param>
        /// <returns>configured type RID</returns>
        public OnlineRid GetConfiguredTypeRid(ICoreObject coreObject)
        {
            if (coreObject != null)
            {
                // Builds the interface-level RID of the object's own block logic with the same
                // arguments CreateDbSubstituteRid uses for FB-like substitutes; a null object
                // gives zero.
                return new OnlineRid((uint)RIdCreationHelper.CreateRidFromBlock(IecplUtilities.GetIECPLObject(coreObject), 0, false, RefToKind.BlockInterface));
            }
            else
            {
                return new OnlineRid(0u);
            }

        }
        /// <summary>
        /// Retrieves the event RID of the specified block.
        /// </summary>
        /// <param name="coreObject">The core object of the block.</param>
        /// <returns>returns the block event RID .</returns>
        public OnlineRid GetEventRid(ICoreObject coreObject)
        {
            OnlineRid result = new OnlineRid(0u);

            // Objects that fail the IsTypeOf check against OrganizationBlockEventData return zero
            // before any of the type tests or hook queries below.
            if (coreObject == null || !coreObject.GetObjectType().IsTypeOf(typeof(OrganizationBlockEventData)))
            {
                return result;
            }

            // Handle OBs
            if (coreObject.GetObjectType().IsTypeOf(typeof(ProgramCycleEventData)))
            {
                // Event types with one fixed RID. Within this chain the first matching IsTypeOf
                // test wins, so the order of the tests matters if a type passes more than one of
                // them.
                result = (OnlineRid)96U;
            }
            else if (coreObject.GetObjectType().IsTypeOf(typeof(StartupEventData)))
            {
                result = (OnlineRid)107U;
            }
            else if (coreObject.GetObjectType().IsTypeOf(typeof(TimeErrorEventData)))
            {
                result = (OnlineRid)102U;
            }
            else if (coreObject.GetObjectType().IsTypeOf(typeof(DiagnosticErrorEventData)))
            {
                result = (OnlineRid)103U;
            }
            else if (coreObject.GetObjectType().IsTypeOf(typeof(PullPlugEventData)))
            {
                result = (OnlineRid)104U;
            }
            else if (coreObject.GetObjectType().IsTypeOf(typeof(PeripheralAccessErrorEventData)))
            {
                result = (OnlineRid)105U;
            }
            else if (coreObject.GetObjectType().IsTypeOf(typeof(RackStationFailureEventData)))
            {
                result = (OnlineRid)106U;
            }
            else if (coreObject.GetObjectType().IsTypeOf(typeof(ProgrammingErrorEventData)))
            {
                result = (OnlineRid)108U;
            }
            else if (coreObject.GetObjectType().IsTypeOf(typeof(IOAccessErrorEventData)))
            {
                result = (OnlineRid)109U;
            }
            else if (coreObject.GetObjectType().IsTypeOf(typeof(StatusEventData)))
            {
                result = (OnlineRid)112U;
            }
            else if (coreObject.GetObjectType().IsTypeOf(typeof(UpdateEventData)))
            {
                result = (OnlineRid)113U;
            }
            else if (coreObject.GetObjectType().IsTypeOf(typeof(ProfileEventData)))
            {
                result = (OnlineRid)111U;
            }
            else if (coreObject.GetObjectType().IsTypeOf(typeof(CPURedundancyErrorEventData)))
            {
                result = (OnlineRid)101U;
            }
            else if (coreObject.GetObjectType().IsTypeOf(typeof(IORedundancyErrorEventData)))
            {
                result = (OnlineRid)100U;
            }
            // Handle OBs with further information.
            using (var linkedObjects = coreObject.GetLinkedObjects(ControllerEventData.Handler, GetLinkedObjectsFlags.DefaultLatest))
            {
                // The handler OB's number is used only when exactly one object is linked and it
                // has block logic; with none, several, or one without logic, 0 is OR-ed in
                // instead.
                var obNumberFiltered = 0U;
                if (linkedObjects.Count == 1)
                {
                    IIECPLObject obLogic = IecplUtilities.GetIECPLObject(linkedObjects[0]);
                    if (obLogic != null)
                    {
                        obNumberFiltered = (uint)obLogic.Number;
                    }
                }

                // This second chain runs after the first, so a type it matches overwrites any
                // earlier result. Example: a cyclic interrupt event linked to OB 30 gives
                // 0x8C010000 OR 30, which is 0x8C01001E.
                if (coreObject.GetObjectType().IsTypeOf(typeof(CyclicInterruptEventData)))
                {
                    result = new OnlineRid(0x8C010000U | obNumberFiltered);
                }
                else if (coreObject.GetObjectType().IsTypeOf(typeof(TimeDelayEventData)))
                {
                    result = new OnlineRid(0x8C020000U | obNumberFiltered);
                }
                else if (coreObject.GetObjectType().IsTypeOf(typeof(TimeOfDayEventData)))
                {
                    result = new OnlineRid(0x8C030000U | obNumberFiltered);
                }
                else if (coreObject.GetObjectType().IsTypeOf(typeof(SynchronousCycleEventData)))
                {
                    result = new OnlineRid(0x8C040000U | obNumberFiltered);
                }
                else if (coreObject.GetObjectType().IsTypeOf(typeof(TransformationEventData)))
                {
                    result = new OnlineRid(0x8C050000U | obNumberFiltered);
                }
                else if (coreObject.GetObjectType().IsTypeOf(typeof(LookAheadEventData)))
                {
                    result = new OnlineRid(0x8C850000U | obNumberFiltered);
                }
            }

            // Check for onlineHooks ... might override the block rid result.
            IBlock block;
            // A successful nonzero instance RID from the block's hook replaces whatever the chains
            // produced; event types matched by neither chain and by no hook stay zero.
            IIECPLOnlineExtensionHook onlineHooks = HookHelper.GetIECPLOnlineExtensionHook(coreObject, out block);
            if (onlineHooks != null)
            {
                Siemens.Automation.OMSPlus.Managed.Rid rid;
                if (onlineHooks.GetInstanceRidForBlock(coreObject, out rid).Succeeded)
                {
                    if (rid.RID != 0)
                    {
                        result = (OnlineRid)rid;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Get the event RID
        /// </summary>
        /// <param name="coreObject">core object</param>
        /// <returns>event RID</returns>
        public OnlineRid GetEventClassRid(ICoreObject coreObject)
        {
            // Zero for a null object or one that fails the OrganizationBlockEventData type check.
            OnlineRid eventClassRid = new OnlineRid(0u);

            if (coreObject == null || !coreObject.GetObjectType().IsTypeOf(typeof(OrganizationBlockEventData)))
            {
                return eventClassRid;
            }

            // Handle OBs
            if (coreObject.GetObjectType().FullName == typeof(ProgramCycleEventData).FullName)
            {
                // Unlike GetEventRid, matching here compares full type names for exact equality,
                // so a type derived from one of the listed event data types matches none of them
                // and stays zero unless a hook supplies a class RID.
                eventClassRid = (OnlineRid)2059U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(StartupEventData).FullName)
            {
                eventClassRid = (OnlineRid)2070U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(CyclicInterruptEventData).FullName)
            {
                eventClassRid = (OnlineRid)2024U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(TimeDelayEventData).FullName)
            {
                eventClassRid = (OnlineRid)2088U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(TimeErrorEventData).FullName)
            {
                eventClassRid = (OnlineRid)2091U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(DiagnosticErrorEventData).FullName)
            {
                eventClassRid = (OnlineRid)2027U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(PullPlugEventData).FullName)
            {
                eventClassRid = (OnlineRid)2062U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(PeripheralAccessErrorEventData).FullName)
            {
                eventClassRid = (OnlineRid)2046U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(RackStationFailureEventData).FullName)
            {
                eventClassRid = (OnlineRid)2065U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(ProgrammingErrorEventData).FullName)
            {
                eventClassRid = (OnlineRid)2107U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(IOAccessErrorEventData).FullName)
            {
                eventClassRid = (OnlineRid)2110U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(TimeOfDayEventData).FullName)
            {
                eventClassRid = (OnlineRid)2099U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(StatusEventData).FullName)
            {
                eventClassRid = (OnlineRid)2075U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(UpdateEventData).FullName)
            {
                eventClassRid = (OnlineRid)2104U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(ProfileEventData).FullName)
            {
                eventClassRid = (OnlineRid)2056U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(SynchronousCycleEventData).FullName)
            {
                eventClassRid = (OnlineRid)2081U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(TransformationEventData).FullName)
            {
                eventClassRid = (OnlineRid)8398U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(CPURedundancyErrorEventData).FullName)
            {
                eventClassRid = (OnlineRid)2015U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(IORedundancyErrorEventData).FullName)
            {
                eventClassRid = (OnlineRid)2042U;
            }
            else if (coreObject.GetObjectType().FullName == typeof(LookAheadEventData).FullName)
            {
                eventClassRid = (OnlineRid)8439U;
            }

            // Check for onlineHooks ... might override the block event rid result.
            IBlock block;
            // Same hook source as GetEventRid, but the class RID is requested instead of the
            // instance RID; a failed call or a zero RID leaves the table value.
            var onlineHooks = HookHelper.GetIECPLOnlineExtensionHook(coreObject, out block);
            if (onlineHooks != null)
            {
                Siemens.Automation.OMSPlus.Managed.Rid rid;
                if (onlineHooks.GetClassRidForBlock(coreObject, out rid).Succeeded)
                {
                    if (rid.RID != 0)
                    {
                        eventClassRid = (OnlineRid)rid;
                    }
                }
            }

            return eventClassRid;
        }

        /// <summary>
        /// Gets the db subsitute core object.
        /// </summary>
        /// <param name="coreObject">The data block core object. Can't be null.</param>
        /// <returns>The substitute core object.</returns>
        public ICoreObject GetDbSubstituteObject(ICoreObject coreObject)
        {   
            // The object is passed straight to GetSourceOfIDB, so callers must supply a non-null
            // object; GetDbSubstituteRid checks for null before calling.
            return coreObject.GetSourceOfIDB();
        }

        /// <summary>
        /// Creates the db subsitute RID.
        /// </summary>
        /// <param name="originalObject">The data block core object. Can't be null.</param>
        /// <param name="substituteObject">
        /// The substitute core object. Can't be null.
        /// The substitute object depends on the type of the original object.
        /// For an instance DB the substitute object is the FB itself or
        /// the equivalent object in case of an DB referencing an library block.
        /// For a type/library DB the substitute is the UDT/lib UDT.
        ///</param>
        /// <returns>The substitute RID.</returns>
        public OnlineRid CreateDbSubstituteRid(ICoreObject originalObject, ICoreObject substituteObject)
        {
            // Both objects must have block logic; either one lacking it throws an
            // ArgumentException naming that parameter.
            IIECPLObject originalLogic = IecplUtilities.GetIECPLObject(originalObject);
            IIECPLObject otherLogic = IecplUtilities.GetIECPLObject(substituteObject);

            if (originalLogic == null) throw new ArgumentException("The object provided does not provide access to the BlockLogicBL!", "originalObject");
            if (otherLogic == null) throw new ArgumentException("The object provided does not provide access to the BlockLogicBL!", "substituteObject");

            // The substitute's class, not the DB's, decides how the RID is formed.
            switch (otherLogic.Blocktype)
            {
                case BlockClass.UDT:
                case BlockClass.SDT:
                    // get RID of the substitute UDT/SDT, this depends on the type specification of the DB
                    Siemens.Automation.OMSPlus.Managed.Rid originalRid;

                    try
                    {
                        // Interface RID of the UDT or SDT itself; a RidException falls back to a
                        // default Rid so the type-specification step below still runs.
                        originalRid = new Siemens.Automation.OMSPlus.Managed.Rid((uint)RIdCreationHelper.CreateRidFromBlock(otherLogic, 0, false, RefToKind.BlockInterface));
                    }
                    catch (RidException)
                    {
                        originalRid = default(Siemens.Automation.OMSPlus.Managed.Rid);
                    }

                    RId2 typeSystemRid = new RId2(originalRid.RID);
                    // The DB's type specification decides which substitute RID the helper derives
                    // from the base RID, so the same UDT can give different RIDs for differently
                    // specified DBs.
                    var typeSpecification = OMSUtilities.TypeSpecificationFromDataBlockCoreObject(originalObject);
                    typeSystemRid = OMSUtilities.CreateSubstituteRIdForUDTSDT(typeSystemRid, substituteObject, typeSpecification);
                    return new OnlineRid((uint)typeSystemRid);
                case BlockClass.FB:
                case BlockClass.SFB:
                case BlockClass.CLS:
                case BlockClass.FBT:
                    // FB-like substitutes use their interface RID directly; a RidException here
                    // gives zero instead of propagating to the caller.
                    try
                    {
                        return new OnlineRid((uint)RIdCreationHelper.CreateRidFromBlock(otherLogic, 0, false, RefToKind.BlockInterface));
                    }
                    catch (RidException)
                    {
                        return new OnlineRid(0u);
                    }
                default:
                    // Any other substitute class, such as DB, FC or OB, gives zero.
                    return new OnlineRid(0u);
            }
        }

        /// <summary>
        /// Tries to get the block rid by using hooks. Other code might have registered this hook.
        /// </summary>
        /// <param name="coreObject">The core object.</param>
        /// <returns>The block rid.</returns>
        protected OnlineRid GetBlockRidFromHook(ICoreObject coreObject)
        {
            // Zero for a null object; objects without block logic also return zero below, before
            // any hook is queried.
            OnlineRid result = new OnlineRid(0u);

            if (coreObject == null)
            {
                return result;
            }

            List<IIECPLOnlineExtensionHook> onlineHooks = new List<IIECPLOnlineExtensionHook>();
            // Objects without block logic get zero, and no hooks are queried.
            IIECPLObject iecplObject = IecplUtilities.GetIECPLObject(coreObject);
            if (iecplObject == null)
            {
                return result;
            }

            // The locator serves both the compiler description service and the two component loads
            // below.
            var dlcLocater = iecplObject.DlcLocater();
            // Get hooks
            // Get hook from BL
            IBlock block = iecplObject as IBlock;
            if (block != null)
            {
                // Collects the same three hook sources as GetBlockClassRid, in the same order, but
                // reaches them through the locator rather than the language service and
                // CoreExtensions.
                ICompilerDescriptionService service = dlcLocater.GetCommonService<ICompilerDescriptionService>();
                IIECPLOnlineExtensionHook currentDlc = service.GetOnlineExtensionHook(block);
                if (currentDlc != null)
                {
                    onlineHooks.Add(currentDlc);
                }
            }

            // Get Hook for DB and FB
            if (iecplObject.Blocktype == BlockClass.DB || iecplObject.Blocktype == BlockClass.FB)
            {
                var alarmHook = dlcLocater.TryLoadDlc<IIECPLOnlineExtensionHook>("Siemens.Welrator.AlarmServices.LangConnector.LoadFactory");
                if (alarmHook != null)
                {
                    onlineHooks.Add(alarmHook);
                }
            }

            // Get Hook for UDT
            if (iecplObject.Blocktype == BlockClass.UDT)
            {
                var failsafeHook = dlcLocater.TryLoadDlc<IIECPLOnlineExtensionHook>("Siemens.Welrator.Safety.Tia.LoadService.FailsafeLoadService");
                if (failsafeHook != null)
                {
                    onlineHooks.Add(failsafeHook);
                }
            }

            // The evaluation of the collected hooks is done by GetRidFromHooks, which keeps their
            // list order.
            return this.GetRidFromHooks(coreObject, onlineHooks);
        }

        /// <summary>
        /// Gets the rid from the list of given hooks.
        /// </summary>
        /// <param name="coreObject">The core object..</param>
        /// <param name="onlineHooks">The online hooks.</param>
        /// <returns>The rid or zero if no hook was found.</returns>
        internal OnlineRid GetRidFromHooks(ICoreObject coreObject, List<IIECPLOnlineExtensionHook> onlineHooks)
        {
            // An empty list, or one where no hook answers with a nonzero RID, gives zero, which
            // GetBlockRid reads as "fall back to the tables".
            OnlineRid result = new OnlineRid(0u);

            // Now check the hooks 
            foreach (IIECPLOnlineExtensionHook hook in onlineHooks)
            {
                Siemens.Automation.OMSPlus.Managed.Rid blockRid;
                // Hooks are asked in list order; the first that succeeds with a nonzero instance
                // RID ends the loop, so later hooks never override an earlier answer.
                if (hook.GetInstanceRidForBlock(coreObject, out blockRid).Succeeded)
                {
                    if (blockRid.RID != 0u)
                    {
                        result = (OnlineRid)blockRid.RID;
                        break;
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Gets the rid from lib element.
        /// </summary>
        /// <param name="iecplObject"></param>
        /// <returns>The block rid.</returns>
        private static OnlineRid GetRidFromLibElement(IIECPLObject iecplObject)
        {
            OnlineRid result = new OnlineRid(0u);

            // OB, DB, MTH, CLS and SDB are not handled here and give zero even for library blocks.
            switch (iecplObject.Blocktype)
            {
                case BlockClass.FB:
                    result = (OnlineRid)(uint)BlockRID.LibFB_BLOCK;
                    break;
                case BlockClass.FC:
                    result = (OnlineRid)(uint)BlockRID.LibFC_BLOCK;
                    break;
                case BlockClass.FBT:
                    result = (OnlineRid)(uint)BlockRID.LibFBT_BLOCK;
                    break;
                case BlockClass.UDT:
                    result = (OnlineRid)(uint)BlockRID.LibUDT_BLOCK;
                    break;
                // SDT, SFB and SFC have no library prefix and reuse the plain prefixes, so their
                // RIDs match those from GetBlockRidFromIecplObject.
                case BlockClass.SDT:
                    result = (OnlineRid)(uint)BlockRID.SDT_BLOCK;
                    break;
                case BlockClass.SFB:
                    result = (OnlineRid)(uint)BlockRID.SFB_BLOCK;
                    break;
                case BlockClass.SFC:
                    result = (OnlineRid)(uint)BlockRID.SFC_BLOCK;
                    break;
            }


            // The number is OR-ed in only when a prefix was chosen, so an unsupported class stays
            // exactly zero instead of becoming a bare block number.
            if ((uint)result != 0u)
            {
                result = new OnlineRid((uint)result | (uint)iecplObject.Number);
            }

            return result;
        }

        /// <summary>
        /// Gets the block rid from iecplObject.
        /// </summary>
        /// <param name="iecplObject"></param>
        /// <returns>The block rid.</returns>
        private static OnlineRid GetBlockRidFromIecplObject(IIECPLObject iecplObject)
        {
            OnlineRid result = new OnlineRid(0u);

            // Produces the prefixes that GetBlockTypeFromRid recognises, apart from the Constants
            // and library prefixes, so a RID built here maps back to the same block class.
            switch (iecplObject.Blocktype)
            {
                case BlockClass.OB:
                    result = (OnlineRid)(uint)BlockRID.OB_BLOCK;
                    break;
                case BlockClass.MTH:
                    result = (OnlineRid)(uint)BlockRID.MTH_BLOCK;
                    break;
                case BlockClass.CLS:
                    result = (OnlineRid)(uint)BlockRID.CLS_BLOCK;
                    break;
                case BlockClass.FB:
                    result = (OnlineRid)(uint)BlockRID.FB_BLOCK;
                    break;
                case BlockClass.FC:
                    result = (OnlineRid)(uint)BlockRID.FC_BLOCK;
                    break;
                case BlockClass.DB:
                    result = (OnlineRid)(uint)BlockRID.DB_BLOCK;
                    break;
                case BlockClass.SDB:
                    result = (OnlineRid)(uint)BlockRID.SDB_BLOCK;
                    break;
                case BlockClass.SDT:
                    result = (OnlineRid)(uint)BlockRID.SDT_BLOCK;
                    break;
                case BlockClass.SFB:
                    result = (OnlineRid)(uint)BlockRID.SFB_BLOCK;
                    break;
                case BlockClass.SFC:
                    result = (OnlineRid)(uint)BlockRID.SFC_BLOCK;
                    break;
                case BlockClass.UDT:
                    result = (OnlineRid)(uint)BlockRID.UDT_BLOCK;
                    break;
                case BlockClass.FBT:
                    result = (OnlineRid)(uint)BlockRID.FBT_BLOCK;
                    break;
            }

            if ((uint)result != 0u)
            {
                // Same zero guard as in GetRidFromLibElement. Example: a DB numbered 5 gives
                // 0x8A0E0000 OR 5, which is 0x8A0E0005.
                result = new OnlineRid((uint)result | (uint)iecplObject.Number);
            }

            return result;
        }


        /// <summary>
        /// Get OB class RID
        /// </summary>
        /// <param name="offlineBlock">OB offline CoreObject</param>
        /// <returns>OB class RID</returns>
        private static OnlineRid GetObClassRid(ICoreObject offlineBlock)
        {
            string obSubtype = offlineBlock.GetCoreSubtype();
            OnlineRid result = new OnlineRid(0u);

            // A switch on a string compares exactly and case-sensitively, so any spelling other
            // than the listed subtypes reaches the default.
            switch (obSubtype)
            {
                case "OB.CyclicInterrupt":
                    result = (OnlineRid)2640U;
                    break;
                case "OB.CPURedundancyError":
                    result = (OnlineRid)2639U;
                    break;
                case "OB.IORedundancyError":
                    result = (OnlineRid)2643U;
                    break;
                case "OB.DiagnosticErrorInterrupt":
                    result = (OnlineRid)2641U;
                    break;
                // Two subtype strings share one class RID here, as PreServo and PostServo do
                // further down.
                case "OB.HWProcessInterrupt":
                case "OB.HWProcessInterruptExtended":
                    result = (OnlineRid)2645U;
                    break;
                case "OB.IOAccessError":
                    result = (OnlineRid)2642U;
                    break;
                case "OB.PeripheralAccessError":
                    result = (OnlineRid)2644U;
                    break;
                case "OB.Profile":
                    result = (OnlineRid)2646U;
                    break;
                case "OB.ProgramCycle":
                    result = (OnlineRid)2647U;
                    break;
                case "OB.ProgrammingError":
                    result = (OnlineRid)2648U;
                    break;
                case "OB.PullPlug":
                    result = (OnlineRid)2649U;
                    break;
                case "OB.RackStationFailure":
                    result = (OnlineRid)2650U;
                    break;
                case "OB.Startup":
                    result = (OnlineRid)2651U;
                    break;
                case "OB.Status":
                    result = (OnlineRid)2652U;
                    break;
                case "OB.SynchronousCycle":
                    result = (OnlineRid)2653U;
                    break;
                case "OB.TimeDelayInterrupt":
                    result = (OnlineRid)2655U;
                    break;
                case "OB.TimeErrorInterrupt":
                    result = (OnlineRid)2656U;
                    break;
                case "OB.TimeOfDay":
                    result = (OnlineRid)2657U;
                    break;
                case "OB.Update":
                    result = (OnlineRid)2658U;
                    break;
                case "OB.PreServo":
                case "OB.PostServo":
                    result = (OnlineRid)4637U;
                    break;
                case "OB.Transformation":
                    result = (OnlineRid)8399U;
                    break;
                case "OB.LookAhead":
                    result = (OnlineRid)8440U;
                    break;
                default:
                    // Any unlisted subtype, including a null string, lands here; GetBlockClassRid
                    // throws NotSupportedException on this value unless a hook replaced it.
                    result = (OnlineRid)2610U;
                    break;
            }

            return result;
        }

        #region Enums

        /// <summary>
        /// RIDs for block types
        /// </summary>
        public enum BlockRID : uint
        {
            /// block type identification mask
            OB_BLOCK = 2318532608U,            //0x8A320000
            /// <summary>
            /// Like OB_BLOCK above, each block prefix here leaves the low 16 bits zero, so a block
            /// number can be OR-ed in and recovered by masking with 0xFFFF.
            /// </summary>
            DB_BLOCK = 2316173312U,            //0x8A0E0000
            Constants = 2316369920U,            //0x8A110000
            FB_BLOCK = 2316435456U,            //0x8A120000
            FC_BLOCK = 2316500992U,            //0x8A130000
            CLS_BLOCK = 2317680640U,            //0x8A250000
            MTH_BLOCK = 2317746176U,            //0x8A260000
            SDT_BLOCK = 167378944U,            //0x09FA0000
            FBT_BLOCK = 2314928128U,            //0x89FB0000
            FCT_BLOCK = 2314993664U,            //0x89FC0000
            UDT_BLOCK = 2315059200U,            //0x89FD0000
            SFC_BLOCK = 167641088U,            //0x09FE0000
            SFB_BLOCK = 167706624U,            //0x09FF0000
            SDB_BLOCK = 156762112U,            //0x09580000
            PIPI = 2316566528U,              //Process Image Partition of Inputs 0x8A140000
            PIPQ = 2316632064U,              //Process Image Partition of Outputs 0x8A150000

            /// <summary>
            /// The library prefixes lie in consecutive steps of 65536. GetRidFromLibElement
            /// produces the FB, FC, FBT and UDT ones and GetBlockTypeFromRid maps them back to the
            /// plain classes; LibFCT has no mapping in either method.
            /// </summary>
            LibFB_BLOCK = 2317352960U,
            LibFC_BLOCK = 2317418496U,
            LibFCT_BLOCK = 2317484032U,
            LibFBT_BLOCK = 2317549568U,
            LibUDT_BLOCK = 2317615104U,
        }

        /// <summary>
        /// Global RIDs
        /// </summary>
        public enum GlobalRID : uint
        {
            /// Global areas
            IArea = 2415984640U,       //0x90010000
            /// <summary>
            /// These area values are returned by GetConfiguredTypeRid for the small whole-RID
            /// inputs 0x50 to 0x54; their low 16 bits are zero.
            /// </summary>
            QArea = 2416050176U,       //0x90020000
            MArea = 2416115712U,       //0x90030000
            S7Timer = 2416246784U,        //0x90050000
            S7Counter = 2416312320U,       //0x90060000

            // global system RIDs
            ContainerChanges = 0x89A00003U
        }

        #endregion
    }
}
