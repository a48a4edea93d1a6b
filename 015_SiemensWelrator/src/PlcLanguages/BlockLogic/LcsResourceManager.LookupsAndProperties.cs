/*
 * Answers lookups against the library tables the resource manager has loaded: type info by type
 * GUID and PLC name, type GUIDs by name or block number, per-version element nodes, and
 * per-library version lists. Most accessors call WaitForReadFinished before reading a field and
 * then return that field itself rather than a copy, so callers share the live tables. Some per-PLC
 * name caches and the library major/minor table are filled lazily on first use.
 * GetDerivedAndLatestVersions walks the version-node table twice: first it finds the newest
 * display version per type and PLC, then the newest derived-type versions that hang off those
 * newest versions. Static helpers at the end convert display-version strings and compare interface
 * CRCs across versions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Schema;
using System.Xml.XPath;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainModel.Block;
using Siemens.Automation.DomainModel.LibraryService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Meta.Helper;
using Siemens.Automation.ObjectFrame.Meta.Operations;
using Siemens.Automation.ObjectFrame.StateMachine;
using Siemens.Automation.Utilities;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.Block.Compiler.Internal;
using Siemens.Welrator.Lang.Fm;
using Siemens.Welrator.Lang.Library.SystemLibrary.Internal;
using Siemens.Welrator.Lang.Meta;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.Lang.NamedValueTypes.DOL;
using Siemens.Welrator.Lang.Notifications;
using Siemens.Welrator.Lang.Platform;
using Siemens.Welrator.Lang.Platform.Internal;
using Siemens.Welrator.Lang.Platform.Service.IE;
using Siemens.Welrator.Lang.PLInternal.BlockInterface;
using Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.Resources;
using Siemens.Welrator.Lang.SwTarget.Internal;
using Siemens.Welrator.Lang.Symbols.Internal;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.Types.DOL.TypeSystem;
using Siemens.Welrator.Lang.UserprogramInterfaceData;
using Siemens.Welrator.Lang.rs_sys;
using Siemens.Welrator.PlcLanguages.BlockLogic.Properties;
using Siemens.Welrator.PlcLanguages.Domain.Notifications;
using Siemens.Welrator.PlcLanguages.Infrastructure;
using Siemens.Welrator.PlcLanguages.Language.BlockLogic.TIA.IEC.Internal;
using Siemens.Welrator.PlcLanguages.LibraryService;
using Siemens.Welrator.PlcLanguages.LogicAnalysis;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using Siemens.Welrator.Hwcn;
using Siemens.Welrator.PlcLanguages.PolicyIdentifiers;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Automation.DomainModel.UmacHtml;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Welrator.Lang.SOCLanguagePackage;
using Siemens.Welrator.Lang.PlcLibrary;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Lang.Types.Interfaces;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal sealed partial class LcsResourceManager : ILCSResourceManagerPrivate, ILCSResourceManagerInternal, IDlc
    {
        // Hint: The derived hashtable contains only any version which has its own derived types.
        // If two same versions from diffrent pe-libs both has no derived types then the key-union is too small!

        private void GetDerivedAndLatestVersions(IDictionary<Guid, IDictionary<Guid, IDictionary<string, string>>> typeGuidDerivedTypeGuidHtPlcLatestDisplayVersionHt, IDictionary<Guid, IDictionary<string, string>> typeGuidPlcLatestDisplayVersionHt)
        {
            // Both maps are filled in place. The first gets typeGuid -> derivedTypeGuid -> PLC ->
            // newest derived display version, and the second gets typeGuid -> PLC -> newest
            // display version. The second pass reads values the first pass wrote, so the passes
            // must run in this order.
            if (typeGuidDerivedTypeGuidHtPlcLatestDisplayVersionHt == null)
                throw new ArgumentNullException("typeGuidDerivedTypeGuidHtPlcLatestDisplayVersionHt");
            if (typeGuidPlcLatestDisplayVersionHt == null)
                throw new ArgumentNullException("typeGuidPlcLatestDisplayVersionHt");

            //
            // Get latest version
            //
            foreach (var versionGuidLal in VersionGuidCommonLibInfoInternalElementNodeHt.Keys)
            {
                // Several version GUIDs can share one type GUID. The first one met for a type
                // seeds its entry, and later ones can only raise the per-PLC values.
                Guid typeGuid = VersionGuidCommonLibInfoInternalElementNodeHt[versionGuidLal].TypeGuid;
                IDictionary<string, TypeInfoContainer> tyiPlcHt;
                // A type with no per-PLC type info is skipped, so it gets no latest-version entry
                // at all.
                if (TypeGuidPlcHtTypeInfoHt.TryGetValue(typeGuid, out tyiPlcHt))
                {
                    IDictionary<string, string> plcLatestVersionHt;
                    // No entry yet means this is the first version GUID met for the type, or an
                    // earlier seed for it was removed again below.
                    if (!typeGuidPlcLatestDisplayVersionHt.TryGetValue(typeGuid, out plcLatestVersionHt))
                    {
                        typeGuidPlcLatestDisplayVersionHt.Add(typeGuid, new PEDictionary<string, string>());

                        // first time, there is no latestVersion object
                        foreach (var plc in tyiPlcHt.Keys)
                        {
                            // If any PLC of the type lacks a version-to-display map, the whole
                            // entry for the type is dropped, including PLCs this loop already
                            // added. A later version GUID of the same type then comes back through
                            // this first-time branch.
                            if (tyiPlcHt[plc].VersionGuidDisplayVersionHt == null)
                            {
                                // not a generic, but type without version guid displayversion mapping -> remove it again, it is no latest version!
                                // this may happen because generics also are containd in TypeGuidPlcHtTypeInfoHt (typeGuid where both has
                                // same major-minor version (but different service pack) -> there are two versioGuids to one typeGuid) in that case the versionGuid is NOT resolvable!
                                // e.g. V1.0.10+; V1.1.10+ do exist -> V1.0.10+ cannot be resolved due to AcceptableVersionGuidHt shows only one versionGuid for it!
                                typeGuidPlcLatestDisplayVersionHt.Remove(typeGuid);
                                break;
                            }
                            string versionDisplayVersion;
                            // Only PLCs that list this version GUID get a value, so the per-PLC
                            // map can hold fewer PLCs than tyiPlcHt.
                            if (tyiPlcHt[plc].VersionGuidDisplayVersionHt.TryGetValue(versionGuidLal, out versionDisplayVersion))
                                typeGuidPlcLatestDisplayVersionHt[typeGuid].Add(plc, versionDisplayVersion);
                        }

                        // The seeded values are already this version's values, so the compare loop
                        // below is only for types seen before.
                        continue; // do nex lal
                    }

                    // not the first time -> there is alreay a latestVersion object
                    foreach (var plc in tyiPlcHt.Keys)
                    {
                        // For all PLCs where this generic type is supported
                        string genericDisplayVersion;
                        // A PLC that does not list this version GUID keeps its current latest
                        // value.
                        if (tyiPlcHt[plc].VersionGuidDisplayVersionHt.TryGetValue(versionGuidLal, out genericDisplayVersion))
                        {
                            string latestDisplayVersion;
                            if (plcLatestVersionHt.TryGetValue(plc, out latestDisplayVersion)) // normally this should always succeed!
                            {
                                // Worked case: the stored latest is A and this version shows B. B
                                // replaces A only when CompareDisplayVersions(B, A) is positive; a
                                // tie or a lower result keeps A.
                                if (CompareDisplayVersions(genericDisplayVersion, latestDisplayVersion) > 0) // equals is not necessary because of ++1 function
                                {
                                    // change the value of the latestVersion object
                                    plcLatestVersionHt.Remove(plc);
                                    plcLatestVersionHt.Add(plc, genericDisplayVersion);
                                }
                            }
                            else
                            {
                                // A PLC met for the first time through a later version GUID of the
                                // type is added directly, because there is nothing to compare it
                                // with.
                                plcLatestVersionHt.Add(plc, genericDisplayVersion);
                            }
                        }
                    }
                }
            }

            //
            // Get latest with derived
            //
            foreach (var versionGuidLal in VersionGuidCommonLibInfoInternalElementNodeHt.Keys)
            {
                // Second pass: only nodes that list derived types contribute.
                // DerivedFromVersionTypeGuidHt maps each derived version GUID to its derived type
                // GUID.
                if (VersionGuidCommonLibInfoInternalElementNodeHt[versionGuidLal].DerivedFromVersionTypeGuidHt != null)
                {
                    Guid typeGuid = VersionGuidCommonLibInfoInternalElementNodeHt[versionGuidLal].TypeGuid;
                    IDictionary<string, TypeInfoContainer> tyiPlcHt;
                    if (TypeGuidPlcHtTypeInfoHt.TryGetValue(typeGuid, out tyiPlcHt))
                    {
                        foreach (var derivedVersionGuid in VersionGuidCommonLibInfoInternalElementNodeHt[versionGuidLal].DerivedFromVersionTypeGuidHt.Keys)
                        {
                            // derivedVersionGuid is guid of a derived type -> is versionGuid
                            Guid derivedTypeGuid = VersionGuidCommonLibInfoInternalElementNodeHt[versionGuidLal].DerivedFromVersionTypeGuidHt[derivedVersionGuid];
                            IDictionary<Guid, IDictionary<string, string>> derivedPlcLatestVersionHt; // derivedTypeGuid, PLC, latestVersion
                            // There are three cases. If the base type and this derived type are
                            // both known, the higher version is kept. If the base type is known
                            // but the derived type is new, the derived type is seeded. If the base
                            // type has no derived entries yet, both levels are created and seeded.
                            if (typeGuidDerivedTypeGuidHtPlcLatestDisplayVersionHt.TryGetValue(typeGuid, out derivedPlcLatestVersionHt))
                            {
                                IDictionary<string, string> derivedPlcHtLatestVersionHt;
                                if (derivedPlcLatestVersionHt.TryGetValue(derivedTypeGuid, out derivedPlcHtLatestVersionHt))
                                {
                                    // last lal contained this derived type
                                    foreach (var plc in TypeGuidPlcHtTypeInfoHt[derivedTypeGuid].Keys)
                                    {
                                        // For all PLCs where the generic AND the derived type are supported
                                        if (tyiPlcHt.ContainsKey(plc) && tyiPlcHt[plc].VersionGuidDisplayVersionHt.ContainsKey(versionGuidLal) &&
                                            typeGuidPlcLatestDisplayVersionHt[typeGuid][plc] == tyiPlcHt[plc].VersionGuidDisplayVersionHt[versionGuidLal])
                                        {
                                            // This point is reached only for PLCs that support
                                            // both the base type and this version of it, and whose
                                            // recorded latest base version equals this version's
                                            // display version. Derived versions that hang off
                                            // older base versions are ignored. Example: if the
                                            // base latest on a PLC is "V1.1.0", a node that shows
                                            // "V1.0.5" there adds none of its derived types for
                                            // that PLC.
                                            TypeInfoContainer derivedTii = GetTypeInfo(plc, derivedTypeGuid);
                                            // The derived type's info on this PLC must also list
                                            // the derived version GUID; otherwise nothing is
                                            // recorded.
                                            if (derivedTii.VersionGuidDisplayVersionHt.ContainsKey(derivedVersionGuid))
                                            {
                                                string latestDivedDisplayVersion;
                                                if (derivedPlcHtLatestVersionHt.TryGetValue(plc, out latestDivedDisplayVersion))
                                                {
                                                    // This uses the same keep-the-higher rule as the
                                                    // first pass: a positive comparison replaces the
                                                    // stored derived version, and a tie keeps it.
                                                    if (CompareDisplayVersions(derivedTii.VersionGuidDisplayVersionHt[derivedVersionGuid], latestDivedDisplayVersion) > 0)
                                                    {
                                                        derivedPlcHtLatestVersionHt.Remove(plc); // PEDictionary supports Add or Update!
                                                        derivedPlcHtLatestVersionHt.Add(plc, derivedTii.VersionGuidDisplayVersionHt[derivedVersionGuid]);
                                                    }
                                                }
                                                else
                                                {
                                                    // This is the first derived version seen for this
                                                    // PLC under an already known derived type.
                                                    derivedPlcHtLatestVersionHt.Add(plc, derivedTii.VersionGuidDisplayVersionHt[derivedVersionGuid]);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // last lal didnt contain this derived type
                                    typeGuidDerivedTypeGuidHtPlcLatestDisplayVersionHt[typeGuid].Add(derivedTypeGuid, new PEDictionary<string, string>());
                                    // The loop walks the derived type's PLCs and then filters by
                                    // the base type, so a PLC known only to the base type never
                                    // gets an entry here.
                                    foreach (var plc in TypeGuidPlcHtTypeInfoHt[derivedTypeGuid].Keys)
                                    {
                                        // For all PLCs where the generic AND the derived type are supported
                                        if (tyiPlcHt.ContainsKey(plc) && tyiPlcHt[plc].VersionGuidDisplayVersionHt.ContainsKey(versionGuidLal) &&
                                            typeGuidPlcLatestDisplayVersionHt[typeGuid][plc] == tyiPlcHt[plc].VersionGuidDisplayVersionHt[versionGuidLal])
                                        {
                                            TypeInfoContainer derivedTii = GetTypeInfo(plc, derivedTypeGuid);
                                            if (derivedTii.VersionGuidDisplayVersionHt.ContainsKey(derivedVersionGuid))
                                            {
                                                typeGuidDerivedTypeGuidHtPlcLatestDisplayVersionHt[typeGuid][derivedTypeGuid].Add(plc, derivedTii.VersionGuidDisplayVersionHt[derivedVersionGuid]);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The base type's derived-type table is created here, so later
                                // nodes of the same base type take the branches above.
                                typeGuidDerivedTypeGuidHtPlcLatestDisplayVersionHt.Add(typeGuid, new PEDictionary<Guid, IDictionary<string, string>>());
                                // not existing this generic typeGuid yet
                                typeGuidDerivedTypeGuidHtPlcLatestDisplayVersionHt[typeGuid].Add(derivedTypeGuid, new PEDictionary<string, string>());
                                foreach (var plc in TypeGuidPlcHtTypeInfoHt[derivedTypeGuid].Keys)
                                {
                                    // For all PLCs where the generic AND the derived type are supported
                                    if (tyiPlcHt.ContainsKey(plc) && tyiPlcHt[plc].VersionGuidDisplayVersionHt.ContainsKey(versionGuidLal) &&
                                        typeGuidPlcLatestDisplayVersionHt[typeGuid][plc] == tyiPlcHt[plc].VersionGuidDisplayVersionHt[versionGuidLal])
                                    {
                                        TypeInfoContainer derivedTii = GetTypeInfo(plc, derivedTypeGuid);
                                        if (derivedTii.VersionGuidDisplayVersionHt.ContainsKey(derivedVersionGuid))
                                        {
                                            typeGuidDerivedTypeGuidHtPlcLatestDisplayVersionHt[typeGuid][derivedTypeGuid].Add(plc, derivedTii.VersionGuidDisplayVersionHt[derivedVersionGuid]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #region ILCSResourceManagerPrivate Members

        // For FM/FMsim lcsAdapter
        public bool CheckIfElementIsAvailableInLibVersion(
            string plc, Guid typeGuid, Guid versionGuid, string libDisplayVersion)
        {
            // check for input
            if (libDisplayVersion == null || Guid.Empty == versionGuid)
                return false;

            // UmStatus LIBRARY_TYPES_LIB ELEMENT_IN_USE ELEMENT_OUT_OF_DATE AVAILABLE  LATEST_IN_USE_VERSION CREATED_BY_VERSION ELEMENT_NOT_Z_RELEASED
            // V1.0.    Z              N              N            N          V1.0.8         V1.0.8             N
            // V1.0.   *Z              N              N            N          V1.0.8         V1.0.8             N     -> SWITCH to this means INCLUSIVE SP -> !!! for same effect in scl/lal relase <= GUID_SushiElephantBoat !!!
            // V1.0.*  *Z              N              N            N          V1.0.8         V1.0.8             N
            // V1.0.8  *Z              N              N            N          V1.0.8         V1.0.8             N
            // V1.0.8  *Z              Y              N            Y          V1.0.8         V1.0.8             N
            // V1.0.7  *Z              Y              Y            N          V1.0.8         V1.0.8             N
            // V1.0.9  *Z              N              N            N          V1.0.8         V1.0.8             N
            // V1.0.   *Z              N              N            N          V1.4.8         V1.0.8             N     -> MODE ALIGNED
            // V1.0.   *Z              Y              N            N          V1.4.8         V1.0.8             N     -> MODE ALIGNED
            // V1.0.    Z              N              N            N          V1.4.8         V1.0.8             N

            string pureDisplayV = libDisplayVersion;
            // A null library version or an empty version GUID has already returned false. A
            // trailing "*" is dropped before splitting, so "V1.0.*" becomes "V1.0." and splits
            // into "V1", "0" and an empty part. The stripped string is also what is passed to the
            // version service below.
            if (pureDisplayV.EndsWith("*"))
                pureDisplayV = pureDisplayV.Remove(pureDisplayV.Length - 1, 1);
            string[] displayVersion = pureDisplayV.Split('.');

            // check is element is avalable: in ElementNode table for given plc
            TypeInfoContainer tyi;
            // Without type info for this PLC the element is not available, and the method falls
            // through to false.
            if (TryGetTypeInfo(plc, typeGuid, out tyi))
            {
                // Check if version is available in library document
                int libMajorVersion = Int32.Parse(displayVersion[0].Remove(0, 1));
                // The major part loses its first character before parsing, so "V1" gives 1; the
                // minor part is parsed as it is. A string without the leading letter or without a
                // minor part makes Parse or the index throw rather than return false.
                int libMinorVersion = Int32.Parse(displayVersion[1]);
                // The type must know this library major. A null minor list for that major accepts
                // every minor; otherwise the minor must be listed. Example: {1: [0, 2]} accepts
                // "V1.2" but not "V1.1".
                if (tyi.LibVersionsList.ContainsKey(libMajorVersion) &&
                    (tyi.LibVersionsList[libMajorVersion] == null || tyi.LibVersionsList[libMajorVersion].Contains(libMinorVersion)))
                {
                    InternalElementNode elementNode;
                    // Only a version GUID that has an element node can be available; an unknown
                    // one yields false.
                    if (VersionGuidCommonLibInfoInternalElementNodeHt.TryGetValue(versionGuid, out elementNode))
                    {
                        // Majors are compared as strings including the letter, for example "V1"
                        // against "V1". UsingByLibMajorVersionList lets an element created under
                        // another major still count. The final minor and service-pack decision
                        // goes to LibraryVersionService together with the library's switch-minor
                        // flag.
                        string[] displayVersionElement = elementNode.CreatedByLibVersion.Split('.');

                        // version check prepared for switchMinorVersions (new releases of library -> new minor version)
                        if ((displayVersionElement[0] == displayVersion[0] || elementNode.UsingByLibMajorVersionList.Contains(displayVersion[0])) && // avoid different major versions -> V1.x can never use V2.x!
                            LibraryVersionService.CheckIfElementVersionIsAvailable(m_LibGuidSwitchMinorHt[tyi.LibGuid], pureDisplayV, elementNode.CreatedByLibVersion, elementNode.UsingByLibVersionList, elementNode.UsingByLibMajorVersionList))
                        {
                            return true;
                        }
                    }
                }
            }
            // A missing type, library version or element node ends here as false.
            return false;
        }

        ///////////////////////////////////////////////////////////////////
        // Methods to support the LCS adapters of FM/ FMsim
        // For fasterlibrary-switch operations and caching
        // These methods are added because of performance reasons
        // The data is per domino writable and per workingconext is unique!
        // single read, no lock!
        public IDictionary<string, LCSImageResource> ImageResourceDict
        {
            // Waits via WaitForReadFinished, then returns the stored dictionary itself, so a
            // change one caller makes is seen by every other reader.
            get
            {
                WaitForReadFinished();
                return m_ImageResourceDict;
            }
        }
        /// <summary>
        /// Works like ImageResourceDict: it waits for reading, then returns the stored dictionary
        /// instance.
        /// </summary>
        public IDictionary<string, string> PrivateCompilerDict
        {
            get
            {
                WaitForReadFinished();
                return m_PrivateCompilerDict;
            }
        }
        /// <summary>
        /// Returns the stored list instance after WaitForReadFinished; callers share it.
        /// </summary>
        public List<InternalNode> InternalPaletteNodeList
        {
            get
            {
                WaitForReadFinished();
                return m_InternalPaletteNodeList;
            }
        }
        #endregion

        #region ILCSResourceManagerInternal Members

        /// <summary>
        /// Searches the namespace's name table first and its classic-name table second, both keyed
        /// by PLC and then name. The first hit wins, and Guid.Empty is returned when both tables
        /// miss.
        /// </summary>
        public Guid GetTypeGuidByName(string searchName, string plc, LibraryElementNamespace libNamespace)
        {
            IDictionary<string, Guid> typeHt;
            Guid typeGuid;
            if (PlcNameHtTypeGuidHt(libNamespace).TryGetValue(plc, out typeHt) && typeHt.TryGetValue(searchName, out typeGuid))
                return typeGuid;

            if (PlcClassicNameHtTypeGuidHt(libNamespace).TryGetValue(plc, out typeHt) && typeHt.TryGetValue(searchName, out typeGuid))
                return typeGuid;

            return Guid.Empty;
        }

        /// <summary>
        /// Per-PLC caches are filled only while they are empty, so the first call for a PLC builds
        /// them. After that, later growth in the source tables is not picked up. If every source is
        /// empty, the cache stays empty and the fill is retried on each call.
        /// </summary>
        public TypeInfoContainer LookupTypeInfoByName(string typeName, string plc, bool searchFailsafeFirst)
        {
        
            var plcInfo = GetPlcInfo(plc);
            TypeInfoContainer tyi;

            // With searchFailsafeFirst, a failsafe hit wins over the same name in the default
            // namespace; a failsafe miss falls through to the standard search.
            if (searchFailsafeFirst)
            {
                // Failsafe search for types in global library
                var htFailsafeL2WithValue = plcInfo.FTypeNameTypeInfoHt;
                // Names are added before classic names. Because AddTypeNameAndGuid throws when one
                // name maps to two type GUIDs, the two tables must agree on any name they share.
                if (htFailsafeL2WithValue.Count == 0) 
                {
                   AddTypeNameAndGuid(htFailsafeL2WithValue, plc, m_PlcFailsafeNsNameHtTypeGuidHt);
                   AddTypeNameAndGuid(htFailsafeL2WithValue, plc, m_PlcFailsafeNsClassicNameHtTypeGuidHt);
                }
                if (htFailsafeL2WithValue.TryGetValue(typeName, out tyi))
                    return tyi;
            }

            // Standard search for types in global library      
            var htNameToTypeInfoL2WithValue = plcInfo.TypeNameTypeInfoHt;
            // Besides default names and classic names, the standard cache also takes the PLC's
            // type block names, so block names resolve here too. A miss leaves tyi at
            // TryGetValue's out value.
            if (htNameToTypeInfoL2WithValue.Count == 0) // Load symlinks and type names from typenameGuidHt on first call
            {
                AddTypeNameAndGuid(htNameToTypeInfoL2WithValue, plc, m_PlcDefaultNsNameHtTypeGuidHt);
                AddTypeNameAndGuid(htNameToTypeInfoL2WithValue, plc, m_PlcDefaultNsClassicNameHtTypeGuidHt);
                AddTypeNameAndGuid(htNameToTypeInfoL2WithValue, plc, plcInfo.TypeBlockNameTypeGuidHt);
            }
            htNameToTypeInfoL2WithValue.TryGetValue(typeName, out tyi);
            return tyi;
        }

        /// <summary>
        /// Picks the PLC's inner table from the per-PLC source; the inner overload returns at once
        /// when it receives null.
        /// </summary>
        private void AddTypeNameAndGuid(PEDictionary<string, TypeInfoContainer> data, string plc, IDictionary<string, IDictionary<string, Guid>> source)
        {
            AddTypeNameAndGuid(data, plc, source.TryGetValue(plc));
        }

        /// <summary>
        /// Copies name-to-type-info pairs into the cache, resolving each GUID through GetTypeInfo
        /// for this PLC. Keys that parse as a GUID are skipped, so only readable names are cached.
        /// A name already cached with the same type GUID is ignored. A name cached with a different
        /// type GUID throws NotSupportedException, and the entries added before that point stay in
        /// the cache.
        /// </summary>
        private void AddTypeNameAndGuid(PEDictionary<string, TypeInfoContainer> data, string plc, IDictionary<string, Guid> source)
        {
            if (source == null)
                return;

            foreach (var kvp in source)
            {
                Guid unused;
                if (Guid.TryParse(kvp.Key, out unused))
                    continue; // we want only real names

                TypeInfoContainer tyi;
                if (data.TryGetValue(kvp.Key, out tyi))
                {
                    if (tyi.TypeGuid != kvp.Value)
                        throw new System.NotSupportedException();
                }
                else
                {
                    tyi = GetTypeInfo(plc, kvp.Value);
                    data.Add(kvp.Key, tyi);
                }
            }

            return;
        }

        /// <summary>
        /// Looks the name up only in the PLC's type-block-name table, not in the namespace name
        /// tables that GetTypeGuidByName uses.
        /// </summary>
        public Guid GetTypeGuidByS7CodeBlockNameForTypes(string searchName, string plc)
        {
            var plcInfo = GetPlcInfo(plc);
            return plcInfo.TypeBlockNameTypeGuidHt.TryGetValue(searchName);
        }
/// <summary>
/// Used to map between winCC types (by number) and library elements (types)
/// </summary>
        public PlcLibElementTypeId GetTypeGuidByBlockTypeAndNumber(BlockClass blockType, int number, ICoreObject controllerTarget)
        {
            // The block class picks which per-PLC number table is searched. Any class other than
            // the seven listed returns an empty id without a lookup.
            PEDictionary<int, Guid> htNumberToType;
            var plcInfo = GetPlcInfo(controllerTarget);

            switch (blockType)
            {
                case BlockClass.SfbTypeSystemBlock:
                    htNumberToType = plcInfo.SfbNumHtTypeGuidHt;
                    break;
                case BlockClass.SfcTypeSystemBlock:
                    htNumberToType = plcInfo.SfcNumHtTypeGuidHt;
                    break;
                case BlockClass.FbBlock:
                    htNumberToType = plcInfo.FBNumHtTypeGuidHt;
                    break;
                case BlockClass.FcBlock:
                    htNumberToType = plcInfo.FCNumHtTypeGuidHt;
                    break;
                case BlockClass.SdtType:
                    htNumberToType = plcInfo.SDTNumHtTypeGuidHt;
                    break;
                case BlockClass.Udt:
                    htNumberToType = plcInfo.UDTNumHtTypeGuidHt;
                    break;
                case BlockClass.FbType:
                    htNumberToType = plcInfo.FBTNumHtTypeGuidHt;
                    break;
                default:
                    return PlcLibElementTypeId.Empty;
            }
            Guid typeGuid;
            // Traced: FB number 5 found in the FB table gives its type GUID unless the setting
            // below suppresses it. A number not in the table skips these checks, and the id is
            // built from the Guid that TryGetValue left behind.
            if (htNumberToType.TryGetValue(number, out typeGuid))
            {
                // Special WinCC handling
                switch (blockType)
                {
                    case BlockClass.SfcTypeSystemBlock:
                    case BlockClass.SfbTypeSystemBlock:
                        // A system block must also appear in the controller's own version
                        // dictionary from its MDD service; a number the library knows but the
                        // controller lacks yields an empty id. The explicit cast throws
                        // InvalidCastException if the target info is not an IPLCInfo.
                        IMDDService mdd = ((IPLCInfo)controllerTarget.GetTargetInfo()).MDD;
                        PEDictionary<int, int> dict = (blockType == BlockClass.SfbTypeSystemBlock) ? mdd.EditAttributes.SfbVersionDictionary : mdd.EditAttributes.SfcVersionDictionary;
                        if (!dict.ContainsKey(number))
                            return PlcLibElementTypeId.Empty; // Block name not supported in current WELRATOR release!

                        break;
                    case BlockClass.FcBlock:
                    case BlockClass.FbBlock:
                        // For FB and FC, an empty id is returned only when the setting exists and
                        // reads true. A missing setting or a false value keeps the found type.
                        var settingsService = ((IWorkingContextServiceFacade)WorkingContextExtensionFacade.Instance).GetCommonService<ISettingsService>(m_WorkingContext);
                        string settingsPath = "Welrator/Lang/IecplPlugin/SuppressLibCall.enabled";
                        if (settingsService.SettingExists(settingsPath))
                        {
                            if (settingsService.GetValue<bool>(settingsPath) == true)
                                return PlcLibElementTypeId.Empty; // not supported for WinCC (S7-300 BIEC + WinCC Simulation)
                        }
                        break;
                }
            }
            return new PlcLibElementTypeId(typeGuid);
        }

        /// <summary>
        /// The Failsafe namespace selects the failsafe table; every other namespace value gets the
        /// default table. The stored field itself is returned.
        /// </summary>
        public IDictionary<string, IDictionary<string, Guid>> PlcNameHtTypeGuidHt(LibraryElementNamespace libNamespace)
        {
            WaitForReadFinished();

            if (libNamespace == LibraryElementNamespace.Failsafe)
                return m_PlcFailsafeNsNameHtTypeGuidHt;

            return m_PlcDefaultNsNameHtTypeGuidHt;
        }

        /// <summary>
        /// Makes the same namespace choice as PlcNameHtTypeGuidHt, over the classic-name tables.
        /// </summary>
        public IDictionary<string, IDictionary<string, Guid>> PlcClassicNameHtTypeGuidHt(LibraryElementNamespace libNamespace)
        {
            WaitForReadFinished();

            if (libNamespace == LibraryElementNamespace.Failsafe)
                return m_PlcFailsafeNsClassicNameHtTypeGuidHt;

            return m_PlcDefaultNsClassicNameHtTypeGuidHt;
        }

        /// <summary>
        /// Holds a list of type GUIDs per classic name, so a name claimed by several types is
        /// visible; the namespace choice matches the two methods above.
        /// </summary>
        public IDictionary<string, IDictionary<string, List<Guid>>> PlcDuplicateClassicNameHtTypeGuidHt(LibraryElementNamespace libNamespace)
        {
            WaitForReadFinished();

            if (libNamespace == LibraryElementNamespace.Failsafe)
                return m_PlcFailsafeNsDuplicateClassicNameHtTypeGuidHt;

            return m_PlcDefaultNsDuplicateClassicNameHtTypeGuidHt;
        }
        // CurrentPLC
        public PEDictionary<int, Guid> SfbNumHtTypeGuidHt(ICoreObject controllerTarget)
        {
            // Returns a new dictionary with only the SFB numbers that both the controller's MDD
            // lists and the PLC's library table maps, so edits to it never touch the cached table.
            // Example: MDD keys {1, 2} and library {2: g, 3: h} give {2: g}.
            PEDictionary<int, Guid> sfbNumHtTypeGuidHt = new PEDictionary<int, Guid>(); // initial: small
            IMDDService mdd = ((IPLCInfo)controllerTarget.GetTargetInfo()).MDD;
            PEDictionary<int, Guid> plcNumDict = GetPlcInfo(controllerTarget).SfbNumHtTypeGuidHt;
            foreach (var key in mdd.EditAttributes.SfbVersionDictionary.Keys)
            {
                Guid typeGuid;
                if (plcNumDict.TryGetValue(key, out typeGuid))
                {
                    sfbNumHtTypeGuidHt.Add(key, typeGuid);
                }
            }
            return sfbNumHtTypeGuidHt;
        }
        // CurrentPLC
        public PEDictionary<int, Guid> SfcNumHtTypeGuidHt(ICoreObject controllerTarget)
        {
            // Computes the same intersection as SfbNumHtTypeGuidHt, but walks the library table
            // and filters by the MDD keys; the result is built fresh on each call.
            PEDictionary<int, Guid> sfcNumHtTypeGuidHt = new PEDictionary<int, Guid>(); // initial: small
            IMDDService mdd = ((IPLCInfo)controllerTarget.GetTargetInfo()).MDD;
            PEDictionary<int, int> sfcVersionDict = mdd.EditAttributes.SfcVersionDictionary;
            PEDictionary<int, Guid> plcNumDict = GetPlcInfo(controllerTarget).SfcNumHtTypeGuidHt;
            foreach (var key in plcNumDict.Keys)
            {
                if (sfcVersionDict.ContainsKey(key))
                {
                    sfcNumHtTypeGuidHt.Add(key, plcNumDict[key]);
                }
            }
            return sfcNumHtTypeGuidHt;
        }


        /// <summary>
        /// Looks up version info for this PLC by version GUID through the single-argument
        /// TryGetValue helper.
        /// </summary>
        internal VersionInfoContainer GetVersionInfoContainer(ICoreObject controllerTarget, Guid vGuid)
        {
            var plcInfo = GetPlcInfo(controllerTarget);
            var versionGuidVersionInfoHt = plcInfo.VersionGuidVersionInfoHt;
            return versionGuidVersionInfoHt.TryGetValue(vGuid);
        }

        /// <summary>
        /// Maps each version GUID to its element node. Its TypeGuid and
        /// DerivedFromVersionTypeGuidHt drive both passes of GetDerivedAndLatestVersions, and
        /// CheckIfElementIsAvailableInLibVersion reads nodes from it.
        /// </summary>
        public IDictionary<Guid, InternalElementNode> VersionGuidCommonLibInfoInternalElementNodeHt
        {
            get
            {
                WaitForReadFinished();
                return m_VersionGuidCommonLibInfoInternalElementNodeHt;
            }
        }

        public IDictionary<Guid, IDictionary<string, InternalElementPart>> VersionGuidCommonLibInfoS7CodeBlockNameHtInternalElementPartHt
        {
            get
            {
                WaitForReadFinished();
                return m_VersionGuidCommonLibInfoS7CodeBlockNameHtInternalElementPartHt;
            }
        }

        public IDictionary<Guid, IDictionary<string, InternalElementPLCSpezifica>> VersionGuidCommonLibInfoPLCFamilyHtInternalElementPLCSpezificaHt
        {
            get
            {
                WaitForReadFinished();
                return m_VersionGuidCommonLibInfoPLCFamilyHtInternalElementPLCSpezificaHt;
            }
        }

        public IDictionary<string, IDictionary<string, Guid>> PLangNameHtVersionGuidHt
        {
            get
            {
                WaitForReadFinished();
                return m_PLangNameHtVersionGuidHt;
            }
        }

        /// <summary>
        /// Maps type GUID, then PLC name, to type info. GetTypeInfo, EnumerateTypeInfos and both
        /// version passes work from this table.
        /// </summary>
        internal PEDictionary<Guid, IDictionary<string, TypeInfoContainer>> TypeGuidPlcHtTypeInfoHt
        {
            get
            {
                WaitForReadFinished();
                return m_TypeGuidPlcHtTypeInfoHt;
            }
        }

        /// <summary>
        /// Because this is an iterator, WaitForReadFinished runs when enumeration starts, not when
        /// the method is called. It yields one (type id, PLC name, type info) tuple per type and
        /// PLC pair.
        /// </summary>
        internal IEnumerable<Tuple<PlcLibElementTypeId, string, TypeInfoContainer>> EnumerateTypeInfos()
        {
            WaitForReadFinished();
            foreach (var etyi in m_TypeGuidPlcHtTypeInfoHt)
            {
                var typeId = new PlcLibElementTypeId(etyi.Key);
                foreach (var tyi in etyi.Value)
                {
                    yield return Misc.MakeTuple(typeId, tyi.Key, tyi.Value);
                }
            }

            yield break;
        }

        /// <summary>
        /// Drops the found flag. The result is null when the type GUID is unknown; otherwise it is
        /// the PLC table's out value on a miss.
        /// </summary>
        public TypeInfoContainer GetTypeInfo(string plc, Guid typeGuid)
        {
            TypeInfoContainer tyi;
            TryGetTypeInfo(plc, typeGuid, out tyi);

            return tyi;
        }

        /// <summary>
        /// Both lookups must hit for true: the type GUID first, then the PLC name.
        /// </summary>
        internal bool TryGetTypeInfo(string plc, Guid typeGuid, out TypeInfoContainer typeInfoContainer)
        {
            WaitForReadFinished();
            IDictionary<string, TypeInfoContainer> plcHt;
            if (m_TypeGuidPlcHtTypeInfoHt.TryGetValue(typeGuid, out plcHt))
            {
                return plcHt.TryGetValue(plc, out typeInfoContainer);
            }
            typeInfoContainer = null;
            return false;
        }

        public IDictionary<Guid, string> LibGuidLatestDisplayVersionHt
        {
            get
            {
                WaitForReadFinished();
                return m_LibGuidLatestDisplayVersionHt;
            }
        }

        internal IDictionary<Guid, IDictionary<string, IDictionary<long, LibMajorMinorVersion>>> LibGuidPlcHtLanguageLevelLatestDisplayVersionHt
        {
            get
            {
                WaitForReadFinished();
                return m_LibGuidPlcHtLanguageLevelLatestDisplayVersionHt;
            }
        }

        /// <summary>
        /// Holds the per-library flag that CheckIfElementIsAvailableInLibVersion passes to
        /// LibraryVersionService.
        /// </summary>
        public IDictionary<Guid, bool> LibGuidSwitchMinorHt
        {
            get
            {
                WaitForReadFinished();
                return m_LibGuidSwitchMinorHt;
            }
        }

        /// <summary>
        /// Built on the first read from the raw major/minor table and kept; later reads return the
        /// same instance.
        /// </summary>
        public PEDictionary<Guid, IDictionary<int, List<int>>> LibGuidHtMajorVersionMinorVersionHt
        {
            get
            {
                WaitForReadFinished();
                // Lazy initialization
                return m_LibGuidHtMajorVersionMinorVersion ?? (m_LibGuidHtMajorVersionMinorVersion = GetLibGuidHtMajorVersionMinorVersionHt());
            }
        }

        /// <summary>
        /// Flattens the raw table into library -&gt; major -&gt; minor numbers, keeping only
        /// entries marked IsCreatedBy; a library or major with none gets no key. Example: major 1
        /// with (0, created) and (2, not created) yields {1: [0]}. Repeated minors are added again,
        /// because the list is not checked.
        /// </summary>
        private PEDictionary<Guid, IDictionary<int, List<int>>> GetLibGuidHtMajorVersionMinorVersionHt()
        {
            WaitForReadFinished();
            var libGuidHtMajorVersionMinorVersion = new PEDictionary<Guid, IDictionary<int, List<int>>>();
            // strip out created by bit - no public api available!
            foreach (var libGuid in m_LibGuidHtMajorVersionMinorVersionHt.Keys)
                foreach (var major in m_LibGuidHtMajorVersionMinorVersionHt[libGuid].Keys)
                    foreach (var lvic in m_LibGuidHtMajorVersionMinorVersionHt[libGuid][major])
                        if (lvic.IsCreatedBy) // library is type iescript in lal -> path gets created -> lib with version gets created!
                        {
                            if (!libGuidHtMajorVersionMinorVersion.ContainsKey(libGuid))
                                libGuidHtMajorVersionMinorVersion.Add(libGuid, new PEDictionary<int, List<int>>());
                            if (!libGuidHtMajorVersionMinorVersion[libGuid].ContainsKey(major))
                                libGuidHtMajorVersionMinorVersion[libGuid].Add(major, new List<int>());
                            libGuidHtMajorVersionMinorVersion[libGuid][major].Add(lvic.Version);
                        }

            return libGuidHtMajorVersionMinorVersion;
        }

        public PEDictionary<PlcLibElementVersionId, List<InternalElementNode>> VersionGuidDerivesToVersionTypeGuidHt
        {
            get
            {
                WaitForReadFinished();
                return m_VersionGuidDerivesToVersionTypeGuidHt;
            }
        }

        /// <summary>
        /// Loaded by name through the DLC facade on the first get, then cached. Setting a value
        /// replaces the cache, and setting null makes the next get load it again.
        /// </summary>
        public ISysLibResourceManagerPrivate SysLibResourceManagerInternal
        {
            get
            {
                if (m_SysLibResourceManager == null)
                    m_SysLibResourceManager = ((IWorkingContextDlcFacade)WorkingContextExtensionFacade.Instance).LoadDlc<ISysLibResourceManagerPrivate>(WorkingContext, "Siemens.Welrator.PlcLanguages.BlockLogic.SysLibResourceManager");

                return m_SysLibResourceManager;
            }
            set
            {
                m_SysLibResourceManager = value;
            }
        }

        public IInstructionProfileService InstructionProfileService
        {
            get { return m_InstructionProfileService; }
        }
        #endregion

        /// <summary>
        /// Built from the stored major, minor and service-pack numbers, so 2, 1 and 3 give
        /// "V2.1.3". It has three parts, unlike MajorMinorVersionToDisplayVersion.
        /// </summary>
        internal String CurrentProjectDisplayVersion
        {
            get
            {
                return "V" + m_EsMajorVersion + "." + m_EsMinorVersion + "." + m_EsSpVersion;
            }
        }

        /// <summary>
        /// Drops the first character, expected to be the leading V, and parses the first two
        /// dot-separated parts, so "V1.4.8" yields major 1 and minor 4. An empty string makes
        /// Remove throw, a string with no dot makes the index throw, and non-numeric parts make
        /// Parse throw.
        /// </summary>
        public static void DisplayVersionToMajorMinorVersions(string displayVersion, out int major, out int minor)
        {
            if (displayVersion == null)
                throw new ArgumentNullException("displayVersion");
            displayVersion = displayVersion.Remove(0, 1);
            string[] displayVersions = displayVersion.Split('.');
            minor = Int32.Parse(displayVersions[1]);
            major = Int32.Parse(displayVersions[0]);
        }

        /// <summary>
        /// Inverse for two parts only: 1 and 4 give "V1.4", with no service pack.
        /// </summary>
        public static string MajorMinorVersionToDisplayVersion(int major, int minor)
        {
            return "V" + major.ToString() + "." + minor.ToString();
        }

        /// <summary>
        /// Returns the plain maximum, so [3, 7, 5] gives 7. A single element is returned directly,
        /// and an empty list throws BlockLogicException. Starting from Int32.MinValue keeps
        /// all-negative lists correct.
        /// </summary>
        public static int GetHighestDigit(List<int> digitList)
        {
            if (digitList == null)
                throw new ArgumentNullException("digitList");
            if (digitList.Count == 0)
                throw new BlockLogicException("Internal error concerning count of digitList!");

            if (1 == digitList.Count)
                return digitList[0];

            int highest = Int32.MinValue;
            foreach (int digit in digitList)
            {
                if (digit > highest)
                    highest = digit;
            }
            return highest;
        }
        /// <summary>
        /// Records in the caller's map one CRC per type name and interface structure timestamp, and
        /// throws when two versions share a timestamp but differ in CRC. Each call only compares
        /// against what earlier calls stored, so the same map must be passed for every version
        /// checked. Master-copy objects and versions in IncompatibleVersionsPerDefinition return
        /// without recording.
        /// </summary>
        public static void CheckPartInterfaceCrc(IBusinessLogicObject partBl, Guid versionGuid, IDictionary<string, IDictionary<System.DateTime, uint>> nameTimestampCrcHt, ICoreObject libTypeObj)
        {
            // check base parameters
            if (partBl == null)
                throw new ArgumentNullException("partBl");
            if (nameTimestampCrcHt == null)
                throw new ArgumentNullException("nameTimestampCrcHt");
            if (libTypeObj == null)
                throw new ArgumentNullException("libTypeObj");

            // hd1.03 workaround for anomalie BC64823
            if (libTypeObj.IsTypeOf(DomainModel.LibraryMasterCopyData.FullName))
                return;

            // hd1.03 workaround for anomalies BC66281 / 64796
            if (IncompatibleVersionsPerDefinition.Contains(versionGuid))
                return;

            // check interface crc
            ICoreObject partObj = partBl.CoreObject;
            // The type name is the outer key, so versions of blocks with the same name are
            // compared with each other.
            String typeName = partObj.GetName();
            IDictionary<System.DateTime, uint> timestampCrcHt;
            ITimestampData timestampData = partObj.GetAttributeSet<ITimestampData>();
            // StructureModified is the inner key. Only equal timestamps are compared, so versions
            // with different timestamps never conflict, whatever their CRCs.
            System.DateTime structureTimestamp = timestampData.StructureModified;
            uint crc = partObj.GetBlockInterfaceInternal().LibraryBlockCRC; // NOTE: maybe it is neccessary to check for the CRC of the other 2 Compile Units of type functions?!
            if (!nameTimestampCrcHt.TryGetValue(typeName, out timestampCrcHt))
            {
                timestampCrcHt = new PEDictionary<System.DateTime, uint>();
                nameTimestampCrcHt.Add(typeName, timestampCrcHt);
            }
            uint foundCrc;
            // Example: "FB_A" at time T with CRC 5 is stored. A later version with T and CRC 5
            // passes, with T and CRC 9 it throws, and with another time T2 it is simply stored.
            if (!timestampCrcHt.TryGetValue(structureTimestamp, out foundCrc)) // compare with all available timestamps ?
            {
                timestampCrcHt.Add(structureTimestamp, crc);
            }
            else
            {
                if (foundCrc != crc) // the condition *nameTimestampCrcHt.Values.Count > 1* is not enough! [NOTE] keys: typename unique  values: (same)timestamp to different crc!
                {
                    throw new BlockLogicException("Error: The block '" + typeName + "' has same interface timestamp '" + structureTimestamp.ToString("u") + "' in different versions, but the interface is unequal!");
                }
            }
        }
    }
}
