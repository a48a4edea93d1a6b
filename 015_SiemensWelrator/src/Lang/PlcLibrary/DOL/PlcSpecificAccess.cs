/*
 * Answers questions about the PLC library for one controller: which version of a library element
 * is current, valid or supported, which of several candidate block parts to pick, and which
 * library number an organization block maps to. Version reads and writes go through the
 * LibraryVersionService against the PLC's controller target. Static library metadata comes from
 * that service's LcsResourceManager tables, keyed by version guid, type guid or PLC family. The
 * GetCurrentVersionId overloads chain from version id to type id to type info. Many lookups report
 * a miss as PlcLibElementVersionId.Empty, null or -1 rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.SwTarget;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Automation.DomainModel;
using OBInterfaceType = Siemens.Welrator.PlcLanguages.BlockLogic.OBInterfaceType;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
    /// <summary>
    /// Several members are explicit interface implementations, so callers can reach them only
    /// through IPlcLibPlcSpecificAccess or IPlcLibVersionManagement.
    /// </summary>
    internal sealed class PlcSpecificAccess : IPlcLibPlcSpecificAccess,
        IPlcLibVersionManagement
    {
        #region Life cycle

        /// <summary>
        /// Every property below reads through these two objects on each access, so PLC, MDD and
        /// library content are never cached in this class.
        /// </summary>
        public PlcSpecificAccess(IPlcLibServiceProvider serviceProvider, LibraryVersionService libraryVersionService)
        {
            m_ServiceProvider = serviceProvider;
            m_LibraryVersionService = libraryVersionService;
        }

        #endregion

        #region Properties

        public IPlcLibServiceProvider ServiceProvider { get { return m_ServiceProvider; } }

        private IPLCInfo PLC { get { return ServiceProvider.PLC; } }

        private IMDDService MDD { get { return ServiceProvider.MDD; } }

        /// <summary>
        /// The controller target is the object that every version store and lookup in this class is
        /// keyed on.
        /// </summary>
        private ICoreObject ControllerTarget { get { return PLC.ControllerTarget; } }

        /// <summary>
        /// The family key that selects PLC-specific entries in the library tables and type info
        /// lookups.
        /// </summary>
        private String LibraryPLCFamily { get { return m_ServiceProvider.LibraryPLCFamily; } }

        private IPlcLibMetaInternal Meta { get { return m_ServiceProvider.Meta; } }

        private LibraryVersionService LibraryVersionService { get { return m_LibraryVersionService; } }

        private LcsResourceManager LibraryContent { get { return LibraryVersionService.LCSResourceManager; } }

        #endregion

        /// <summary>
        /// Check is the version of the instruction in the library
        /// </summary>
        ValidationResult IPlcLibVersionManagement.IsValid(PlcLibElementVersionId versionId, String partName)
        {
            // An invalid version id is not checked at all and counts as success.
            if (!versionId.IsValid)
            {
                return ValidationResult.Success;
            }

            // A version guid unknown to the library content cannot be validated.
            InternalElementNode node = LibraryContent.VersionGuidCommonLibInfoInternalElementNodeHt.TryGetValue(versionId);
            if (node == null)
            {
                return ValidationResult.NodeNotFound;
            }
            var typeId = new PlcLibElementTypeId(node.TypeGuid);

            var controllerTarget = PLC.ControllerTarget;
            // When nothing has been stored for this type on the controller target, the result only
            // depends on whether the library can offer a current version for it.
            var storedVersion = LibraryVersionService.GetStoredElementVersionNode(controllerTarget, typeId.ToString(), null, null);

            if (storedVersion == null)
            {
                if (!GetCurrentVersionId(versionId).IsValid)
                {
                    return ValidationResult.NodeNotFound;
                }
                return ValidationResult.Success;
            }

            // With a stored version, the library service compares the requested version and part
            // against it, and the outcome is translated to a ValidationResult.
            IPLCLibraryServiceInternal service = ServiceProvider.LibService;
            LVSDefines.VersionCheckResult result = service.CheckElementVersion(controllerTarget, typeId, versionId, partName);
            return MapVersionCheckResult(result);
        }

        /// <summary>
        /// Maps each of the four known version check results one to one; any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static ValidationResult MapVersionCheckResult(LVSDefines.VersionCheckResult result)
        {
            switch (result)
            {
                case LVSDefines.VersionCheckResult.VERSION_OK:
                    return ValidationResult.Success;
                case LVSDefines.VersionCheckResult.VERSION_NEWER:
                    return ValidationResult.NewerVersion;
                case LVSDefines.VersionCheckResult.VERSION_OLDER:
                    return ValidationResult.OlderVersion;
                case LVSDefines.VersionCheckResult.VERSION_NOTFOUND:
                    return ValidationResult.NodeNotFound;
                default:
                    throw new ArgumentOutOfRangeException("result");
            }
        }

        void IPlcLibVersionManagement.Set(IPlcLibElement libElement, LibElementVersion toVersion, Boolean useTypeId)
        {
            if (libElement == null) throw new ArgumentNullException("libElement");

            // With useTypeId the display version is stored for the element's own type guid;
            // otherwise it is stored for the element's whole instruction group through the public
            // Set overload.
            if (useTypeId)
            {
                String displayVersion = toVersion.ToString();
                LibraryVersionService.StoreElementDisplayVersionForTypeGuid(
                    PLC.ControllerTarget, libElement.TypeGuid, displayVersion, false);
            }
            else
            {
                Set(libElement.InstructionGroupId, toVersion);
            }
        }

        public void Set(PlcLibraryId instructionGroupId, LibElementVersion toVersion)
        {
            // The version is stored as its display string under the instruction group's library
            // guid on the controller target.
            String displayVersion = toVersion.ToString();
            LibraryVersionService.StoreLibDisplayVersionForLibGuid(PLC.ControllerTarget, instructionGroupId, displayVersion, false);
        }

        LibElementVersion IPlcLibVersionManagement.Get(PlcLibraryId instructionGroupId)
        {
            // Reads the group's display string back and parses it into a LibElementVersion.
            String version = LibraryVersionService.GetVisualizationLibDisplayVersionByLibGuid(
                PLC.ControllerTarget, instructionGroupId);
            return LibElementVersion.Parse(version);
        }

        Boolean IPlcLibVersionManagement.ResetAll(Boolean removeAllLibElements, Boolean notifyClients)
        {
            ICoreObject controllerTarget = PLC.ControllerTarget;

            // With notifyClients the reset is handed to the library service's update-to-latest
            // command, removeAllLibElements is ignored, and the result is true only when that
            // command reports noerror.
            if (notifyClients)
            {
                CommandResult libret = ServiceProvider.LibService.UpdatePlcToLatestVersion(controllerTarget);
                return libret.ReturnCode == CommandReturnCodes.noerror;
            }

            // Without notification the versions are reset locally, elements are optionally cleaned
            // up, and the method always returns true.
            LibraryVersionService.ResetVersionsOnControllerTarget(controllerTarget);

            if (removeAllLibElements)
            {
                ((IPLCLibraryServicePrivate)ServiceProvider.LibService).CleanupControllerTarget(controllerTarget);
            }

            return true;
        }

        public Boolean IsNodeVisibleInInstructionProfile(PlcLibElementVersionId versionId)
        {
            // Only unprofiled instructions are checked, keyed by the version guid's string form,
            // so a guid that is profiled or unknown returns false.
            IDictionary<String, IInstructionElement> unProfiledInstructions =
                LibraryContent.InstructionProfileService.GetAllUnprofiledInstructions();
            IInstructionElement unProfiledNode = unProfiledInstructions.TryGetValue(versionId.Guid.ToString());
            if (unProfiledNode != null)
            {
                var filterNode = unProfiledNode.ReferenceGuiNode as IFilterElement;
                // Visible only when the GUI node is a filter element whose tree type differs from
                // the marker string for nodes hidden from every tree.
                if (filterNode != null && !filterNode.TreeType.Equals("Not Visible In A Tree"))
                {
                    return true;
                }
            }
            return false;
        }

        IIECPLObject IPlcLibPlcSpecificAccess.SelectPart(List<IIECPLObject> libElements,
            LookupByClassicHeader criteria)
        {
            // Picks one part from candidate library blocks: candidates are filtered against the
            // project version, a single survivor is returned directly, and among several the
            // highest version wins only when family, name, author and version are all set in the
            // criteria; every other case returns null.
            if (libElements == null) throw new ArgumentNullException("libElements");
            if (criteria == null) throw new ArgumentNullException("criteria");

            // Without an explicit project version the PLC's compatibility version is used for the
            // comparison against each part's required Es version.
            var projectVersion = criteria.ProjectVersion ?? ProjectVersionUtil.ToVersion(PLC.CompatibilityVersion);
            List<Tuple<IIECPLObject, InternalElementNode>> libraryElementParts = FilterLibraryElementParts(libElements, projectVersion);
            if (libraryElementParts.Count == 0)
            {
                return null;
            }
            if (libraryElementParts.Count == 1)
            {
                return libraryElementParts[0].Item1;
            }
            if (criteria.Family != null &&
                criteria.Name != null &&
                criteria.Author != null &&
                criteria.Version != null)
            {
                return GetLatestElementPart(libraryElementParts);
            }

            return null;
        }

        /// <summary>
        /// Walks the list from last to first, so kept parts appear in reverse order. A part is kept
        /// when its type is not discontinued, it passes CheckMddAttributes, its version has a
        /// library node, and that node does not need a newer Es version than projectVersion. All
        /// kept parts must share one type guid: for candidates A and B of type T1 and C of type T2,
        /// C sets T2 first, B then mismatches, and the result is emptied, so SelectPart returns
        /// null.
        /// </summary>
        private List<Tuple<IIECPLObject, InternalElementNode>> FilterLibraryElementParts(List<IIECPLObject> libElements,
            Version projectVersion)
        {
            var result = new List<Tuple<IIECPLObject, InternalElementNode>>();
            // Guid.Empty marks that no type has been accepted yet; the first kept part fixes the
            // type all others must match.
            Guid typeGuid = Guid.Empty;
            for (int i = libElements.Count; --i >= 0; )
            {
                IIECPLObject libElement = libElements[i];
                ICoreTypeObjectAttributes attributes = libElement.CoreObject.GetAttributeSet<ICoreTypeObjectAttributes>();
                Guid typeId = attributes.TypeObjectId;
                var versionId = new PlcLibElementVersionId(attributes.VersionId);
                InternalElementNode internalElementNode;
                if (!LcsResourceManager.DiscontinuedTypes.Contains(typeId) &&
                    CheckMddAttributes(typeId, versionId) &&
                    LibraryContent.VersionGuidCommonLibInfoInternalElementNodeHt.TryGetValue(versionId, out internalElementNode) &&
                    !LcsResourceManager.IsVersionOfFutureEs(internalElementNode.NeededEsMajorVersion,
                        internalElementNode.NeededEsMinorVersion, internalElementNode.NeededEsSpVersion,
                        projectVersion.Major, projectVersion.Minor, projectVersion.Build))
                {
                    if (typeGuid == Guid.Empty)
                    {
                        typeGuid = typeId;
                    }
                    else if (typeGuid != typeId)
                    {
                        result.Clear();
                        return result;
                    }
                    result.Add(libElement.MakeTuple(internalElementNode));
                }
            }
            return result;
        }

        /// <summary>
        /// Passes only when the version has PLC-specific data for this PLC family, the family knows
        /// the type, and the MDD attribute check returns anything but MDDSchlecht; IsSupportedByMDD
        /// is stricter and requires ok.
        /// </summary>
        private Boolean CheckMddAttributes(Guid typeGuid, Guid versionGuid)
        {
            IDictionary<String, InternalElementPLCSpezifica> plcSpecifics;
            if (!LibraryContent.VersionGuidCommonLibInfoPLCFamilyHtInternalElementPLCSpezificaHt.TryGetValue(versionGuid, out plcSpecifics))
            {
                return false;
            }
            InternalElementPLCSpezifica plcSpecific;
            if (!plcSpecifics.TryGetValue(LibraryPLCFamily, out plcSpecific))
            {
                return false;
            }
            if (LibraryContent.GetTypeInfo(LibraryPLCFamily, typeGuid) == null)
            {
                return false;
            }
            LCSFilterResults result = Siemens.Welrator.PlcLanguages.BlockLogic.LibraryContentService.CheckMddAttributes(plcSpecific, PLC.MDD);
            return result != LCSFilterResults.MDDSchlecht;
        }

        /// <summary>
        /// Linear scan for the highest parsed version, starting at the last entry; only a strictly
        /// greater version replaces the current pick, so on ties the later entry stays. Example:
        /// versions 1.0, 2.0, 2.0 at indices 0 to 2 give the element at index 2. The list must not
        /// be empty, which SelectPart ensures by calling this only with at least two parts.
        /// </summary>
        private static IIECPLObject GetLatestElementPart(List<Tuple<IIECPLObject, InternalElementNode>> libElements)
        {
            int i = libElements.Count - 1;
            Tuple<IIECPLObject, InternalElementNode> tuple = libElements[i];
            IIECPLObject libElement = tuple.Item1;
            var version = LibElementVersion.Parse(tuple.Item2.Version);

            while (--i >= 0)
            {
                tuple = libElements[i];
                var compareVersion = LibElementVersion.Parse(tuple.Item2.Version);
                if (version.CompareTo(compareVersion) < 0)
                {
                    version = compareVersion;
                    libElement = tuple.Item1;
                }
            }

            return libElement;
        }

        void IPlcLibPlcSpecificAccess.DeterminateObLibraryNumber(LookupOrganizationBlock criteria, out IOBType obType)
        {
            // Resolves the OB library number into criteria.LibraryNumber and reports the OB type
            // used, if any, through obType. A given OB type decides outright. Otherwise a positive
            // number is kept, except number 1 on a PLC with IsPlusPLC set, which is remapped
            // through the ProgramCycle type; a non-positive number is resolved from the OB type
            // name.
            if (criteria == null) { throw new ArgumentNullException("criteria"); }
            obType = criteria.OBType;
            if (obType != null)
            {
                criteria.LibraryNumber = DetermineObNumberForParser((IOBTypeInternal)obType);
                return;
            }

            Int32 libraryNumber = criteria.LibraryNumber;

            // If library number is 1, we have to check if the plc is a plusPLC
            if (libraryNumber == 1 && PLC.IsPlusPLC)
            {
                // OB 1 is always a program cycle, no need to iterate over all possibilities
                obType = MDD.OBTypes["ProgramCycle"];
                // Without a ProgramCycle type in the MDD a fixed number is used; with one,
                // DetermineObNumber prefers its Improved interface entry.
                libraryNumber = obType == null
                    ? 2010
                    : DetermineObNumber(obType, true);
            }

            // Resolving by type name is not possible on classic PLCs, so they throw here.
            if (libraryNumber <= 0)
            {
                if (PLC.IsClassicPLC)
                {
                    throw new ArgumentException(
                        "OBs on classic PLCs requires the (library) number of the OB to find them in the PLC library",
                        "criteria");
                }
                // OBTypeName takes precedence over the name of the OBKind value as the MDD key; an
                // unknown name returns with obType null and LibraryNumber left as given.
                String typeName = criteria.OBTypeName ?? criteria.OBKind.ToString();
                String obTypeName = typeName;
                obType = MDD.OBTypes[obTypeName];

                if (obType == null) return;

                // The Default interface type follows OnlySymbolicAccess through the
                // DetermineObNumber cascade, which throws when nothing matches; an explicit type
                // is matched by its enum name and yields -1 when absent.
                libraryNumber = criteria.InterfaceType == DOLExternal.OBInterfaceType.Default
                    ? DetermineObNumber(obType, criteria.OnlySymbolicAccess)
                    : GetObInterfaceType(obType.OBInterfaceTypes, criteria.InterfaceType.ToString());

                // if library number is still unknown, but we have a numberAfterCopy, refer to it
                if (libraryNumber <= 0)
                {
                    libraryNumber = criteria.NumberAfterCopy;
                }

                // There is no OB number, return empty.
                if (libraryNumber <= 0)
                {
                    // Returning here leaves both LibraryNumber and NameAfterCopy as the caller set
                    // them.
                    return;
                }

                // NameAfterCopy is only filled in once a positive number has been found, and a
                // caller-supplied name is kept.
                if (criteria.NameAfterCopy == null)
                {
                    criteria.NameAfterCopy = obTypeName;
                }
            }
            criteria.LibraryNumber = libraryNumber;
        }

        /// <summary>
        /// A single interface type decides alone, whatever its number. Otherwise it tries the
        /// requested interface (Improved when optimized, else Classic), then None, then the type's
        /// default, and the first with a positive number wins. Example: Classic 5 and Improved 0
        /// with optimized true skip Improved because 0 is not positive, then find no None entry,
        /// then try the default. No positive match throws BlockLogicException.
        /// </summary>
        private static Int32 DetermineObNumber(IOBType selectedOB, Boolean optimized)
        {
            List<OBInterfaceType> oBInterfaceTypes = selectedOB.OBInterfaceTypes;
            if (1 == oBInterfaceTypes.Count)
            {
                return oBInterfaceTypes[0].librarynumber;
            }

            // OB depends on the interface type
            String interfaceType = optimized ? "Improved" : "Classic";
            Int32 result = GetObInterfaceType(oBInterfaceTypes, interfaceType);
            if (result > 0)
            {
                return result;
            }

            result = GetObInterfaceType(oBInterfaceTypes, "None");
            if (result > 0)
            {
                return result;
            }

            result = GetObInterfaceType(oBInterfaceTypes, ((IOBTypeInternal)selectedOB).ObInterfaceTypeDefault);
            if (result > 0)
            {
                return result;
            }

            throw new BlockLogicException(String.Format("Error to determine OB number for OB '{0}'!", oBInterfaceTypes[0].displayname));
        }

        /// <summary>
        /// Exact, case-sensitive match on typename; -1 signals no match, which callers treat like
        /// any other non-positive number.
        /// </summary>
        private static Int32 GetObInterfaceType(List<OBInterfaceType> oBInterfaceTypes, String typeName)
        {
            foreach (OBInterfaceType obInterfaceType in oBInterfaceTypes)
            {
                if (typeName == obInterfaceType.typename)
                {
                    return obInterfaceType.librarynumber;
                }
            }

            return -1;
        }

        /// <summary>
        /// Same cascade as DetermineObNumber but always prefers Improved, and a matched entry is
        /// returned even when its number is not positive.
        /// </summary>
        private static Int32 DetermineObNumberForParser(IOBTypeInternal obType)
        {
            if (1 == obType.OBInterfaceTypes.Count)
            {
                //OB has an interface type
                return obType.OBInterfaceTypes[0].librarynumber;
            }

            // OB depends on the interface type
            OBInterfaceType oBInterfaceType;
            if (GetOBInterfaceType(obType.OBInterfaceTypes, "Improved", out oBInterfaceType))
            {
                return oBInterfaceType.librarynumber;
            }

            if (GetOBInterfaceType(obType.OBInterfaceTypes, "None", out oBInterfaceType))
            {
                return oBInterfaceType.librarynumber;
            }

            if (GetOBInterfaceType(obType.OBInterfaceTypes, obType.ObInterfaceTypeDefault, out oBInterfaceType))
            {
                return oBInterfaceType.librarynumber;
            }

            // The message names the first interface type, because GetOBInterfaceType leaves that
            // entry in its out parameter on a miss.
            throw new BlockLogicException("Error to determine OB number for OB '" + oBInterfaceType.displayname + "'!");
        }

        /// <summary>
        /// On a miss the out value is the first list entry rather than a default, so the list must
        /// not be empty.
        /// </summary>
        private static bool GetOBInterfaceType(List<OBInterfaceType> oBInterfaceTypes, String typeName, out OBInterfaceType obInterfaceType)
        {
            foreach (OBInterfaceType item in oBInterfaceTypes)
            {
                if (typeName == item.typename)
                {
                    obInterfaceType = item;
                    return true;
                }
            }

            obInterfaceType = oBInterfaceTypes[0];
            return false;
        }

        /// <summary>
        /// Resolves a type name to a version id: the requested display version is used when the
        /// type has it and the MDD check returns ok; an invalid version, a missing display version
        /// or a failed check falls back to the type's current version. Unknown names give Empty.
        /// </summary>
        public PlcLibElementVersionId LookupByTypeName(LookupContext context, String typeName, LibElementVersion version)
        {
            var versionId = PlcLibElementVersionId.Empty;

            LcsResourceManager.TypeInfoContainer typeInfo = Meta.LookupTypeInfoByName(typeName, context);
            if (typeInfo == null) { return versionId; }

            Guid guid;
            if (version.IsValid &&
                typeInfo.DisplayVersionVersionGuidHt.TryGetValue(version.ToString(), out guid) &&
                IsSupportedByMDD(new PlcLibElementVersionId(guid)))
            {
                versionId = new PlcLibElementVersionId(guid);
            }
            if (!versionId.IsValid)
            {
                versionId = GetCurrentVersionId(typeInfo);
            }

            return versionId;
        }

        /// <summary>
        /// Unlike CheckMddAttributes only ok passes, and no type info check is made.
        /// </summary>
        public Boolean IsSupportedByMDD(PlcLibElementVersionId versionId)
        {
            IDictionary<String, InternalElementPLCSpezifica> plcSpecifics;
            InternalElementPLCSpezifica plcSpecific;

            if (!LibraryContent.VersionGuidCommonLibInfoPLCFamilyHtInternalElementPLCSpezificaHt.TryGetValue(versionId, out plcSpecifics) ||
                !plcSpecifics.TryGetValue(LibraryPLCFamily, out plcSpecific))
            {
                return false;
            }

            LCSFilterResults result = Siemens.Welrator.PlcLanguages.BlockLogic.LibraryContentService.CheckMddAttributes(plcSpecific, PLC.MDD);
            return result == LCSFilterResults.ok;
        }

        /// <summary>
        /// Type id to type info for this PLC family; an unknown type gives Empty.
        /// </summary>
        public PlcLibElementVersionId GetCurrentVersionId(PlcLibElementTypeId typeId)
        {
            LcsResourceManager.TypeInfoContainer typeInfo = LibraryContent.GetTypeInfo(LibraryPLCFamily, typeId);
            return typeInfo == null ? PlcLibElementVersionId.Empty : GetCurrentVersionId(typeInfo);
        }

        /// <summary>
        /// Maps a version to its type's current version; a version guid missing from the library is
        /// returned unchanged, so the result may equal the input.
        /// </summary>
        public PlcLibElementVersionId GetCurrentVersionId(PlcLibElementVersionId versionId)
        {
            InternalElementNode node;
            if (LibraryContent.VersionGuidCommonLibInfoInternalElementNodeHt.TryGetValue(versionId, out node))
            {
                versionId = GetCurrentVersionId(new PlcLibElementTypeId(node.TypeGuid));
            }
            return versionId;
        }

        /// <summary>
        /// The current version is derived from the display version stored for the type's library
        /// guid: LibInstruction types first ask for the latest element version within it, and any
        /// type still without one falls back to the visualization element version. A missing
        /// library version or element version gives Empty.
        /// </summary>
        public PlcLibElementVersionId GetCurrentVersionId(LcsResourceManager.TypeInfoContainer typeInfo)
        {
            String libVersion = LibraryVersionService.GetVisualizationLibDisplayVersionByLibGuid(
                ControllerTarget, typeInfo.LibGuid);
            if (libVersion == null)
            {
                return PlcLibElementVersionId.Empty;
            }

            String versionId = null;
            Guid typeId = typeInfo.TypeGuid;
            if (typeInfo.IsLibraryElement == "LibInstruction")
            {
                versionId = LibraryVersionService.GetLatestElementVersionGuidByTypeGuid(ControllerTarget, typeId, libVersion);
            }
            if (versionId == null)
            {
                versionId = LibraryVersionService.GetVisualizationElementVersionGuidByTypeGuid(ControllerTarget, typeId, libVersion);
                if (versionId == null)
                {
                    return PlcLibElementVersionId.Empty;
                }
            }

            var currentVersionId = new PlcLibElementVersionId(versionId);
            // The chosen version is returned only when the library content reports it available in
            // that library version for this PLC family; otherwise Empty.
            Boolean skipCurrentElement = LibraryContent.CheckIfElementIsAvailableInLibVersion(LibraryPLCFamily, typeId, currentVersionId, libVersion);
            if (!skipCurrentElement)
            {
                return PlcLibElementVersionId.Empty;
            }

            return currentVersionId;
        }

        /// <summary>
        /// Returns the current version id of the type found by block class and number. For
        /// FB_PlcLib_Sfx and FC_PlcLib_Sfx with conflictFreeSfx set, a valid current version that
        /// conflicts on the controller target is replaced by the newest version that does not.
        /// </summary>
        public PlcLibElementVersionId GetTypeGuidByBlockTypeAndNumber(BlockClass bt, int number,
                                                                      bool conflictFreeSfx)
        {
            PlcLibElementTypeId typeId = LibraryContent.GetTypeGuidByBlockTypeAndNumber(bt, number, this.ControllerTarget);
            PlcLibElementVersionId versionId = GetCurrentVersionId(typeId);
            if (conflictFreeSfx &&
                versionId.IsValid &&
                (bt == BlockClass.FB_PlcLib_Sfx || bt == BlockClass.FC_PlcLib_Sfx) &&
                LibraryVersionService.IsVersionConflicting(typeId, versionId, this.ControllerTarget))
            {
                return GetConflictFreeSfx(typeId, versionId);
            }
            return versionId;
        }

        /// <summary>
        /// Sorts all known versions of the type newest first through a negated comparison, then
        /// returns the first that differs from the conflicting one and does not conflict itself.
        /// Example: versions 1.0, 1.2 and 2.0 with 2.0 conflicting try 1.2 first, then 1.0. Empty
        /// when every version conflicts.
        /// </summary>
        private PlcLibElementVersionId GetConflictFreeSfx(PlcLibElementTypeId typeId,
                                                          PlcLibElementVersionId conflictingVersionId)
        {
            PEDictionary<Guid,String> verGuidToDisplayVer = this.LibraryContent.GetTypeInfo(this.LibraryPLCFamily, typeId).VersionGuidDisplayVersionHt;
            var srkvs = new List<KeyValuePair<Guid, LibElementVersion>>(verGuidToDisplayVer.Count);
            srkvs.AddRange(verGuidToDisplayVer.Select(kvp => Misc.MakePair(kvp.Key, LibElementVersion.Parse(kvp.Value))));
            srkvs.Sort((x, y) => -x.Value.CompareTo(y.Value));
            foreach (var srkv in srkvs)
            {
                Guid versionId = srkv.Key;
                if (versionId != conflictingVersionId &&
                    !LibraryVersionService.IsVersionConflicting(typeId, versionId, this.ControllerTarget))
                {
                    return new PlcLibElementVersionId(versionId);
                }
            }
            return PlcLibElementVersionId.Empty;
        }

        public IPlcLibInstructionTree CreateInstructionTree(ProgrammingLanguage language,
            Mnemonic mnemonic, LibTreeSection sectionFilter = LibTreeSection.All)
        {
            // The tree is built from this instance's service provider; sectionFilter limits which
            // library sections it covers and defaults to All.
            return LibInstructionTree.Create(m_ServiceProvider, language, mnemonic, sectionFilter);
        }

        #region Fields

        /// <summary>
        /// Both fields are set once in the constructor and never replaced.
        /// </summary>
        private readonly IPlcLibServiceProvider m_ServiceProvider;
        private readonly LibraryVersionService m_LibraryVersionService;

        #endregion
    }
}
