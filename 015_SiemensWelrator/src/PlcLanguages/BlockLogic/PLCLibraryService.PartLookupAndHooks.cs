/*
 * Chooses one library element version for each requested library part type on a controller target,
 * writes the chosen versions into the target's library version storage, and returns each requested
 * part paired with its library object. SFB and SFC parts skip version selection and are resolved
 * by block number through the target's stored library version. The delete hooks share the
 * per-target dictionary m_ControllerTargetLibraryCodeBlockProjLibElementHtHt: OnDeleting records
 * each code block derived from a library code block, and OnDelete later reads that record to undo
 * the block's renumbering and remove its storage entry. So OnDeleting must see an object before
 * OnDelete can act on it. The reference-search helpers read the PLCArray XML of a library object,
 * cached per version in m_VersionGuidPLCArrayHt, to find reference nodes and to pick the template
 * that matches a compiler, parameter types and operations.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.ErrorHandling;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.CommonServices.CoreModel;
using Siemens.Automation.CommonServices.IO;
using Siemens.Automation.DomainObject.ObjectFrameLegacy;
using Siemens.Automation.Language.Model.AttributeControl;
using Siemens.Automation.Language.Terminology;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Named;
using Siemens.Automation.ObjectFrame.Tools;
using Siemens.Welrator.Lang.BlockLogic;
using Siemens.Welrator.Lang.Library.Aom;
using Siemens.Welrator.Lang.Library.Error;
using Siemens.Welrator.Lang.Library.Internationalization;
using Siemens.Welrator.Lang.Library.UITerminology;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.Model.TIEUICommon;
using Siemens.Welrator.Lang.NamedValueTypes;
using Siemens.Welrator.Lang.PlcLibrary.Aom;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.Errors.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.Hwcn.Itf;
using Siemens.Welrator.PlcLanguages.Base;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Welrator.PlcLanguages.SwTarget.Aom.Internal;
using Siemens.Welrator.PlcLanguages.Types.Internal.TypeSystem;
using Siemens.Welrator.Lang.Library.OverloadResolution;
using LcsDocument = Siemens.Welrator.Lang.Library.Aom.LcsDocument;
using SYPLCWRAPPERLib;
using Siemens.Automation.Management;
using Siemens.Welrator.Lang.Library.SystemLibrary;
using Siemens.Welrator.Lang.Library.SystemLibrary.Internal;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal sealed partial class PLCLibraryService : DlcBase, IPLCLibraryServicePrivate, IPLCLibraryServiceInternal, IPLCLibraryService, IPLCLibraryServiceInternalUpgrade, IBusinessLogicObjectFactory, IDeletingHook, ICoreHook, IDeleteHook
    {
        #region Private methods

        /// <summary>
        /// Reduces a version list to the single needed version. Each removed entry lowers
        /// versionGuidCount by one, and the caller uses that count only to detect whether a pass
        /// changed anything. If the needed version is absent from the list, the list ends up empty.
        /// </summary>
        private static void RemoveNotNeededVersions(List<Guid> versionGuidList, Guid neededVersionGuid, ref int versionGuidCount)
        {
            // Walks from the end so that removing an entry does not shift the entries still to be
            // visited.
            for (int i = versionGuidList.Count; i > 0; i--)
            {
                Guid currentVersionGuid = versionGuidList[i - 1];
                if (currentVersionGuid != neededVersionGuid)
                {
                    versionGuidList.Remove(currentVersionGuid);
                    versionGuidCount--;
                }
            }
        }

        /// <summary>
        /// Drops candidate versions of a type whose needed dependency version is no longer a
        /// candidate of that dependency type. For example, if version V1 of type T needs version D2
        /// of type D, but D's candidates are only D1 and D3, then V1 leaves T's list as long as T
        /// keeps another candidate. Dependency types that are already resolved (no longer keys)
        /// impose nothing. Each removal lowers versionGuidCount.
        /// </summary>
        private static void RemoveTypeWithInvalidDeriveFrom(IDictionary<Guid, List<Guid>> typeVersionGuidListHt, IDictionary<Guid, IDictionary<Guid, HashSet<Guid>>> versionGuidNeededTypeGuidVersionGuidsListHt, ref int versionGuidCount)
        {
            foreach (Guid typeGuid in typeVersionGuidListHt.Keys)
            {
                // Types listed in LcsResourceManager.DiscontinuedTypes keep all their candidate
                // versions.
                if (!LcsResourceManager.DiscontinuedTypes.Contains(typeGuid))
                {
                    List<Guid> versionGuidList = typeVersionGuidListHt[typeGuid];
                    for (int i = versionGuidList.Count; i > 0; i--)
                    {
                        Guid currentVersionGuid = versionGuidList[i - 1];

                        // Every candidate version must have a dependency entry in the second
                        // dictionary. The indexer throws for a missing key.
                        IDictionary<Guid, HashSet<Guid>> iddns = versionGuidNeededTypeGuidVersionGuidsListHt[currentVersionGuid];
                        foreach (Guid ddnTypeGuid in iddns.Keys)
                        {
                            List<Guid> ddnTypeGuidVersionGuidList;
                            if (typeVersionGuidListHt.TryGetValue(ddnTypeGuid, out ddnTypeGuidVersionGuidList))
                            {
                                // The first guid in the set's enumeration order stands for the
                                // required version, so the set must not be empty.
                                Guid neededDDNVersionGuid = versionGuidNeededTypeGuidVersionGuidsListHt[currentVersionGuid][ddnTypeGuid].ElementAt(0);
                                // The Count > 1 guard means this method never removes a type's
                                // last remaining candidate.
                                if (!ddnTypeGuidVersionGuidList.Contains(neededDDNVersionGuid) && (versionGuidList.Count > 1))
                                {
                                    versionGuidList.Remove(currentVersionGuid);
                                    versionGuidCount--;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks if any version is derived from another version specified by the given type guid.
        /// </summary>
        /// <param name="typeGuid">The type guid.</param>
        /// <param name="versionGuidList">The version guid list.</param>
        /// <param name="typeVersionGuidListHt">The type version guid list hash table.</param>
        private bool TypeHasDerivedTos(Guid typeGuid, List<Guid> versionGuidList, IDictionary<Guid, List<Guid>> typeVersionGuidListHt)
        {
            // Returns true as soon as any candidate version derives to an element of a different
            // type that is itself still an unresolved candidate type. Derive links to the same
            // type, and links to types not in the dictionary, are ignored.
            foreach (Guid versionGuid in versionGuidList)
            {
                List<InternalElementNode> deriveFromList;
                if (m_LibraryContentService.LibraryVersionService.VersionGuidDerivesToVersionTypeGuidHt.TryGetValue(new PlcLibElementVersionId(versionGuid), out deriveFromList))
                {
                    foreach (InternalElementNode deriveFrom in deriveFromList)
                    {
                        Guid deriveFromTypeGuid = deriveFrom.TypeGuid;
                        if (typeGuid != deriveFromTypeGuid)
                        {
                            // Only pending types matter, because their choice is still open and
                            // could conflict with forcing a version here.
                            if (typeVersionGuidListHt.ContainsKey(deriveFromTypeGuid))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
        #endregion Private methods

        #region IPLCLibraryService members

        /// <summary>
        /// Finds (quasi renumerates) the library element parts of a library with the part information and the given controllerAttributesName 
        /// plus adding version specific codeblocks and instructions from the library.
        /// </summary>
        public IList<IIdentifiedPlcLibraryElementPart> FindLibraryElementParts(IList<PlcLibraryPartInformation> partInformation, ICoreObject controllerTarget, Version projectVersion)
        {
            // The project version is passed on to the library search, so it is rejected up front.
            if (projectVersion == null)
            {
                throw new ArgumentNullException("projectVersion");
            }

            string pLCFamily = LCSDefines.GetLibraryPLCFamily(controllerTarget);

            LibraryVersionService lvs = m_LibraryContentService.LibraryVersionService;

            // Keyed by version guid despite its name. Each value maps a dependency type guid to
            // the version guids that this version needs of it.
            PEDictionary<Guid, IDictionary<Guid, HashSet<Guid>>> typeGuidVersionGuidDdnListHt = new PEDictionary<Guid, IDictionary<Guid, HashSet<Guid>>>();

            // Type guid to its candidate version guids. A type counts as resolved once it is
            // removed from this dictionary.
            PEDictionary<Guid, List<Guid>> typeVersionGuidListHt = new PEDictionary<Guid, List<Guid>>();
            // Type guid to the largest number of distinct requested parts that any single version
            // of that type provides.
            PEDictionary<Guid, int> typeGuidVersionGuidCountHt = new PEDictionary<Guid, int>();

            // Version guid to a map from part id to the library object that version offers for
            // that part.
            PEDictionary<Guid, IDictionary<string, ICoreObject>> versionGuidElementNameHt = new PEDictionary<Guid, IDictionary<string, ICoreObject>>();

            // SFB and SFC requests are set aside here and handled after the version resolution.
            List<PlcLibraryPartInformation> sfbsSfcsList = new List<PlcLibraryPartInformation>();

            foreach (PlcLibraryPartInformation info in partInformation)
            {
                //Sfbs and Sfcs will be found by Id, the searching on "Name" with a version related search can't be defined well in every case
                //-> Instructions can't be ensured to be found 
                //-> Errors can't be ensured to be thrown
                if (((BlockClass.Sfb == info.Type) || (BlockClass.Sfc == info.Type)))
                {
                    sfbsSfcsList.Add(info);
                }
                else
                {
                    // Every library object that may satisfy the part is returned, possibly from
                    // several versions of the same type.
                    IList<ICoreObject> allLibraryElementParts = m_LibraryContentService.FindAllLibraryElementParts(info, pLCFamily, controllerTarget, projectVersion);
                    foreach (ICoreObject libraryElementPart in allLibraryElementParts)
                    {
                        ICoreTypeObjectAttributes cot = libraryElementPart.GetAttributeSet<ICoreTypeObjectAttributes>();

                        // Dependencies are computed once per version, however many parts come from
                        // it.
                        if (!typeGuidVersionGuidDdnListHt.ContainsKey(cot.VersionId))
                        {
                            HashSet<Guid> versionGuidEllipsis = new HashSet<Guid> { };
                            PEDictionary<Guid, HashSet<Guid>> ddnTypeGuidAndVersionGuidHt = new PEDictionary<Guid, HashSet<Guid>> { };

                            lvs.DetermineElementsForUndertakeStorageInternal(pLCFamily, cot.TypeObjectId, cot.VersionId, versionGuidEllipsis, ddnTypeGuidAndVersionGuidHt);
                            // The type's own entry is removed so that a version never counts as
                            // depending on its own type.
                            ddnTypeGuidAndVersionGuidHt.Remove(cot.TypeObjectId);
                            typeGuidVersionGuidDdnListHt.Add(cot.VersionId, ddnTypeGuidAndVersionGuidHt);
                        }

                        List<Guid> versionGuidList;
                        if (!typeVersionGuidListHt.TryGetValue(cot.TypeObjectId, out versionGuidList))
                        {
                            versionGuidList = new List<Guid> { };
                            typeVersionGuidListHt.Add(cot.TypeObjectId, versionGuidList);
                        }
                        // Keeps each version at most once in its type's candidate list.
                        if (!versionGuidList.Contains(cot.VersionId))
                        {
                            versionGuidList.Add(cot.VersionId);
                        }

                        IDictionary<string, ICoreObject> elementNameHt;
                        if (!versionGuidElementNameHt.TryGetValue(cot.VersionId, out elementNameHt))
                        {
                            elementNameHt = new PEDictionary<string, ICoreObject> { };
                            versionGuidElementNameHt.Add(cot.VersionId, elementNameHt);
                        }
                        // The same id key is later turned back into part information for the
                        // result.
                        string elementName = GenerateIdForPartInformation(info);
                        ICoreObject foundLibraryElementPart;
                        if (elementNameHt.TryGetValue(elementName, out foundLibraryElementPart))
                        {
                            // Two different objects for one id within one version means the lookup
                            // is ambiguous, so it fails hard instead of picking one.
                            if (foundLibraryElementPart != libraryElementPart)
                            {
                                throw new BlockLogicException("StoredPart and part differ for same ID '" + elementName + "' !");
                            }
                        }
                        else
                        {
                            elementNameHt.Add(elementName, libraryElementPart);

                            // Tracks a running maximum. For example, if parts A and B are
                            // requested and version V1 yields both while V2 yields only A, then
                            // V1's map grows to 2 and the type's count becomes 2.
                            if (!typeGuidVersionGuidCountHt.ContainsKey(cot.TypeObjectId))
                            {
                                typeGuidVersionGuidCountHt.Add(cot.TypeObjectId, 1);
                            }
                            else
                            {
                                if (elementNameHt.Count > typeGuidVersionGuidCountHt[cot.TypeObjectId])
                                {
                                    typeGuidVersionGuidCountHt[cot.TypeObjectId] = elementNameHt.Count;
                                }
                            }
                        }

                    }
                }
            }

            // First pruning: for a type with several candidates, keep only the versions that cover
            // the most requested parts. In the A/B example, V2 (count 1 < 2) is dropped together
            // with its part map.
            for (int i = typeVersionGuidListHt.Count; i > 0; i--)
            {
                Guid currentTypeGuid = typeVersionGuidListHt.ElementAt(i - 1).Key;
                if (typeVersionGuidListHt[currentTypeGuid].Count > 1)
                {
                    for (int j = typeVersionGuidListHt[currentTypeGuid].Count; j > 0; j--)
                    {
                        Guid currentVersionGuid = typeVersionGuidListHt[currentTypeGuid].ElementAt(j - 1);
                        if (versionGuidElementNameHt[currentVersionGuid].Count < typeGuidVersionGuidCountHt[currentTypeGuid])
                        {
                            versionGuidElementNameHt.Remove(currentVersionGuid);
                            typeVersionGuidListHt[currentTypeGuid].Remove(currentVersionGuid);
                        }
                    }
                    // The counter is required by the signature but is not needed in this pruning
                    // step, so a throwaway value is passed.
                    int dummy = Int32.MaxValue;
                    RemoveTypeWithInvalidDeriveFrom(typeVersionGuidListHt, typeGuidVersionGuidDdnListHt, ref dummy);
                }
            }

            // These flags are passed by reference to every StoreElement call, so state set while
            // storing one element carries over to the following ones.
            bool isFcOrFbUndertakeStorageAllowed = false;
            bool isTypeUndertakeStorageAllowed = false;
            bool isInterfaceUndertakeStorageAllowed = false;

            // The three XML documents are loaded once and shared by all storage and task-card
            // lookups below.
            XmlDocument elementTaskCardSettingsDocument = LibraryVersionService.InitializeElementTaskCardSettings();
            XmlDocument initialTaskCardSettingsNode = LibraryVersionService.GetInitialLibraryTaskCardSettingsNode();
            XmlDocument xmlPLCLibraryElementvVersionStorage = LibraryVersionService.InitializeLibraryElementVersionStorage();
            List<Guid> versionGuidListToUpgrade = new List<Guid>();
            // The loop may stop only when every type found in the first phase has exactly one
            // chosen version.
            int matchingElementNameHtCount = typeVersionGuidListHt.Count;
            // Acts as a change counter: it starts at the maximum and only decreases, so comparing
            // it before and after a pass shows whether the pass resolved or pruned anything.
            int versionGuidCount = Int32.MaxValue;

            // Each pass resolves every type that has exactly one candidate left. If nothing
            // changed, it forces one type down to a single version so that the next pass can make
            // progress.
            do
            {
                int initialVersionGuidCount = versionGuidCount;
                for (int i = typeVersionGuidListHt.Count; i > 0; i--)
                {
                    Guid currentTypeGuid = typeVersionGuidListHt.ElementAt(i - 1).Key;
                    // Only unambiguous types are resolved here. Types with several candidates wait
                    // for dependency pruning or the fallbacks below.
                    if (typeVersionGuidListHt[currentTypeGuid].Count == 1)
                    {
                        Guid downtakenVersionGuid = typeVersionGuidListHt[currentTypeGuid][0];

                        // Use a map to store the type guid ---> version guid

                        PEDictionary<Guid, Guid> m_mapTypeGuidVersion = new PEDictionary<Guid, Guid>() { { currentTypeGuid, downtakenVersionGuid } };

                        // Expands the chosen version to all elements it needs, each of which is
                        // stored into the target's version storage.
                        var resultMap = lvs.DetermineElementsForUndertakeStorage(pLCFamily, m_mapTypeGuidVersion);
                        foreach (Guid versionTypeGuid in resultMap.Keys)
                        {
                            // A dependency type with an empty version set is skipped, because
                            // there is no version to store.
                            if (resultMap[versionTypeGuid].Count > 0)
                            {
                                Guid versionGuid = resultMap[versionTypeGuid].ElementAt(0);
                                lvs.StoreElement(controllerTarget, versionTypeGuid, versionGuid, initialTaskCardSettingsNode, xmlPLCLibraryElementvVersionStorage, elementTaskCardSettingsDocument, ref isFcOrFbUndertakeStorageAllowed, ref isTypeUndertakeStorageAllowed, ref isInterfaceUndertakeStorageAllowed, true, false, pLCFamily);
                            }
                        }
                        // Records the chosen version, which also counts toward the loop's exit
                        // condition.
                        if (!versionGuidListToUpgrade.Contains(downtakenVersionGuid))
                        {
                            versionGuidListToUpgrade.Add(downtakenVersionGuid);
                        }
                       

                        // Runs before the type is removed, so the newly fixed choice is still
                        // visible when other types' candidates are checked.
                        RemoveTypeWithInvalidDeriveFrom(typeVersionGuidListHt, typeGuidVersionGuidDdnListHt, ref versionGuidCount);

                        typeVersionGuidListHt.Remove(currentTypeGuid);
                        versionGuidCount--;

                        // The chosen version's dependencies are pushed down: a pending dependency
                        // type whose candidates include the needed version is cut to that version,
                        // so the next pass resolves it.
                        foreach (Guid ddnTypeGuid in typeGuidVersionGuidDdnListHt[downtakenVersionGuid].Keys)
                        {
                            List<Guid> ddnTypeGuidVersionGuidList;
                            if (typeVersionGuidListHt.TryGetValue(ddnTypeGuid, out ddnTypeGuidVersionGuidList))
                            {
                                Guid neededDDNVersionGuid = typeGuidVersionGuidDdnListHt[downtakenVersionGuid][ddnTypeGuid].ElementAt(0);
                                if (ddnTypeGuidVersionGuidList.Contains(neededDDNVersionGuid))
                                {
                                    RemoveNotNeededVersions(ddnTypeGuidVersionGuidList, neededDDNVersionGuid, ref versionGuidCount);
                                }

                            }
                        }
                    }
                }
                // No type was resolved or pruned in this pass, so a version is forced for one
                // pending type.
                if (initialVersionGuidCount == versionGuidCount)
                {
                    foreach (Guid ddnTypeGuid in typeVersionGuidListHt.Keys)
                    {
                        // First fallback: prefer the version already recorded for this type in the
                        // target's library task-card settings.
                        string ddnLibVersion = lvs.GetLibVersionInternal(ddnTypeGuid, controllerTarget, initialTaskCardSettingsNode);
                        if (ddnLibVersion != null)
                        {
                            string ddnElementVersionGuidString = lvs.GetVisualizationElementVersionGuidByTypeGuidInternal(controllerTarget, ddnTypeGuid, ddnLibVersion, initialTaskCardSettingsNode, elementTaskCardSettingsDocument);

                            if (ddnElementVersionGuidString != null)
                            {
                                Guid ddnElementVersionGuid = new Guid(ddnElementVersionGuidString);
                                List<Guid> ddnTypeGuidVersionGuidList = typeVersionGuidListHt[ddnTypeGuid];
                                if (ddnTypeGuidVersionGuidList.Contains(ddnElementVersionGuid))
                                {
                                    // A type that still derives to another pending type is left
                                    // open, so a dependency choice can decide it later.
                                    if (!TypeHasDerivedTos(ddnTypeGuid, ddnTypeGuidVersionGuidList, typeVersionGuidListHt))
                                    {
                                        RemoveNotNeededVersions(ddnTypeGuidVersionGuidList, ddnElementVersionGuid, ref versionGuidCount);
                                        // Only one type is forced per pass, so the regular
                                        // resolution runs again before any further fallback.
                                        break;
                                    }
                                }

                            }
                        }
                    }

                    // Second fallback, used only when no stored version could be applied: take the
                    // latest version among the candidates.
                    if (initialVersionGuidCount == versionGuidCount)
                    {
                        foreach (Guid ddnTypeGuid in typeVersionGuidListHt.Keys)
                        {
                            List<Guid> ddnTypeGuidVersionGuidList = typeVersionGuidListHt[ddnTypeGuid];

                            Guid ddnTypeLatestVersion = lvs.GetLatestVersionGuid(pLCFamily, ddnTypeGuid, ddnTypeGuidVersionGuidList);
                            if (ddnTypeLatestVersion != Guid.Empty)
                            {
                                if (ddnTypeGuidVersionGuidList.Contains(ddnTypeLatestVersion))
                                {
                                    if (!TypeHasDerivedTos(ddnTypeGuid, ddnTypeGuidVersionGuidList, typeVersionGuidListHt))
                                    {
                                        RemoveNotNeededVersions(ddnTypeGuidVersionGuidList, ddnTypeLatestVersion, ref versionGuidCount);
                                        // As above, one forced type per pass.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            } while (matchingElementNameHtCount != versionGuidListToUpgrade.Count);

            List<IIdentifiedPlcLibraryElementPart> identifiedPlcLibraryElementParts = new List<IIdentifiedPlcLibraryElementPart>();

            foreach (Guid currentVersionGuid in versionGuidListToUpgrade)
            {
                IDictionary<string, ICoreObject> foundVersionsByName;
                // Each resolved version must still have its part map. A version whose map was
                // dropped during pruning triggers this exception.
                if (!versionGuidElementNameHt.TryGetValue(currentVersionGuid, out foundVersionsByName))
                {
                    throw new BlockLogicException("No entry found in dictionary for version guid '" + currentVersionGuid + "' !");
                }
                foreach (string key in foundVersionsByName.Keys)
                {
                    // One result entry is created for each requested part id the chosen version
                    // provides, rebuilt from its key.
                    identifiedPlcLibraryElementParts.Add(new IdentifiedPlcLibraryElementPart(GeneratePartInformationForId(key), foundVersionsByName[key]));
                }
            }

            // Block number to type guid maps for this controller, one for SFBs and one for SFCs.
            IDictionary<int, Guid> sfbNumTypeGuidHt = lvs.LCSResourceManager.SfbNumHtTypeGuidHt(controllerTarget);
            IDictionary<int, Guid> sfcNumTypeGuidHt = lvs.LCSResourceManager.SfcNumHtTypeGuidHt(controllerTarget);

            for (int i = sfbsSfcsList.Count; i > 0; i--)
            {
                PlcLibraryPartInformation sfxPLI = sfbsSfcsList.ElementAt(i - 1);
                // The request's block class selects the matching number map.
                IDictionary<int, Guid> tHt = ((BlockClass.Sfb == sfxPLI.Type) ? sfbNumTypeGuidHt : sfcNumTypeGuidHt);
                Guid foundTypeGuid;
                // Requests whose number, stored library version, version guid or library object
                // cannot be found are skipped and get no result entry.
                if (tHt.TryGetValue(sfxPLI.Number, out foundTypeGuid))
                {
                    string versionString = lvs.GetLibVersionInternal(foundTypeGuid, controllerTarget, initialTaskCardSettingsNode);
                    if (versionString != null)
                    {
                        var embeddedVersionGuid = lvs.GetVisualizationElementVersionGuidByTypeGuidInternal(controllerTarget, foundTypeGuid, versionString, initialTaskCardSettingsNode, elementTaskCardSettingsDocument);
                        if (embeddedVersionGuid != null)
                        {
                            ICoreObject proxyOrInstructionOrCodeBlock = m_LibraryContentService.FindTypeByVersionGuid(new Guid(embeddedVersionGuid), controllerTarget);
                            if (proxyOrInstructionOrCodeBlock != null)
                            {
                                // The found object is narrowed to the block that matches the
                                // requested family, block class and number. A null result means no
                                // match, and the request is skipped.
                                ICoreObject instructionOrCodeBlock = GetSfxFromInstruction(proxyOrInstructionOrCodeBlock, pLCFamily, sfxPLI.Type, sfxPLI.Number);
                                if (instructionOrCodeBlock != null)
                                {
                                    identifiedPlcLibraryElementParts.Add(new IdentifiedPlcLibraryElementPart(sfxPLI, instructionOrCodeBlock));
                                }
                            }
                        }
                    }
                }
            }
            return identifiedPlcLibraryElementParts;
        }

        #endregion

        #region Debug and Trace

        /// <summary>
        /// The Conditional attribute removes every call to this method from builds without DEBUG,
        /// and even in DEBUG builds the body does nothing.
        /// </summary>
        [Conditional("DEBUG")]
        [ExcludeFromCodeCoverage]
        private static void Trace(String format, params Object[] args)
        {
        }

        #endregion

        #region IBusinessLogicObjectFactory Members

        /// <summary>
        /// Always returns null, so this factory produces no business logic object for any core
        /// object.
        /// </summary>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            return null;
        }

        #endregion

        #region IDeletingHook Members

        /// <summary>
        /// Pre-delete step. For a code block derived from a library code block, it records the
        /// block and that library code block for its controller target, so that OnDelete can clean
        /// up after the block is gone.
        /// </summary>
        void IDeletingHook.OnDeleting(ICoreObject objectToDelete, IDeleteContext deleteContext)
        {
            // Blocks removed during code block renumbering are not tracked.
            if (GlobalContext.CurrentContext == GlobalContext.ContextType.RenumberCodeBlocks)
            {
                return;
            }

            // Only treat code blocks
            if (!objectToDelete.IsTypeOf(CodeBlockData.FullName))
            {
                return;
            }

            // Only cb which can have a project library element
            ICoreObject oControllerTarget = objectToDelete.GetTarget();
            // A block without a controller target cannot own a library element, so there is
            // nothing to record.
            if (oControllerTarget == null)
            {
                return;
            }

            // When the whole target is being deleted, its storage goes with it, so no per-block
            // cleanup is needed.
            if (deleteContext.IsDeleteObject(oControllerTarget))
            {
                //Should be deleted anyway 
                return;
            }

            if (!m_LibraryContentService.LibraryVersionService.VersionStorageIsAllowed(oControllerTarget))
            {
                return;
            }

            // Follows IsDerivedFrom twice, from the code block to its instruction and from the
            // instruction to the library code block. A missing link at either step means the block
            // is not recorded.
            ICoreObject instruction = objectToDelete.GetLinkedObject(CoreLibraryType.IsDerivedFrom);
            ICoreObject libraryCodeBlock = ((instruction != null) ? instruction.GetLinkedObject(CoreLibraryType.IsDerivedFrom) : null);

            if (libraryCodeBlock != null)
            {
                PEDictionary<ICoreObject, ICoreObject> proxyInstructionHt;
                // The per-target map is created on first use and removed again by OnDelete once it
                // is empty.
                if (!m_ControllerTargetLibraryCodeBlockProjLibElementHtHt.TryGetValue(oControllerTarget, out proxyInstructionHt))
                {
                    proxyInstructionHt = new PEDictionary<ICoreObject, ICoreObject>();
                    m_ControllerTargetLibraryCodeBlockProjLibElementHtHt.Add(oControllerTarget, proxyInstructionHt);
                }
                proxyInstructionHt.Add(objectToDelete, libraryCodeBlock);
            }
        }
        #endregion IDeletingHook Members

        #region IDeleteHook Members

        void IDeleteHook.OnDelete(ICoreObject deletedObject, IDeleteContext deleteContext)
        {
            // Quick exit for the common case where OnDeleting recorded nothing.
            if (m_ControllerTargetLibraryCodeBlockProjLibElementHtHt.Count == 0)
            {
                return;
            }

            if (!deletedObject.IsTypeOf(CodeBlockData.FullName))
            {
                return;
            }

            // The keys are copied to an array because entries of the outer dictionary may be
            // removed inside the loop.
            ICoreObject[] controllerTargetProxyInstructionKeys = new ICoreObject[m_ControllerTargetLibraryCodeBlockProjLibElementHtHt.Count];
            m_ControllerTargetLibraryCodeBlockProjLibElementHtHt.Keys.CopyTo(controllerTargetProxyInstructionKeys, 0);
            for (int i = m_ControllerTargetLibraryCodeBlockProjLibElementHtHt.Count; i > 0; i--)
            {
                ICoreObject controllerTargetProxyInstructionKey = ((ICoreObject)(controllerTargetProxyInstructionKeys.GetValue(i - 1)));
                ICoreObject proxyInstruction;
                // Only blocks recorded by OnDeleting are processed. A record exists only if
                // OnDeleting accepted the block.
                if (m_ControllerTargetLibraryCodeBlockProjLibElementHtHt[controllerTargetProxyInstructionKey].TryGetValue(deletedObject, out proxyInstruction))
                {

                    // Storage cleanup is skipped when the target itself is going away, but the
                    // record below is still removed.
                    if (!controllerTargetProxyInstructionKey.IsDeleting && !controllerTargetProxyInstructionKey.IsDeleted)
                    {
                        ICoreTypeObjectAttributes cot = proxyInstruction.GetAttributeSet<ICoreTypeObjectAttributes>();
                        // The storage entry for the block is found by target, then by the library
                        // code block's version guid string, then by part name. A missing level
                        // means there is nothing to undo.
                        XmlElement libraryPartRoot = GetLibraryPartRoot(controllerTargetProxyInstructionKey, cot.VersionId.ToString());
                        if (libraryPartRoot != null)
                        {
                            string libraryPartName = PLCLibraryUtilities.GetLibraryPartName(deletedObject);
                            XmlElement libraryPartNode = GetLibraryPartNode(libraryPartRoot, libraryPartName);
                            if (libraryPartNode != null)
                            {
                                // Both numbers are stored as attribute text and must parse as
                                // values from 0 to 65535. Anything else makes Parse throw.
                                UInt16 originalNumber = UInt16.Parse(libraryPartNode.GetAttribute("OriginalNumber"));
                                UInt16 actualNumber = UInt16.Parse(libraryPartNode.GetAttribute("ActualNumber"));
                                string blockType = libraryPartNode.GetAttribute("BlockType");
                                BlockClass blockClass;
                                // Only FB and FC entries can be renumbered. Any other stored block
                                // type counts as corrupt storage.
                                switch (blockType)
                                {
                                    case "FB":
                                        blockClass = BlockClass.Fb;
                                        break;
                                    case "FC":
                                        blockClass = BlockClass.Fc;
                                        break;
                                    default:
                                        {
                                            throw new BlockLogicException("Blocktype:" + blockType + " in renumeration storage  for Partname:" + libraryPartName + " is invalid!");
                                        }
                                }

                                IDictionary<ICoreObject, IDictionary<TypeClass, List<UInt16>>> removedAssignedNumbersHt = new PEDictionary<ICoreObject, IDictionary<TypeClass, List<UInt16>>>();
                                // Reverses the number change made when the part was copied, going
                                // from the actual number back to the original number. The
                                // dictionary it fills is a fresh one that is not used afterwards.
                                RenumerationPatchOfAlreadyCopiedParts(proxyInstruction, blockClass, actualNumber, originalNumber, controllerTargetProxyInstructionKey, false, removedAssignedNumbersHt);
                                // Removes the storage node after the renumbering patch has used
                                // its data.
                                DeleteLibraryPartNode(controllerTargetProxyInstructionKey, cot.VersionId.ToString(), libraryPartName);
                            }
                        }
                    }
                    // The record is always removed once handled, and the target entry goes when it
                    // becomes empty, so the early exit at the top applies again.
                    m_ControllerTargetLibraryCodeBlockProjLibElementHtHt[controllerTargetProxyInstructionKey].Remove(deletedObject);
                    if (m_ControllerTargetLibraryCodeBlockProjLibElementHtHt[controllerTargetProxyInstructionKey].Count == 0)
                    {
                        m_ControllerTargetLibraryCodeBlockProjLibElementHtHt.Remove(controllerTargetProxyInstructionKey);
                    }
                }
            }
        }

        #endregion IDeleteHook Members

        #region Reference search

        /// <summary>
        /// Loads the PLCArray XML of the interface data and caches it per version. A null or empty
        /// blob returns null and is not cached, so the blob is read again on the next call.
        /// </summary>
        private XmlDocument GetXmlFromPLCArray(IGenericInterfaceData genInterfaceData)
        {
            if (genInterfaceData == null)
            {
                throw new ArgumentNullException("genInterfaceData");
            }

            XmlDocument plcArrayDoc;

            if (!m_VersionGuidPLCArrayHt.TryGetValue(genInterfaceData.Version, out plcArrayDoc))
            {
                CoreXmlBlob xmlBlob = genInterfaceData.PLCArray;
                if (xmlBlob != null && xmlBlob.Length > 0)
                {
                    plcArrayDoc = xmlBlob.LoadAsXmlDocument();
                    m_VersionGuidPLCArrayHt.Add(genInterfaceData.Version, plcArrayDoc);
                }
            }
            return plcArrayDoc;
        }

        /// <summary>
        /// Returns the PLCArray child for the target's PLC family, or null if there is no such
        /// entry or it has no children. Each child must carry a Name attribute.
        /// </summary>
        private XmlNode GetTargetNode(IGenericInterfaceData genIf, ICoreObject controllerTarget)
        {
            XmlDocument plcArrayDoc = GetXmlFromPLCArray(genIf);
            if (plcArrayDoc == null)
            {
                return null;
            }
            string family = LCSDefines.GetLibraryPLCFamily(controllerTarget);
            // Takes the first child node whose comma or space separated Name list holds the family.
            foreach (XmlNode node in plcArrayDoc.FirstChild.ChildNodes)
            {//Short cut to test if a ContainedCompiler exist
                if (Siemens.Welrator.Lang.PlcLibrary.DAC.PlcLibMetaUtilities.PlcScopeNames(node.Attributes["Name"].Value).Contains(family))
                {
                    // The search stops at the first matching entry, even if it is empty and a
                    // later entry would also match.
                    return (node.HasChildNodes) ? node : null;
                }
            }

            return null;
        }

        /// <summary>
        /// Enumerates the reference nodes of the given library code block or proxy, which represent all
        /// library internal references of it.
        /// </summary>
        /// <param name="instructionOrProxy">Only the library code block or proxy is allowed</param>
        /// <param name="plc">the plc family for (cpu1x1,cpu1x3)</param>
        /// <returns>
        /// Enumeration of all xml nodes of the references
        /// </returns>
        private IEnumerable<XmlNode> EnumerateReferenceNodes(ICoreObject instructionOrProxy, string plc)
        {
            // Lazy iterator: the XML is loaded only when enumeration starts, and a missing
            // PLCArray yields an empty sequence.
            IGenericInterfaceData genInterfaceData = instructionOrProxy.GetAttributeSet<IGenericInterfaceData>();
            XmlDocument plcArrayDoc = GetXmlFromPLCArray(genInterfaceData);
            if (plcArrayDoc == null)
            {
                yield break;
            }

            XmlNode currentRoot = plcArrayDoc.FirstChild;

            foreach (XmlNode tmp in currentRoot.ChildNodes)
            {//Short cut to test if a ContainedCompiler exist
                if (tmp.HasChildNodes)
                {
                    // A null plc accepts every family, so the reference nodes of all families are
                    // yielded in document order.
                    if ((plc == null) || (Siemens.Welrator.Lang.PlcLibrary.DAC.PlcLibMetaUtilities.PlcScopeNames(tmp.Attributes["Name"].Value).Contains(plc)))
                    {
                        foreach (XmlNode node in tmp.ChildNodes)
                        {
                            yield return node;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first reference node whose Code attribute equals the name, ignoring case, or
        /// null if none does. Every enumerated node must have a Code attribute.
        /// </summary>
        private XmlNode GetReferenceNodeByName(ICoreObject instructionOrProxy, string name, string plc)
        {
            foreach (XmlNode node in EnumerateReferenceNodes(instructionOrProxy, plc))
            {
                XmlAttribute codeAttr = node.Attributes["Code"];
                if (String.Equals(codeAttr.Value, name, StringComparison.OrdinalIgnoreCase))
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Picks the node of the target's family that fits the requested compiler, parameter types
        /// and operations. ParamName and ParamType are parallel lists, as are OperationName and
        /// OperationType. A null name list switches off the matching selector checks. Returns null
        /// when no family entry, compiler or node matches.
        /// </summary>
        private XmlNode GetReferenceNodeInternal(IGenericInterfaceData genIf, IList<string> ParamName, IList<ISplSwType> ParamType, IList<string> OperationName, IList<string> OperationType, string TypeOfCompiler, ICoreObject ControllerTarget)
        {

            XmlNode targetNode = GetTargetNode(genIf, ControllerTarget);
            if (targetNode == null)
            {
                return null;
            }

            // TypeOfCompiler may be replaced here by its private compiler name. The returned value
            // is the private-name lookup, which is used below in the IECPL check.
            string ContainedCompiler = GetCompiler(ref TypeOfCompiler, targetNode);

            if (TypeOfCompiler == null)
            {
                // Compiler Not defined this FC/FB cant be compiled 
                return null;
            }

            ITargetInfoContainer tic = IecplUtilities.GetTargetInfo(ControllerTarget);

            foreach (XmlNode node in targetNode.ChildNodes)
            {
                // A node with children is a template whose children are selectors. A node without
                // children is a plain reference.
                if (node.HasChildNodes) // template
                {
                    XmlNodeList selectorList = node.ChildNodes;

                    switch (IsRightPrivateCompiler(selectorList, TypeOfCompiler))
                    {
                        // The compiler alone decides the match, so no selector is checked.
                        case IsRightPrivateCompilerState.TRUE_NO_OTHER_TEMPLATES:
                            return node;

                        // Every TypeSelector and OperationSelector must match. Selectors with
                        // other names are ignored.
                        case IsRightPrivateCompilerState.TRUE:
                            // Need to find out the correct template 
                            bool looksRight = true;

                            foreach (XmlNode check in selectorList)
                            {
                                // Differ between different XmlNodes 
                                switch (check.Name)
                                {
                                    case "TypeSelector":
                                        if (ParamName != null && ParamType != null)
                                        {
                                            // is looking for Datatype
                                            XmlAttribute ParameterName = check.Attributes["Name"];
                                            if (ParameterName == null)
                                            {
                                                throw new BlockLogicException("Error getting Name of TypeSelector child!");
                                            }

                                            // For example, with ParamName ["IN","OUT"] and
                                            // ParamType [Int, Real], a selector named OUT gives
                                            // index 1, and Real's type class must be among the
                                            // selector's supported operands.
                                            int ParameterIndex = ParamName.IndexOf(ParameterName.Value);
                                            if (ParameterIndex == -1)
                                            {
                                                looksRight = false;
                                                // This break leaves only the inner switch. The
                                                // looksRight check after the switch then ends the
                                                // selector loop.
                                                break;
                                            }
                                            TypeClass TClass = ParamType[ParameterIndex].TypeClass;

                                            IEnumerable<ISplSwType> supportedOperands = EnumerateSupportedOperands(check, tic);
                                            // The template is rejected when none of its supported
                                            // operand types has the parameter's type class.
                                            if (supportedOperands.All(MyType => MyType.TypeClass != TClass))
                                            {
                                                looksRight = false;
                                                break;
                                            }
                                        }
                                        break;

                                    case "OperationSelector":
                                        if (OperationName != null)
                                        {
                                            // is looking for Operation
                                            XmlAttribute ParameterName = check.Attributes["Name"];
                                            if (ParameterName == null)
                                            {
                                                throw new BlockLogicException("Error getting Name of OperandSelector child!");
                                            }

                                            int OperationIndex = OperationName.IndexOf(ParameterName.Value);
                                            if (OperationIndex == -1)
                                            {
                                                looksRight = false;
                                                break;
                                            }

                                            XmlAttribute EnumValue = check.Attributes["Value"];
                                            if (EnumValue == null)
                                            {
                                                throw new BlockLogicException("Error getting Value of OperandSelector child!");
                                            }

                                            // The Value attribute is a space-separated list of
                                            // allowed operation types, and the operation type at
                                            // the same index as the name must be one of them.
                                            IList<string> EnumOperations = EnumValue.Value.Split(' ');
                                            if (!EnumOperations.Contains(OperationType[OperationIndex]))
                                            {
                                                looksRight = false;
                                                break;
                                            }
                                        }
                                        break;

                                }   // End of switch statement

                                if (!looksRight)
                                {
                                    break;
                                }

                            }   // End of foreach

                            if (looksRight)
                            {
                                return node;
                            }
                            else
                            {
                                continue;
                            }

                        default:
                            continue;
                    }
                }
                else if (TypeOfCompiler == "Siemens.Welrator.IECPL" || ContainedCompiler == "Siemens.Welrator.IECPL")
                {
                    // non-templated "node"
                    return node;
                }
            }

            // Reached when neither a template nor a plain node matched the requested compiler.
            return null;
        }

        /// <summary>
        /// Returns the private compiler name mapped to typeOfCompiler, or null if there is no
        /// mapping. When typeOfCompiler is not in the space-separated ContainedCompiler list, it is
        /// also overwritten with that private name, which may be null. For example, with the list
        /// "A B" and a requested C that maps to P, the caller continues with P.
        /// </summary>
        private string GetCompiler(ref string typeOfCompiler, XmlNode node)
        {
            // When the node has no ContainedCompiler attribute, the compiler list comes from the
            // fallback retriever.
            string containedCompiler = node.Attributes["ContainedCompiler"]?.Value ?? TemporaryFallBackRetrieverUntilAllProjectsPerformedARemoveAllLibraryElementsGetCompiler(node);
            string[] containedCompilerList = containedCompiler.Split(' ');

            string PrivateCompilerName;
            m_LibraryContentService.LibraryVersionService.LCSResourceManager.PrivateCompilerDict.TryGetValue(typeOfCompiler, out PrivateCompilerName);
            // A compiler named in the list is kept unchanged. Only a compiler missing from the
            // list is replaced.
            if (!containedCompilerList.Contains(typeOfCompiler))
            {
                typeOfCompiler = PrivateCompilerName;
            }
            return PrivateCompilerName;
        }
        #endregion Reference search
    }
}
