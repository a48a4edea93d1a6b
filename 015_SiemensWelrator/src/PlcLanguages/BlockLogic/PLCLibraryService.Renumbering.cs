/*
 * Renumbers FB and FC library parts that have been copied into a PLC program, and rewrites the
 * calls that refer to them. It works from a per-target XML storage. For each library version and
 * part name, that storage holds the block type, the original number and the actual number.
 * PerformRenumberingInPnv finds the matching project library part and reads that storage. It then
 * does one of three things: reverts the part to its original number and drops the storage node,
 * moves it to a new number through PreRenumeratePart, or leaves it unchanged.
 * RenumerationPatchOfCopiedPart gathers CallUpdateInfo entries from the same storage and applies
 * them to a library code block in two PatchCall passes. The remaining helpers find which library
 * type owns a part, add DependsOn links between proxies, and read number ranges, exclusions and
 * conflicts for a controller target.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using SA = System.Attribute;

using Siemens.Automation.DomainServices.Interfaces;

using Siemens.Welrator.Lang.Bootstrap.Extensions;
using Siemens.Welrator.Lang.SwTarget;
using Siemens.Welrator.Lang.Persistence.Extensions;


using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.TRef;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Relations;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.NamedValueTypes.Interfaces;
using Siemens.Welrator.Lang.Platform.Interfaces;
using Siemens.Welrator.Lang.BlockLogic.SystemLibrary;
using Siemens.Welrator.Lang.SwTarget.Extensions;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

using S = Siemens.Welrator.Lang.Model.Blocks;
using I = Siemens.Welrator.Lang.Model.Idents;
using T = Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Automation.Basics.Diagnostics;
using System.Xml;
using System.Xml.XPath;
using Siemens.Welrator.Lang.Documents.DocumentService.TIA;
using Siemens.Automation.ReleaseManagement;
using Siemens.Welrator.Lang.Toolbox.DotNet.Reflection;


namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal sealed partial class PLCLibraryService : DlcBase, IPLCLibraryServicePrivate, IPLCLibraryServiceInternal, IPLCLibraryService,
        IPLCLibraryServiceInternalUpgrade, IBusinessLogicObjectFactory, IDeletingHook, ICoreHook, IDeleteHook
    {
        /// <summary>
        /// Renumeration patch of copied part, copied because
        /// of dependency for FB/FC   FC1  (FC1  also uses  FC2,FC50,FBAS)
        /// of dependency for UDT     FC1  (FC1  uses named variables based on a udt) 
        /// of dependency for SFx     FC1  (FC1  uses SFB1)
        /// of dependency for String  FC1  (FC1  uses named variables based on a string) 
        /// of dependency for Array   FC1  (FC1  uses named variables based on a array) 
        /// of dependency for Struct  FC1  (FC1  uses named variables based on a struct) 
        /// they were copied with numbers already chosen for the current target plc family.
        /// Somewhere up the dependencies were changed, where these actually copied parts now have no correct numbers,
        /// because resources appeared. Renumeration will also patch the calls, referring these parts.
        /// </summary>
        private void RenumerationPatchOfCopiedPart(ICoreObject libraryCodeBlock, ICoreObject controllerTarget,
            List<ICoreObject> copiedParts, IDictionary<ICoreObject, IDictionary<T.TypeClass, List<ushort>>> patchedBlocksFxFromNumHt)
        {
            // Call updates are only collected during the dependency walk below. They are applied
            // together in two PatchCall passes after the walk has finished.
            List<CallUpdateInfo> postphonedCallUpdates = new List<CallUpdateInfo>();
            // Two IsDerivedFrom hops lead from the library code block to the type whose DependsOn
            // links name the parts it needs. Both hops must resolve to an object, or the calls
            // below cannot run.
            ICoreObject     mainDependsOnLibrary = libraryCodeBlock.GetLinkedObject(CoreLibraryType.IsDerivedFrom);
            ICoreObject     renumerationLibraryType = mainDependsOnLibrary.GetLinkedObject(CoreLibraryType.IsDerivedFrom);
            // ReturnsTRefs also yields TRef objects. The using block disposes the collection once
            // the walk ends.
            using (ICoreObjectCollection neededParts = renumerationLibraryType.GetLinkedObjects(CoreLibraryType.DependsOn, GetLinkedObjectsFlags.ReturnsTRefs))
            {
                foreach (ICoreObject neededPart in neededParts)
                {
                    // Only deal with parts, which were
                    //     - copied in current run
                    //     - the copy has already a valid number
                    ICoreTypeObjectAttributes versionAttrs = neededPart.GetAttributeSet<ICoreTypeObjectAttributes>();
                    // The storage root is looked up by controller target and the part's version id
                    // string. A null result means no number shift is recorded for this version, so
                    // the part is skipped entirely.
                    XmlElement libraryPartRoot = GetLibraryPartRoot(controllerTarget, versionAttrs.VersionId.ToString());
                    if (libraryPartRoot != null) // Is list with number shift required for this library part version?
                    {
                        // Each part's DerivesTo links lead to proxies in the project library. Only
                        // instruction proxies bound to this same controllerTarget are followed.
                        using (ICoreObjectCollection proxysInProjectLibByCopiedPart = neededPart.GetLinkedObjects(CoreLibraryType.DerivesTo, GetLinkedObjectsFlags.ReturnsTRefs))
                        {
                            foreach (ICoreObject proxyInProjectLib in proxysInProjectLibByCopiedPart)
                            {
                                if (proxyInProjectLib.IsTypeOf(S.IECPLInstructionProxyData.FullName))
                                {
                                    ICoreObject targetProxy = proxyInProjectLib.GetLinkedObject(CoreLibraryType.Target);
                                    if (targetProxy == controllerTarget)
                                    {
                                        // Blocks derived from the proxy are the copies in the
                                        // program. A code block counts only if it is not in
                                        // copiedParts.
                                        using (ICoreObjectCollection alreadyCopiedByCopiedPart = proxyInProjectLib.GetLinkedObjects(CoreLibraryType.DerivesTo, GetLinkedObjectsFlags.ReturnsTRefs))
                                        {
                                            foreach (ICoreObject coreBlock in alreadyCopiedByCopiedPart)
                                            {
                                                if (
                                                    (
                                                        coreBlock.IsTypeOf(S.CodeBlockData.FullName) &&
                                                        !copiedParts.Contains(coreBlock)
                                                    )
                                                )
                                                {
                                                    T.BlockClass blockType = coreBlock.GetBlockType();
                                                    // Only FB and FC blocks take part in call
                                                    // renumbering. Every other block class is ignored
                                                    // here.
                                                    if (blockType == T.BlockClass.FB || blockType == T.BlockClass.FC)
                                                    {
                                                        // Really already copied?
                                                        string libraryPartName = PLCLibraryUtilities.GetLibraryPartName(coreBlock);
                                                        // A null node means no renumbering was stored for
                                                        // this part name, so no call update is created for
                                                        // it.
                                                        XmlElement libraryPartNode = GetLibraryPartNode(libraryPartRoot, libraryPartName);
                                                        if (libraryPartNode != null)
                                                        {
                                                            // Part in renumeration storage
                                                            ushort originalIdxPart = ushort.Parse(libraryPartNode.GetAttribute("OriginalNumber"));
                                                            // The number attributes are parsed with
                                                            // ushort.Parse. A missing, non-numeric or
                                                            // greater-than-65535 value therefore throws and
                                                            // aborts the whole renumeration.
                                                            ushort idInPlcLibrary = ushort.Parse(libraryPartNode.GetAttribute("ActualNumber"));
                                                            string fxTypeStr = libraryPartNode.GetAttribute("BlockType");
                                                            T.BlockClass blockClass;
                                                            // The stored BlockType must be exactly "FB" or "FC",
                                                            // because the switch compares case-sensitively. Any
                                                            // other text throws BlockLogicException.
                                                            switch (fxTypeStr)
                                                            {
                                                                case "FB":
                                                                    blockClass = T.BlockClass.FB;
                                                                    break;
                                                                case "FC":
                                                                    blockClass = T.BlockClass.FC;
                                                                    break;
                                                                default:
                                                                    throw new BlockLogicException("Blocktype:" + fxTypeStr + " in renumeration storage  for Partname:" + libraryPartName + " is invalid!");
                                                            }
                                                            // Pairs the stored original number with the actual
                                                            // number for the class. For example, a node with
                                                            // OriginalNumber 1, ActualNumber 501 and BlockType
                                                            // FB becomes an update (FB, 1, 501).
                                                            CallUpdateInfo storedInfo = new CallUpdateInfo(
                                                                blockClass,
                                                                originalIdxPart,
                                                                idInPlcLibrary
                                                            );
                                                            postphonedCallUpdates.Add(storedInfo);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The first PatchCall pass runs with the flag set and returns the updates it left
            // over. Those go to a second pass with the flag cleared. Both passes share the
            // caller's patchedBlocksFxFromNumHt.
            ICallPatcher patcher = CreateCallPatcher(libraryCodeBlock);
            List<CallUpdateInfo> restRenumerationPhaseTwo = PlcLibUtils.PatchCall(patcher, postphonedCallUpdates, 
                true, 
                patchedBlocksFxFromNumHt,
                libraryCodeBlock);
            PlcLibUtils.PatchCall(patcher, restRenumerationPhaseTwo, 
                false, 
                patchedBlocksFxFromNumHt,
                libraryCodeBlock);
        }

        /// <summary>
        /// Adds a DependsOn link from one proxy to another, at most once. A proxy is never linked
        /// to itself, and an existing link is not added again.
        /// </summary>
        private static void SetDependsOnLink(ICoreObject projectLibraryTargetProxy, ICoreObject neededProjectLibraryTargetProxy)
        {
            if (neededProjectLibraryTargetProxy == projectLibraryTargetProxy)
            {
                return;
            }

            // if it not has the link, add the link
            bool alreadyHasDependency = false;
            // Scans the current DependsOn links one by one. It stops at the first link that
            // already points to the needed proxy.
            using (ICoreObjectCollection co = projectLibraryTargetProxy.GetLinkedObjects(S.IECPLInstructionProxyData.DependsOn, GetLinkedObjectsFlags.ReturnsTRefs))
            {
                foreach (ICoreObject iecObject in co)
                {
                    if (iecObject == neededProjectLibraryTargetProxy)
                    {
                        alreadyHasDependency = true;
                        break;
                    }
                }
            }
            if (!alreadyHasDependency)
            {
                projectLibraryTargetProxy.AddLink(S.IECPLInstructionProxyData.DependsOn, neededProjectLibraryTargetProxy);
            }

        }

        /// <summary>
        /// Finds the library type that holds a code block part whose OriginalPartName matches, and
        /// returns null if none does. The element itself is tried first, then the types it depends
        /// on. The first match is registered through AddRefObjectToHash.
        /// </summary>
        private ICoreObject GetLibraryTargetBlockOwnerProxyIncludingDependOn(ICoreObject projSysLibElement, string originalPartName)
        {
            ICoreObject libraryOwnerOfOriginalPartProxy = null;

            RelationId BlockToDependsOn;
            RelationId BlockToPartHead;
            // The element's type decides which relations are read. An instruction proxy uses its
            // own DependsOn link and DerivesTo for its parts. Any other element uses the library
            // type DependsOn link and VisibleParts.
            if (projSysLibElement.IsTypeOf(S.IECPLInstructionProxyData.FullName))
            {
                BlockToDependsOn = S.IECPLInstructionProxyData.DependsOn;
                BlockToPartHead = LibraryTypeData.DerivesTo;
            }

            else
            {
                BlockToDependsOn = CoreLibraryType.DependsOn;
                BlockToPartHead  = LibraryTypeData.VisibleParts;
            }


            // needed for system blocks
            using (ICoreObjectCollection matchingLibraryTypes = projSysLibElement.GetLinkedObjects(BlockToDependsOn, GetLinkedObjectsFlags.ReturnsTRefs))
            {
                //happens for calls to system functions like SCL_SETRINGS
                matchingLibraryTypes.Insert(0, projSysLibElement);

                // find code type 
                foreach (ICoreObject c in matchingLibraryTypes)
                {
                    // refuse T-Ref
                    if (!c.IsTRef)
                    {
                        // TRef candidates and TRef parts are skipped, as are parts that are not
                        // code blocks. Only fully loaded code blocks are compared by name.
                        using (ICoreObjectCollection parts = c.GetLinkedObjects(BlockToPartHead, GetLinkedObjectsFlags.ReturnsTRefs))
                        {
                            for (int cnt = 0; cnt < parts.Count; cnt++)
                            {
                                // refuse T-Ref
                                if (!parts[cnt].IsTRef)
                                {
                                    if (parts[cnt].IsTypeOf(S.CodeBlockData.FullName))
                                    {
                                        S.IGeneralBlockSourceData centralSourceData = parts[cnt].GetAttributeSet<S.IGeneralBlockSourceData>();

                                        // The comparison ignores case, so a part stored as "FC_x"
                                        // matches a search for "FC_X".
                                        if (originalPartName.Equals(centralSourceData.OriginalPartName, StringComparison.OrdinalIgnoreCase))
                                        {
                                            libraryOwnerOfOriginalPartProxy = c;
                                            m_LibraryContentService.AddRefObjectToHash(libraryOwnerOfOriginalPartProxy, originalPartName, parts[cnt]);
                                            // This break leaves only the parts loop. The check
                                            // below then also leaves the candidate loop, so the
                                            // first owner found wins.
                                            break;
                                        }
                                    }
                                }
                            }
                            if (libraryOwnerOfOriginalPartProxy != null)
                                break;
                        }
                    }
                }
            }
            return libraryOwnerOfOriginalPartProxy;
        }

        /// <summary>
        /// Resolves which project library proxy actually owns the named part. When the scope is not
        /// offline, the library element is looked up by the proxy's version GUID, and a failed
        /// lookup returns null. When offline, the element is taken from the proxy's IsDerivedFrom
        /// link.
        /// </summary>
        private ICoreObject GetLibraryTargetBlockOwnerProxy(ICoreObject controllerTarget, ICoreObject projectLibraryTargetProxy, string originalPartName, bool undertakeVersion)
        {
            ICoreObject projSysLibElement;

            if (IsScopeNotOffline(controllerTarget))
            {
                I.IGenericInterfaceData genericInterfaceData = projectLibraryTargetProxy.GetAttributeSet<I.IGenericInterfaceData>();
                projSysLibElement = FindLibElementInternal("VGUID:" + genericInterfaceData.Version.ToString(), controllerTarget, LibraryElementNamespace.LibraryElements);
                if (projSysLibElement == null)
                {
                    return null;
                }
            }
            else
            {
                projSysLibElement = projectLibraryTargetProxy.GetLinkedObject(CoreLibraryType.IsDerivedFrom);  // If UserDataType then it is never in SystemLibrary. OK
            }

            ICoreObject libraryTargetProxyContainingOriginalPart = GetLibraryTargetBlockOwnerProxyIncludingDependOn(projSysLibElement, originalPartName.ToUpperInvariant());
            // The part name is upper-cased before the search, although the match itself also
            // ignores case. If no owner is found, this throws rather than returning null.
            if (libraryTargetProxyContainingOriginalPart == null)
            {
                throw new BlockLogicException("Owner of part '" + originalPartName + "' not found in library!");
            }

            // If the owner is the element itself, the given proxy already contains the part and is
            // returned unchanged.
            if (libraryTargetProxyContainingOriginalPart == projSysLibElement)
            {
                return projectLibraryTargetProxy; //it is already a full library type
            }

            // Otherwise the owning library object is copied into the project for this target, with
            // undertakeVersion passed through. The given proxy then gets a DependsOn link to the
            // copy, and the copy is returned.
            ICoreObject neededProjectLibraryTargetProxy = CopyLibraryObjectToProjectInternal(libraryTargetProxyContainingOriginalPart, controllerTarget, undertakeVersion);
            SetDependsOnLink(projectLibraryTargetProxy, neededProjectLibraryTargetProxy);
            return neededProjectLibraryTargetProxy;
        }

        /// <summary>
        /// Records the new number in storage, then patches the already copied parts. The stored
        /// original number is the part's current source Number. The patch starts from numInBinary,
        /// unless numInBinary is int.MaxValue, in which case it starts from the source Number. For
        /// example, with Number 5 and newNum 600, the sentinel patches 5 to 600, while numInBinary
        /// 520 patches 520 to 600.
        /// </summary>
        private void PreRenumeratePart(
            ICoreObject libraryPart, 
            int newNum, 
            ICoreObject controllerTarget, 
            int numInBinary, 
            IDictionary<ICoreObject, IDictionary<T.TypeClass, List<ushort>>> patchedBlocksFxFromNumHt)
        {
            S.IGeneralBlockSourceData centralBlockSourceData = libraryPart.GetAttributeSet<S.IGeneralBlockSourceData>();
            ICoreTypeObjectAttributes attributes = libraryPart.GetParent().GetAttributeSet<ICoreTypeObjectAttributes>();
            StoreLibraryPartNode(controllerTarget, attributes.VersionId.ToString(), PLCLibraryUtilities.GetLibraryPartName(libraryPart), centralBlockSourceData.BlockType, centralBlockSourceData.Number, newNum);
            RenumerationPatchOfAlreadyCopiedParts(libraryPart.GetParent(), centralBlockSourceData.BlockType, (numInBinary != int.MaxValue) ? numInBinary : centralBlockSourceData.Number, newNum,
                controllerTarget, false, patchedBlocksFxFromNumHt);
        }

        /// <summary>
        /// Returns false only when the block is not derived from a library type proxy. Every other
        /// path that does not throw returns true, including the paths that renumber nothing.
        /// </summary>
        bool IPLCLibraryServiceInternal.PerformRenumberingInPnv(ICodeBlock blockInPnv, int newNum)
        {

            if (blockInPnv == null)
            {
                throw new ArgumentNullException("blockInPnv");
            }


            ICoreObject instructionInPnv = ((IBusinessLogicObject)blockInPnv).CoreObject;
            ICoreObject neededLibraryTypeProxy = instructionInPnv.GetLinkedObject(S.CodeBlockData.IsDerivedFrom);
            if (neededLibraryTypeProxy == null)
            {
                return false; //for now it is no IEC-Instruction
            }
            string partNameInPnv = PLCLibraryUtilities.GetLibraryPartName(instructionInPnv);
            ICoreObject projSysLibElement = neededLibraryTypeProxy.GetLinkedObject(CoreLibraryType.IsDerivedFrom);
            // A proxy without a project library element is an error when the PLC is offline.
            // Otherwise the method returns true without renumbering anything.
            if (projSysLibElement == null)
            {
                if (((ITargetInfoProvider)blockInPnv).PLC.IsOffline == true)
                {
                    throw new BlockLogicException(string.Concat("Renumber part in PNV, but the instruction of the part: '", partNameInPnv, "' has lost the link to project library!"));
                }
                return true; //only possible way for not link, that offline from T-REF
            }
            ICoreObject projPart = null;
            // Looks for the part among the element's visible parts, matching the name ignoring
            // case. The first code block with that name is used.
            using (ICoreObjectCollection cols = projSysLibElement.GetLinkedObjects(LibraryTypeData.VisibleParts, GetLinkedObjectsFlags.ReturnsTRefs))
            {
                foreach (ICoreObject leaf in cols)
                {
                    if (leaf.IsTypeOf(S.CodeBlockData.FullName) &&
                        partNameInPnv.Equals(PLCLibraryUtilities.GetLibraryPartName(leaf), StringComparison.OrdinalIgnoreCase))
                    {
                        projPart = leaf;
                        break;
                    }
                }
            }
            if (projPart == null)
            {
                throw new BlockLogicException(string.Concat("Renumber part in PNV, but the part '", partNameInPnv, "' was not found in project library!"));
            }

            ICoreObject controllerTarget = ((ITargetInfoProvider)blockInPnv).ControllerTarget;
            ICoreTypeObjectAttributes attributes = projPart.GetParent().GetAttributeSet<ICoreTypeObjectAttributes>();
            XmlElement libraryPartRoot = GetLibraryPartRoot(controllerTarget, attributes.VersionId.ToString());
            // Stored data exists only when both the version root and the part node are found. The
            // node is read a second time inside the branch.
            bool storageDataExists = (libraryPartRoot != null) && (GetLibraryPartNode(libraryPartRoot, partNameInPnv) != null);
            if (storageDataExists)
            {
                XmlElement libraryPartNode = GetLibraryPartNode(libraryPartRoot, partNameInPnv);
                int originalIdxPart = int.Parse(libraryPartNode.GetAttribute("OriginalNumber"));
                int idInPlcLibrary = int.Parse(libraryPartNode.GetAttribute("ActualNumber"));
                S.IGeneralBlockSourceData centralBlockSourceData  = projPart.GetAttributeSet<S.IGeneralBlockSourceData>();

                // The new number equals the stored original, so the shift is undone. Copied parts
                // are patched from the actual number back to newNum, and the storage node is then
                // deleted. For example, with original 10, actual 510 and newNum 10, calls are
                // patched from 510 to 10 and the node is removed.
                if (newNum == originalIdxPart)
                {
                    IDictionary<ICoreObject, IDictionary<T.TypeClass, List<ushort>>> patchedBlocksFxFromNumHt
                        = new Dictionary<ICoreObject, IDictionary<T.TypeClass, List<ushort>>>();
                    RenumerationPatchOfAlreadyCopiedParts(projPart.GetParent(),
                        centralBlockSourceData.BlockType, idInPlcLibrary, newNum,
                        controllerTarget, false, patchedBlocksFxFromNumHt);

                    DeleteLibraryPartNode(controllerTarget, attributes.VersionId.ToString(), partNameInPnv);
                }
                else
                {
                    // The new number equals the current actual number, so nothing changes.
                    if (idInPlcLibrary == newNum)
                    {
                        return true;  // Deny a change after renumeration that yields an idInPlcLibrary who is equal to the newly assigned number
                    }
                    // 1. Renumber blocks, called by independent copy of 'projPart'
                    IDictionary<ICoreObject, IDictionary<T.TypeClass, List<ushort>>> patchedBlocksFxFromNumHt
                        = new Dictionary<ICoreObject, IDictionary<T.TypeClass, List<ushort>>>();
                    // Any other new number takes two steps. First, copied parts are patched from
                    // the actual number back to the original, with the flag set. At most one
                    // postponed update may remain; more than one throws.
                    List<CallUpdateInfo> restRenumerationPhaseTwo = RenumerationPatchOfAlreadyCopiedParts(projPart.GetParent(),
                        centralBlockSourceData.BlockType, idInPlcLibrary, originalIdxPart, controllerTarget,
                        true, patchedBlocksFxFromNumHt);
                    if (restRenumerationPhaseTwo.Count > 1)
                    {
                        throw new BlockLogicException("Unexcepted number of postphoned call updates!");
                    }

                    // 2. Renumereate part itself
                    patchedBlocksFxFromNumHt = new Dictionary<ICoreObject, IDictionary<T.TypeClass, List<ushort>>>(); // Must be called again directly before each use of patchCall(..)!
                    // Second, the part itself is renumbered. If one postponed update remained, its
                    // OldCalleeNumber is the number to patch from. Otherwise the int.MaxValue
                    // sentinel makes PreRenumeratePart use the part's source Number.
                    PreRenumeratePart(projPart, newNum, controllerTarget,
                        restRenumerationPhaseTwo.Count == 1 ? restRenumerationPhaseTwo[0].OldCalleeNumber : int.MaxValue, 
                        patchedBlocksFxFromNumHt);
                }
            }
            else
            {
                // With no stored data, the number is read from the block in the program, not from
                // the project library part. If it already equals newNum, nothing is done.
                S.IGeneralBlockSourceData centralBlockSourceData = instructionInPnv.GetAttributeSet<S.IGeneralBlockSourceData>();
                // Check if part should be renumered backt to 'original' number
                if (centralBlockSourceData.Number == newNum)
                {
                    return true;
                }
                T.BlockClass fxType = centralBlockSourceData.BlockType;
                // SFB and SFC blocks cannot be renumbered, so a request for one throws.
                if ((fxType == T.BlockClass.SFB) || (fxType == T.BlockClass.SFC))
                {
                    throw new BlockLogicException(string.Concat("Renumber part in PNV, but the part: '", partNameInPnv, "' is an SFx, which can not be renumbered!"));
                }

                // 1. Renumereate part itself
                IDictionary<ICoreObject, IDictionary<T.TypeClass, List<ushort>>> patchedBlocksFxFromNumHt
                    = new Dictionary<ICoreObject, IDictionary<T.TypeClass, List<ushort>>>(); // Must be called again directly before each use of patchCall(..)!
                // Passes the sentinel, so the patch starts from projPart's current source Number.
                PreRenumeratePart(projPart, newNum, controllerTarget, int.MaxValue, patchedBlocksFxFromNumHt);
            }

            return true;
        }

        bool IPLCLibraryServiceInternal.MatchesImportInformation(ICoreObject libraryBlock,
            S.DatablockType datablockType, int number, string targetContext, ICoreObject controllerTarget)
        {
            // Hands the import-information check to PlcLibUtils, passing this service along.
            return PlcLibUtils.MatchesImportInformation(libraryBlock, datablockType, number, targetContext, controllerTarget, this);
        }


        ICoreObject IPLCLibraryServiceInternal.LibraryTypeAlreadyExists(ICoreObject scope, ICoreObject projectLibraryType)
        {
            // Hands the existence check to PlcLibUtils.
            return PlcLibUtils.LibraryTypeAlreadyExists(scope, projectLibraryType);
        }

        ICodeBlock IPLCLibraryServiceInternal.CopyOrganisationblock(
            ICoreObject parentFolder, ICoreObject libraryOB,
            S.ProgrammingLanguage language, uint pip,
            NameObjectCollection initialValues)
        {
            // Hands organisation block copying to OrganisationBlockCreationUtil.
            return OrganisationBlockCreationUtil.CopyOrganisationblock(parentFolder, libraryOB, language, pip, initialValues);
        }


        /// <summary>
        /// Returns false whenever the target's edit attributes are not an IMDDPlusServiceEdit.
        /// </summary>
        private static bool CheckIfNumberIsReserved(T.BlockClass dosType, int number, ICoreObject controllerTarget)
        {
            bool reserved = false;

            IMDDService mddService = ((IPLCInfo)IecplUtilities.GetTargetInfo(controllerTarget)).MDD;
            IMDDPlusServiceEdit mddPlus = mddService.EditAttributes as IMDDPlusServiceEdit;
            // MDDPlus is not available for PlcExDlcForIecDial2 (TestStubs), scope (TestStubs), NetworkEditor-tests, CfgEditor-Tests, CfgSWPlugin-Tests ...
            if (mddPlus != null)
            {
                // Need check if it is in MDD range! (for index & BCD interface)
                List<int> HundredCharRanges;
                // Only FC and FB have exclusion lists. Any other class gets an empty list, so it
                // is never reserved.
                if (dosType == T.BlockClass.FC)
                {
                    HundredCharRanges = mddPlus.ExcludeRangesForAutoNumberOfFCs;
                }
                else if (dosType == T.BlockClass.FB)
                {
                    HundredCharRanges = mddPlus.ExcludeRangesForAutoNumberOfFBs;
                }
                else
                {
                    HundredCharRanges = new List<int>();
                }

                // The list is tested with Contains, so each entry excludes exactly one number. For
                // example, a list holding 100 marks 100 as reserved but not 101.
                if (HundredCharRanges.Contains(number))
                {
                    reserved = true;
                }
            }
            return reserved;

        }

        /// <summary>
        /// Searches the PLC program for code blocks or user types with this part name. Returns the
        /// Number of the first one found that has block source data, or -1 when there is none.
        /// </summary>
        private static int TryToReuseCurrentNumber(string originalPartName, ICoreObject controllerTarget)
        {
            ICoreObject[] librarypartsInPLC = PLCLibraryUtilities.FindLibraryTypeInPlcProgramm(originalPartName, controllerTarget, T.BlockClass.Undefined, "CodeBlockData, UserTypeData");

            foreach (ICoreObject part in librarypartsInPLC)
            {
                S.IGeneralBlockSourceData centralBlockSourceData = part.TryGetAttributeSet<S.IGeneralBlockSourceData>();
                if (centralBlockSourceData != null)
                {
                    return centralBlockSourceData.Number;
                }

            }

            return -1;
        }


        /// <summary>
        /// Returns false when no block sits at the address, or when every block there is a copy of
        /// this same library part of the same type. Returns true as soon as one block is not
        /// derived from a library type, has a different part name, or has a different type object
        /// id.
        /// </summary>
        private static bool CheckIfNumberIsAlreadyUsed(ICoreObject blockParent, T.BlockClass dosType, int number, ICoreObject libraryPart, string typeGuid)
        {
            IBlockService blockService = blockParent.GetCommonService<IBlockService>();
            ICoreObject[] blocks = blockService.FindBlockByAddress(blockParent, dosType, number);
            if (blocks != null && blocks.Length != 0)
            {
                // The type GUID is upper-cased once before the loop, so its comparison with each
                // block's TypeObjectId ignores case.
                typeGuid = typeGuid.ToUpperInvariant();
                foreach (ICoreObject coreObject in blocks)
                {
                    ICoreObject dependsOnLibraryInProject = coreObject.GetLinkedObject(CoreLibraryType.IsDerivedFrom);

                    if (dependsOnLibraryInProject == null)
                        return true;

                    if (PLCLibraryUtilities.GetLibraryPartName(libraryPart) !=
                        PLCLibraryUtilities.GetLibraryPartName(coreObject))
                        return true;

                    ICoreObject dependsOn;
                    // Simple type dependes directly on UDT/DUT
                    if (T.BlockClass.UDT == dosType)
                    {
                        dependsOn = dependsOnLibraryInProject;
                    }
                    else // Block depends on proxy on block, and the proxy depends on FB/FC
                    {
                        dependsOn = dependsOnLibraryInProject.GetLinkedObject(CoreLibraryType.IsDerivedFrom);
                    }

                    ICoreTypeObjectAttributes typeObjectAttributes = dependsOn.GetAttributeSet<ICoreTypeObjectAttributes>();
                    if (typeGuid != typeObjectAttributes.TypeObjectId.ToString().ToUpperInvariant())
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Supplies the number range for a block class on this target, together with the matching
        /// number-to-type-GUID map from the library PLC family's info. The PLC info is fetched for
        /// every block class, including those that do not use it.
        /// </summary>
        private void GetAvailableNumbersForTarget(ICoreObject controllerTarget,
            T.BlockClass        dosType,
            out int             minNum,
            out int             maxNum,
            out IDictionary<int, Guid> plcFxNumHtTypeGuidHt)
        {

            Siemens.Welrator.PlcLanguages.LibraryService.PlcInfoContainer plcCont = m_LibraryContentService.LibraryVersionService.LCSResourceManager.GetPlcInfo(LCSDefines.GetLibraryPLCFamily(controllerTarget));

            // FB and FC take their minimum and maximum from the target's FB and FC ranges.
            if (dosType == T.BlockClass.FB)
            {
                IMDDService mddService = ((IPLCInfo)IecplUtilities.GetTargetInfo(controllerTarget)).MDD;
                minNum = mddService.EditAttributes.FBRange.MinValue;
                maxNum = mddService.EditAttributes.FBRange.MaxValue;
                plcFxNumHtTypeGuidHt = plcCont.FBNumHtTypeGuidHt;
            }
            else if (dosType == T.BlockClass.FC)
            {
                IMDDService mddService = ((IPLCInfo)IecplUtilities.GetTargetInfo(controllerTarget)).MDD;
                minNum = mddService.EditAttributes.FCRange.MinValue;
                maxNum = mddService.EditAttributes.FCRange.MaxValue;
                plcFxNumHtTypeGuidHt = plcCont.FCNumHtTypeGuidHt;
            }
            else if (dosType == T.BlockClass.UDT)
            {
                minNum = 1;
                maxNum = 65535;
                plcFxNumHtTypeGuidHt = plcCont.UDTNumHtTypeGuidHt;
            }
            else
            {
                // Any other class also gets 1 to 65535, but with a new, empty map.
                minNum = 1;
                maxNum = 65535;
                plcFxNumHtTypeGuidHt = new PEDictionary<int, Guid>();
            }
        }
    }
}
