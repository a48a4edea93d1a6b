/*
 * Parses one PLC element of a library XML description with a forward-only XmlReader, filling the
 * element node's per-family specifics and the resource manager's shared lookup tables. A loop
 * dispatches on each node name until the closing PLC tag. Family creates one specifics object that
 * is shared by every family it lists, and the later sections (languages, name list, parts, needed
 * blocks and features, forbid conditions, compatibility keys) write into that object through the
 * first family name. NameList also registers numbers, names, version guids and OB numbers for each
 * family and checks them against entries left by earlier elements, throwing BlockLogicException on
 * conflicts. After the loop, library types have their specifics and forbid conditions recorded or
 * compared per version guid and family.
 */
using System;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal sealed partial class LcsResourceManager : ILCSResourceManagerPrivate, ILCSResourceManagerInternal, IDlc
    {
        /// <summary>
        /// Expects the reader inside a PLC element and returns with it still on the closing PLC
        /// tag, so the caller must step past it. Family names are appended to plcFamilyList in
        /// document order, and neededLl is copied onto the specifics object created for them.
        /// Malformed or conflicting content raises BlockLogicException, or FormatException from
        /// int.Parse in the OB and ForbidFurthermoreUse sections. Entries already added to the
        /// shared tables before a throw stay in them, because nothing is rolled back.
        /// </summary>
        private void Read_Element_PLC(XmlReader reader, InternalElementNode internalElementNodeElement, List<string> plcFamilyList, long neededLl)
        {
            // plcArray holds every family name and plcString holds the first one. Both stay null
            // until Family has been read. Every later section indexes PlcSpecificaHt by plcString,
            // and the post-loop code loops over plcArray, so Family has to come first inside the
            // PLC element.
            string[] plcArray = null;
            string plcString = null;
            string buffer;
            // One dictionary serves the whole call. NameList fills it, and the same reference is
            // then assigned to SpecificName of the shared specifics, so that property and this
            // local are one object.
            IDictionary<string, string> namevalueList = new PEDictionary<string, string>();
            // Holds the result of the last Language element read. The LibType and LibOBMasterCopy
            // paths read ToolTipResId and HelpId from it, so for those kinds ProgrammingLanguages
            // must come before NameList or this stays null.
            InternalElementLangSpezifica internalElementLanguage = null;

            // Runs until the reader sits on an EndElement named PLC. Every case advances the
            // reader before it continues, and the default case steps over any node whose name is
            // not handled. That way, each pass makes progress and the loop ends exactly on the PLC
            // closing tag.
            while (reader.NodeType != XmlNodeType.EndElement || reader.Name != "PLC")
            {

                // Dispatch uses the node name alone, whatever its node type.
                string nodeName = reader.Name;

                switch (nodeName)
                {
                    case "Family":
                        // ReadString collects the element text. It is trimmed and split on single
                        // spaces, so "A B C" yields plcArray {"A", "B", "C"}.
                        plcString = reader.ReadString();
                        plcString = plcString.Trim();
                        plcArray = plcString.Split(' ');

                        // Only the first name in the list is treated as the master. The flag is
                        // cleared after that first pass, so every other name lands in EqualPlCs.
                        bool isMasterCpu = true;
                        // A single specifics object is created here and stored under every listed
                        // name. Because of that, later writes through PlcSpecificaHt[plcString] or
                        // PlcSpecificaHt[singlePlc] all reach the same object. For "A B C", the
                        // keys A, B and C map to one object, plcString becomes "A", and EqualPlCs
                        // becomes {"B", "C"}.
                        var internalElementPLCSpezifica = new InternalElementPLCSpezifica(internalElementNodeElement.TreeType);
                        internalElementPLCSpezifica.NeededLl = neededLl;
                        foreach (var item in plcArray)
                        {
                            // add plcname for plcnameList
                            plcFamilyList.Add(item);

                            // add plc in spec.-plchashTable
                            internalElementNodeElement.PlcSpecificaHt.Add(item, internalElementPLCSpezifica);

                            if (!isMasterCpu)
                            {
                                // way of reference to common objekts
                                if (internalElementPLCSpezifica.EqualPlCs == null)
                                {
                                    // Created lazily, so EqualPlCs stays null when Family lists
                                    // only one name.
                                    internalElementPLCSpezifica.EqualPlCs = new List<string>();
                                }
                                internalElementPLCSpezifica.EqualPlCs.Add(item);
                            }
                            else
                            {
                                // plcString is overwritten from the whole trimmed text to just the
                                // first name. That name is the key used by every later lookup in
                                // this method.
                                plcString = item;
                                isMasterCpu = false;
                            }
                        }
                        // Moves on from where ReadString stopped, before the loop dispatches the
                        // next node.
                        reader.Read();
                        continue;


                    // Only Language elements inside this section are handled, and each one
                    // receives the master family's specifics. internalElementLanguage is
                    // overwritten by each call, so the last Language wins.
                    case "ProgrammingLanguages":
                        while (reader.NodeType != XmlNodeType.EndElement || reader.Name != "ProgrammingLanguages")
                        {
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Language")
                            {
                                internalElementLanguage = Read_Element_Language(
                        reader, internalElementNodeElement.PlcSpecificaHt[plcString]);
                            }
                            reader.Read();
                        }
                        // Steps past the closing ProgrammingLanguages tag on which the inner loop
                        // stopped.
                        reader.Read();
                        continue;


                    case "NameList":
                        // Each SpecificName element adds a NameKind to Name pair. For example,
                        // NameKind="LDT" Name="MyBlock" becomes namevalueList["LDT"] = "MyBlock".
                        // All other nodes inside NameList are skipped.
                        while (reader.NodeType != XmlNodeType.EndElement || reader.Name != "NameList")
                        {
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "SpecificName")
                            {
                                namevalueList.Add(reader.GetAttribute("NameKind"), reader.GetAttribute("Name"));
                            }
                            reader.Read();
                        }

                        // LDT is required because the name registration, the Instruction path and
                        // the master copy error message all read SpecificName["LDT"] directly,
                        // without TryGetValue.
                        if (!namevalueList.ContainsKey("LDT"))
                        {
                            throw new BlockLogicException("NameKind LDT-name is mandatory in Namelist. Please specify it!");
                        }

                        // The SpecificName set here on the master specifics also serves every
                        // other family, because they all share the same object.
                        internalElementNodeElement.PlcSpecificaHt[plcString].SpecificName = namevalueList;

                        // Only these three library kinds go through number, name and type
                        // registration. LibOBMasterCopy and Instruction have their own branches,
                        // and any other kind registers nothing while reading NameList. The
                        // per-TypeGuid dictionary is made up front so that adding a new
                        // TypeInfoContainer further down can index it directly.
                        if ("LibType" == internalElementNodeElement.IsLibraryElement ||
                            "LibBasicType" == internalElementNodeElement.IsLibraryElement ||
                            "LibInstruction" == internalElementNodeElement.IsLibraryElement)
                        {
                            // hold infos (besides version guid) seperate for all plcs
                            if (!m_TypeGuidPlcHtTypeInfoHt.ContainsKey(internalElementNodeElement.TypeGuid))
                            {
                                m_TypeGuidPlcHtTypeInfoHt.Add(
                                    internalElementNodeElement.TypeGuid,
                                    new PEDictionary<string, TypeInfoContainer>());
                            }

                            // Elements in the "Add New DB" tree must be LibBasicType. At least one
                            // of the SDT, UDT or FBT NameKinds must be present. Each of them must
                            // be a single integer, so "5 6" fails here even though the space-split
                            // loops further down would accept it.
                            if ("Add New DB" == internalElementNodeElement.TreeType)
                            {
                                if ("LibBasicType" != internalElementNodeElement.IsLibraryElement)
                                {
                                    throw new BlockLogicException("Currently only for LibBasicType it is possible to specify, if this element is creatable with AddNewDB");
                                }

                                // Set by any of the three block classes, and checked afterwards so
                                // that an element naming none of them is rejected.
                                bool atLeastOneBlocktypeFound = false;
                                if (internalElementNodeElement.PlcSpecificaHt[plcString].SpecificName.TryGetValue("SDT", out buffer))
                                {
                                    int blockNumber;
                                    if (!int.TryParse(buffer, out blockNumber))
                                    {
                                        throw new BlockLogicException("Name of NameKind SDT must be a number. '" + buffer + "' is no number.");
                                    }

                                    // Records the element for the SDT block class across every
                                    // family in plcArray. The UDT and FBT blocks that follow do
                                    // the same for their classes.
                                    StoreVersionGuidForBlocktypeAndPlc(plcArray, Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass.SDT, internalElementNodeElement);
                                    atLeastOneBlocktypeFound = true;
                                }

                                if (internalElementNodeElement.PlcSpecificaHt[plcString].SpecificName.TryGetValue("UDT", out buffer))
                                {
                                    int blockNumber;
                                    if (!int.TryParse(buffer, out blockNumber))
                                    {
                                        throw new BlockLogicException("Name of NameKind UDT must be a number. '" + buffer + "' is no number.");
                                    }

                                    StoreVersionGuidForBlocktypeAndPlc(plcArray, Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass.UDT, internalElementNodeElement);
                                    atLeastOneBlocktypeFound = true;
                                }

                                if (internalElementNodeElement.PlcSpecificaHt[plcString].SpecificName.TryGetValue("FBT", out buffer))


                                {
                                    int blockNumber;
                                    if (!int.TryParse(buffer, out blockNumber))
                                    {
                                        throw new BlockLogicException("Name of NameKind FBT must be a number. '" + buffer + "' is no number.");
                                    }

                                    StoreVersionGuidForBlocktypeAndPlc(plcArray, Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass.FBT, internalElementNodeElement);
                                    atLeastOneBlocktypeFound = true;
                                }

                                // Reached when none of SDT, UDT or FBT was given. The message
                                // includes the version guid so the element can be found.
                                if (!atLeastOneBlocktypeFound)
                                {
                                    throw new BlockLogicException(
                                        "Error in Element with VersionGuid: "
                                        +
                                        internalElementNodeElement.VersionGuid
                                        +
                                        ". Please specify 'SDT', 'UDT' or 'FBT' as NameKind in SpecificName for a LibBasicType!");
                                }

                            }

                            // all other secondary mappings

                            if (internalElementNodeElement.PlcSpecificaHt[plcString].SpecificName.TryGetValue("SFB", out buffer))
                            {
                                // The SFB value is a space-separated list. Each entry must parse
                                // as an int, and StoreNumToHt files it with the TypeGuid in the
                                // SfbNumHtTypeGuidHt table of every family in plcArray. For
                                // example, "12 13" stores 12 and 13 for each family. A bad entry
                                // throws only after the entries before it were stored.
                                string[] EntryArray = buffer.Split(' ');
                                foreach (string sfbNumEntry in EntryArray)
                                {
                                    int blockNumber;
                                    if (int.TryParse(sfbNumEntry, out blockNumber))
                                    {
                                        StoreNumToHt(plcArray, blockNumber, c => c.SfbNumHtTypeGuidHt, internalElementNodeElement.TypeGuid, true);
                                    }
                                    else
                                    {
                                        throw new BlockLogicException("Name of NameKind SFB must be a number. '" + sfbNumEntry + "' is no number.");
                                    }
                                }
                            }

                            if (internalElementNodeElement.PlcSpecificaHt[plcString].SpecificName.TryGetValue("SFC", out buffer))
                            {
                                // Same pattern as SFB, filing numbers into each family's
                                // SfcNumHtTypeGuidHt, with the final argument true.
                                string[] EntryArray = buffer.Split(' ');
                                foreach (string sfcNumEntry in EntryArray)
                                {
                                    int blockNumber;
                                    if (int.TryParse(sfcNumEntry, out blockNumber))
                                    {
                                        StoreNumToHt(plcArray, blockNumber, c => c.SfcNumHtTypeGuidHt, internalElementNodeElement.TypeGuid, true);
                                    }
                                    else
                                    {
                                        throw new BlockLogicException("Name of NameKind SFC must be a number. '" + sfcNumEntry + "' is no number.");
                                    }
                                }
                            }

                            // outer mapping
                            if (internalElementNodeElement.PlcSpecificaHt[plcString].SpecificName.TryGetValue("FC", out buffer))
                            {
                                // FC and FB pass false as the final argument to StoreNumToHt. SFB,
                                // SFC, SDT, UDT and FBT all pass true.
                                string[] EntryArray = buffer.Split(' ');
                                foreach (string fcNumEntry in EntryArray)
                                {
                                    int blockNumber;
                                    if (int.TryParse(fcNumEntry, out blockNumber))
                                    {
                                        StoreNumToHt(plcArray, blockNumber, c => c.FCNumHtTypeGuidHt, internalElementNodeElement.TypeGuid, false);
                                    }
                                    else
                                    {
                                        throw new BlockLogicException("Name of NameKind FC must be a number. '" + fcNumEntry + "' is no number.");
                                    }
                                }
                            }

                            if (internalElementNodeElement.PlcSpecificaHt[plcString].SpecificName.TryGetValue("FB", out buffer))
                            {
                                // FB numbers go into FBNumHtTypeGuidHt of every family, with the
                                // final argument false like FC.
                                string[] EntryArray = buffer.Split(' ');
                                foreach (string fbNumEntry in EntryArray)
                                {
                                    int blockNumber;
                                    if (int.TryParse(fbNumEntry, out blockNumber))
                                    {
                                        StoreNumToHt(plcArray, blockNumber, c => c.FBNumHtTypeGuidHt, internalElementNodeElement.TypeGuid, false);
                                    }
                                    else
                                    {
                                        throw new BlockLogicException("Name of NameKind FB must be a number. '" + fbNumEntry + "' is no number.");
                                    }
                                }
                            }

                            if (internalElementNodeElement.PlcSpecificaHt[plcString].SpecificName.TryGetValue("SDT", out buffer))
                            {
                                // For an "Add New DB" LibBasicType, SDT was already checked as a
                                // single integer and recorded by block class. Here its number is
                                // also filed in SDTNumHtTypeGuidHt.
                                string[] EntryArray = buffer.Split(' ');
                                foreach (string sdtNumEntry in EntryArray)
                                {
                                    int blockNumber;
                                    if (int.TryParse(sdtNumEntry, out blockNumber))
                                    {
                                        StoreNumToHt(plcArray, blockNumber, c => c.SDTNumHtTypeGuidHt, internalElementNodeElement.TypeGuid, true);
                                    }
                                    else
                                    {
                                        throw new BlockLogicException("Name of NameKind SDT must be a number. '" + sdtNumEntry + "' is no number.");
                                    }
                                }
                            }

                            if (internalElementNodeElement.PlcSpecificaHt[plcString].SpecificName.TryGetValue("UDT", out buffer))
                            {
                                // UDT numbers are filed per family in UDTNumHtTypeGuidHt,
                                // following the same space-split and parse rules.
                                string[] EntryArray = buffer.Split(' ');
                                foreach (string udtNumEntry in EntryArray)
                                {
                                    int blockNumber;
                                    if (int.TryParse(udtNumEntry, out blockNumber))
                                    {
                                        StoreNumToHt(plcArray, blockNumber, c => c.UDTNumHtTypeGuidHt, internalElementNodeElement.TypeGuid, true);
                                    }
                                    else
                                    {
                                        throw new BlockLogicException("Name of NameKind UDT must be a number. '" + udtNumEntry + "' is no number.");
                                    }
                                }
                            }

                            if (internalElementNodeElement.PlcSpecificaHt[plcString].SpecificName.TryGetValue("FBT", out buffer))
                            {
                                // FBT numbers are filed per family in FBTNumHtTypeGuidHt,
                                // following the same space-split and parse rules.
                                string[] EntryArray = buffer.Split(' ');
                                foreach (string fbtNumEntry in EntryArray)
                                {
                                    int blockNumber;
                                    if (int.TryParse(fbtNumEntry, out blockNumber))
                                    {
                                        StoreNumToHt(plcArray, blockNumber, c => c.FBTNumHtTypeGuidHt, internalElementNodeElement.TypeGuid, true);
                                    }
                                    else
                                    {
                                        throw new BlockLogicException("Name of NameKind FBT must be a number. '" + fbtNumEntry + "' is no number.");
                                    }
                                }
                            }

                            // This check runs after the number tables were already updated for
                            // this element.
                            if (internalElementNodeElement.TypeGuid == (System.Guid)internalElementNodeElement.VersionGuid)
                            {
                                throw new BlockLogicException("TypeGuid and VersionGuid are equal: '" + internalElementNodeElement.TypeGuid + "'");
                            }


                            // For each family, LibType elements first record resource info per
                            // version guid. Then the type info for this TypeGuid is checked for
                            // consistency, or created if it does not exist yet.
                            foreach (string singlePlc in plcArray)
                            {
                                if ("LibType" == internalElementNodeElement.IsLibraryElement)
                                {
                                    // GetPlcInfo gives the family's tables. The first element seen
                                    // for a version guid supplies StringResourceAssembly,
                                    // StringResourceName and ToolTipResId. Later elements with the
                                    // same version guid are only compared, and only in the two
                                    // sys-lib application ids; otherwise the first values are kept
                                    // without comment.
                                    var versionGuidVersionInfo = GetPlcInfo(singlePlc).VersionGuidVersionInfoHt;
                                    var versionInfo = versionGuidVersionInfo.TryGetValue((System.Guid)internalElementNodeElement.VersionGuid);
                                    if (versionInfo == null)
                                    {
                                        versionInfo = new VersionInfoContainer();
                                        versionInfo.StringResourceAssembly = internalElementNodeElement.StringResourceAssembly;
                                        versionInfo.StringResourceName = internalElementNodeElement.StringResourceName;
                                        // Uses the last Language read, so internalElementLanguage
                                        // must be set by this point.
                                        versionInfo.ToolTipResId = internalElementLanguage.ToolTipResId;

                                        versionGuidVersionInfo.Add((System.Guid)internalElementNodeElement.VersionGuid, versionInfo);
                                    }
                                    else
                                    {
                                        // A mismatch is fatal only while m_WorkingApplicationId is
                                        // CreateSysLib or MergeSysLib.
                                        if (m_WorkingApplicationId == "CreateSysLib" ||
                                            m_WorkingApplicationId == "MergeSysLib")
                                        {
                                            if (versionInfo.StringResourceAssembly != internalElementNodeElement.StringResourceAssembly)
                                            {
                                                throw new BlockLogicException(
                                                    "Different setting for StringResourceAssembly for VersionGuid '" +
                                                    internalElementNodeElement.VersionGuid + "' and PLC '" + singlePlc + "' within the XML File!");
                                            }
                                            if (versionInfo.StringResourceName != internalElementNodeElement.StringResourceName)
                                            {
                                                throw new BlockLogicException(
                                                    "Different setting for StringResourceName for VersionGuid '" +
                                                    internalElementNodeElement.VersionGuid + "' and PLC '" + singlePlc + "' within the XML File!");
                                            }

                                            if (versionInfo.ToolTipResId != internalElementLanguage.ToolTipResId)
                                            {
                                                throw new BlockLogicException(
                                                    "Different setting for ToolTipResId for VersionGuid '" +
                                                    internalElementNodeElement.VersionGuid + "' and PLC '" + singlePlc + "' within the XML File!");
                                            }
                                        }
                                    }
                                }

                                TypeInfoContainer typeInfo;
                                // Two maps form a one-to-one link between display versions and
                                // version guids for each family and TypeGuid. Suppose "1.0" is
                                // stored with G1. A new element "1.0" with G2 throws. An element
                                // "2.0" with G1 passes the first check and adds "2.0"→G1, then
                                // hits G1→"1.0" in the second map and throws, leaving the added
                                // entry in place.
                                if (TryGetTypeInfo(singlePlc, internalElementNodeElement.TypeGuid, out typeInfo))
                                {
                                    System.Guid compareVersionGuid;
                                    if (typeInfo.DisplayVersionVersionGuidHt.TryGetValue(internalElementNodeElement.Version, out compareVersionGuid))
                                    {
                                        if ((System.Guid)internalElementNodeElement.VersionGuid != compareVersionGuid)
                                        {
                                            throw new BlockLogicException(
                                                "Version-Guid:"
                                                + internalElementNodeElement.VersionGuid
                                                + " for Element: " + internalElementNodeElement.ArgumentValue
                                                + " not equal with stored Version-Guid:"
                                                + GetTypeInfo(singlePlc, internalElementNodeElement.TypeGuid).DisplayVersionVersionGuidHt[internalElementNodeElement.Version]
                                                + " for Version "
                                                + internalElementNodeElement.Version
                                                + " and PLC "
                                                + singlePlc
                                            );
                                        }
                                    }
                                    else
                                    {
                                        typeInfo.DisplayVersionVersionGuidHt.Add(internalElementNodeElement.Version, (System.Guid)internalElementNodeElement.VersionGuid);
                                    }

                                    string compare = null;
                                    if (typeInfo.VersionGuidDisplayVersionHt.TryGetValue((System.Guid)internalElementNodeElement.VersionGuid, out compare))
                                    {
                                        if (internalElementNodeElement.Version != compare)
                                        {
                                            throw new BlockLogicException(
                                                "DisplayVersion " + internalElementNodeElement.Version
                                                + " for Version-Guid: "
                                                + internalElementNodeElement.VersionGuid +
                                                " and PLC "
                                                + singlePlc
                                                + " not equal with stored DisplayVersion: "
                                                + GetTypeInfo(singlePlc, internalElementNodeElement.TypeGuid).VersionGuidDisplayVersionHt[(System.Guid)internalElementNodeElement.VersionGuid]);
                                        }
                                    }
                                    else
                                    {
                                        typeInfo.VersionGuidDisplayVersionHt.Add((System.Guid)internalElementNodeElement.VersionGuid, internalElementNodeElement.Version);
                                    }

                                    // The library kind is fixed per TypeGuid and family. A second
                                    // element with the same TypeGuid but, for example,
                                    // LibBasicType instead of LibType is rejected.
                                    if (internalElementNodeElement.IsLibraryElement != typeInfo.IsLibraryElement)
                                    {
                                        throw new BlockLogicException(
                                            "Type of library element:"
                                            + internalElementNodeElement.IsLibraryElement
                                            + " for Type-Guid: "
                                            + internalElementNodeElement.TypeGuid +
                                            " and PLC "
                                            + singlePlc
                                            + " not equal with stored type of library element:"
                                            + typeInfo.IsLibraryElement);
                                    }
                                }
                                else
                                {
                                    // This is the first element for this TypeGuid and family, so
                                    // its type info is built from this element. The outer
                                    // dictionary was created at the start of this branch.
                                    m_TypeGuidPlcHtTypeInfoHt[internalElementNodeElement.TypeGuid].Add(singlePlc, new TypeInfoContainer(internalElementNodeElement));
                                }
                            }

                            // The LDT name is registered uppercased with ToUpperInvariant, so
                            // "myBlock" becomes "MYBLOCK", for every family. A Type of "F" in any
                            // case selects the failsafe name table; any other Type selects the
                            // default one.
                            StoreElementName(
                                plcArray,
                                internalElementNodeElement.PlcSpecificaHt[plcString].SpecificName["LDT"].ToUpperInvariant(),
                                internalElementNodeElement,
                                "F" == internalElementNodeElement.Type.ToUpperInvariant() ? m_PlcFailsafeNsNameHtTypeGuidHt : m_PlcDefaultNsNameHtTypeGuidHt);


                            // Classic is trimmed and split on single spaces. Empty entries, such
                            // as the one "A  B" produces, are rejected. Each name is stored
                            // uppercased in both the classic and the duplicate-classic tables,
                            // choosing failsafe or default by the same Type test. The double-quote
                            // check runs only after all names were stored.
                            if (internalElementNodeElement.PlcSpecificaHt[plcString].SpecificName.TryGetValue("Classic", out buffer))
                            {
                                buffer = buffer.Trim();
                                string[] classicPersonalityNamesArray = buffer.Split(' ');
                                if (classicPersonalityNamesArray.Contains("") || classicPersonalityNamesArray.Contains(" "))
                                {
                                    throw new BlockLogicException("Error while parsing SpecificName 'Classic': '" + buffer + "' - contains too much whitespaces");
                                }
                                foreach (string classicPersonalityName in classicPersonalityNamesArray)
                                {
                                    StoreElementClassicName(
                                        plcArray,
                                        classicPersonalityName.ToUpperInvariant(),
                                        internalElementNodeElement,
                                        "F" == internalElementNodeElement.Type.ToUpper(CultureInfo.InvariantCulture) ? m_PlcFailsafeNsClassicNameHtTypeGuidHt : m_PlcDefaultNsClassicNameHtTypeGuidHt,
                                        "F" == internalElementNodeElement.Type.ToUpperInvariant() ? m_PlcFailsafeNsDuplicateClassicNameHtTypeGuidHt : m_PlcDefaultNsDuplicateClassicNameHtTypeGuidHt);
                                }
                                if (buffer.Contains('"'))
                                {
                                    throw new BlockLogicException("Error while parsing SpecificName 'Classic': '" + buffer + "'");
                                }

                            }

                        }
                        else if ("LibOBMasterCopy" == internalElementNodeElement.IsLibraryElement)
                        {

                            // Only in library scope, every family must be classic exactly when the
                            // first family is. For plcArray {A, B} with A classic and B not, this
                            // throws.
                            if (IsLibraryScope)
                            {
                                // check, that we do not mix classic and plus

                                bool isClassic = IsClassicPlcByFamily(plcString);
                                foreach (string singlePlc in plcArray)
                                {
                                    if (isClassic != IsClassicPlcByFamily(singlePlc))
                                    {
                                        throw new BlockLogicException("Mix of classic and plus targetcontext for Mastercopy '" + internalElementNodeElement.PlcSpecificaHt[plcString].SpecificName["LDT"] + "'. This is not possible!");
                                    }
                                }
                            }

                            // PlcSpecificaHt[singlePlc] is the shared specifics object, so the
                            // same OB list is read for every family. Uniqueness is still checked
                            // separately in each family's own table.
                            foreach (string singlePlc in plcArray)
                            {
                                if (internalElementNodeElement.PlcSpecificaHt[singlePlc].SpecificName.TryGetValue("OB", out buffer))
                                {
                                    var htObNumEventType = GetPlcInfo(singlePlc).ObNumHtObInfoHt;

                                    string[] EntryArray = buffer.Split(' ');
                                    foreach (string obNumEntry in EntryArray)
                                    {
                                        // int.Parse raises FormatException, not
                                        // BlockLogicException, for an entry that is not a number.
                                        int obNum = int.Parse(obNumEntry);

                                        // An OB number may be used once per family across the
                                        // whole library. A second element claiming the same OB for
                                        // the same family throws. The info stored is built from
                                        // the element's help file and string resources, plus
                                        // HelpId and ToolTipResId from the last Language read.
                                        if (!htObNumEventType.ContainsKey(obNum))
                                        {
                                            var obinfoSource = new ObInfoContainer();
                                            // source is XML
                                            obinfoSource.HelpFile = internalElementNodeElement.HelpFile;
                                            obinfoSource.HelpId = internalElementLanguage.HelpId;
                                            obinfoSource.StringResourceAssembly = internalElementNodeElement.StringResourceAssembly;
                                            obinfoSource.StringResourceName = internalElementNodeElement.StringResourceName;
                                            obinfoSource.ToolTipResId = internalElementLanguage.ToolTipResId;

                                            htObNumEventType.Add(
                                                obNum,
                                                obinfoSource);
                                        }
                                        else
                                        {
                                            throw new BlockLogicException(
                                                "OBNumber '" + obNum.ToString()
                                                + "' for PLC '" + singlePlc
                                                + "' not unique in Library");
                                        }

                                    }
                                }

                            }
                        }
                        else if ("Instruction" == internalElementNodeElement.IsLibraryElement)
                        {
                            // For an Instruction, the uppercased LDT name is tied to the
                            // VersionGuid once per programming language key of the master
                            // specifics. For example, "ADD" stored with G1 under language L makes
                            // a later "add" under L with G2 throw, because both uppercase to
                            // "ADD". The same guid passes, and the first use of L creates its
                            // inner dictionary.
                            string name = internalElementNodeElement.PlcSpecificaHt[plcString].SpecificName["LDT"].ToUpperInvariant();
                            foreach (string plangName in internalElementNodeElement.PlcSpecificaHt[plcString].LangSpezificaHt.Keys)
                            {
                                IDictionary<string, System.Guid> htVersionGuid;
                                if (m_PLangNameHtVersionGuidHt.TryGetValue(plangName, out htVersionGuid))
                                {
                                    System.Guid outGuid;
                                    if (htVersionGuid.TryGetValue(name, out outGuid))
                                    {
                                        if (outGuid != (System.Guid)internalElementNodeElement.VersionGuid)
                                        {
                                            throw new BlockLogicException(
                                                "The Name '"
                                                + name + "' for PLanguage '"
                                                + plangName + "' has differnt Version-Guids: 1) "
                                                + outGuid + " and 2) "
                                                + internalElementNodeElement.VersionGuid);
                                        }
                                    }
                                    else
                                    {
                                        htVersionGuid.Add(name, (System.Guid)internalElementNodeElement.VersionGuid);
                                    }
                                }
                                else
                                {
                                    // 1. Pla for this name
                                    m_PLangNameHtVersionGuidHt.Add(plangName, new PEDictionary<string, System.Guid>());
                                    m_PLangNameHtVersionGuidHt[plangName].Add(name, (System.Guid)internalElementNodeElement.VersionGuid);
                                }
                            }
                        }
                        // The NameList inner loop stopped on the closing NameList tag, and this
                        // Read steps past it.
                        reader.Read();
                        continue;

                    case "PartList":
                        // Each Part adds its S7CodeBlockName to InternalElementPart pair to the
                        // master specifics. PartSpecificaHt is created when the first Part is met.
                        while (reader.NodeType != XmlNodeType.EndElement || reader.Name != "PartList")
                        {
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Part")
                            {
                                string s7CodeBlockName = reader.GetAttribute("S7CodeBlockName");
                                var part = new InternalElementPart();

                                if (internalElementNodeElement.PlcSpecificaHt[plcString].PartSpecificaHt == null)
                                {
                                    internalElementNodeElement.PlcSpecificaHt[plcString].PartSpecificaHt = new PEDictionary<string, InternalElementPart>();
                                }

                                internalElementNodeElement.PlcSpecificaHt[plcString].PartSpecificaHt.Add(s7CodeBlockName, part);

                                // After stepping off the Part start tag, if the node right there
                                // is InstanceDB, it supplies DefaultNameResID and the reader is
                                // moved once more.
                                reader.Read(); // read over "Part"
                                if (reader.Name == "InstanceDB")
                                {
                                    part.DBDefaultNameResID = reader.GetAttribute("DefaultNameResID");
                                    reader.Read();
                                }

                                // hold infos (besides version guid) seperate for all plcs
                                if ("LibType" == internalElementNodeElement.IsLibraryElement ||
                                    "LibBasicType" == internalElementNodeElement.IsLibraryElement)
                                {
                                    // Only LibType and LibBasicType reach here. The code block
                                    // name is registered per family with the TypeGuid. Part info
                                    // is kept per VersionGuid and code block name: the first part
                                    // is stored, and later ones are compared against it with
                                    // CommonLibInfoIsEqual, passing IsLibraryScope.
                                    StoreS7CodeBlockName(plcArray, s7CodeBlockName, internalElementNodeElement.TypeGuid);

                                    IDictionary<string, InternalElementPart> htCommonLibFurtherInformations;
                                    if (VersionGuidCommonLibInfoS7CodeBlockNameHtInternalElementPartHt.TryGetValue(
                                        (System.Guid)internalElementNodeElement.VersionGuid,
                                        out htCommonLibFurtherInformations))
                                    {
                                        InternalElementPart comparePartInfo;
                                        if (htCommonLibFurtherInformations.TryGetValue(s7CodeBlockName, out comparePartInfo))
                                        {
                                            // if CommonLibInfo between different PLCs are not equal on different PLCs => crash (later)
                                            part.CommonLibInfoIsEqual(comparePartInfo, s7CodeBlockName, IsLibraryScope);
                                        }
                                        else
                                        {
                                            htCommonLibFurtherInformations.Add(s7CodeBlockName, part);
                                        }
                                    }
                                    else
                                    {
                                        VersionGuidCommonLibInfoS7CodeBlockNameHtInternalElementPartHt.Add((System.Guid)internalElementNodeElement.VersionGuid, new PEDictionary<string, InternalElementPart>());
                                        VersionGuidCommonLibInfoS7CodeBlockNameHtInternalElementPartHt[(System.Guid)internalElementNodeElement.VersionGuid].Add(s7CodeBlockName, part);
                                    }
                                }
                            }
                            else
                            {
                                // Any node other than a Part start tag is stepped over one at a
                                // time, until the closing PartList tag ends the loop.
                                reader.Read();
                            }
                        }
                        // Steps past the closing PartList tag.
                        reader.Read();
                        continue;

                    case "NeededSFCs":
                        // The raw element text goes to Read_Element_NeededSfx, and the result is
                        // stored on the master specifics. NeededSFBs does the same for its
                        // property.
                        internalElementNodeElement.PlcSpecificaHt[plcString].NeededSfCs = Read_Element_NeededSfx(reader.ReadString());
                        reader.Read();
                        continue;

                    case "NeededSFBs":
                        internalElementNodeElement.PlcSpecificaHt[plcString].NeededSfBs = Read_Element_NeededSfx(reader.ReadString());
                        reader.Read();
                        continue;

                    case "OptionalUsedSFCs":
                        // The text is split on single spaces into a list, so "A B" becomes {"A",
                        // "B"}. NeededDataTypes is handled the same way.
                        buffer = reader.ReadString();
                        internalElementNodeElement.PlcSpecificaHt[plcString].OptionalUsedSfCs = new List<string>(buffer.Split(' '));
                        reader.Read();
                        continue;

                    case "OptionalUsedSFBs":
                        buffer = reader.ReadString();
                        internalElementNodeElement.PlcSpecificaHt[plcString].OptionalUsedSfBs = new List<string>(buffer.Split(' '));
                        reader.Read();
                        continue;

                    case "NeededDataTypes":
                        buffer = reader.ReadString();
                        internalElementNodeElement.PlcSpecificaHt[plcString].NeededDataTypes = new List<string>(buffer.Split(' '));
                        reader.Read();
                        continue;


                    case "NeededSDTs":
                        buffer = reader.ReadString();
                        // NeededSDTs is kept as the array from Split, not wrapped in a list like
                        // the sibling sections.
                        internalElementNodeElement.PlcSpecificaHt[plcString].NeededSdTs = buffer.Split(' ');
                        reader.Read();
                        continue;


                    case "NeededFeatures":
                        // Fresh dictionaries are made for each NeededFeatures element. Each one is
                        // assigned only if Read_Element_NeededFeatures put something in it;
                        // otherwise the property keeps whatever value it had.
                        Dictionary<string, bool> neededFeaturesBoolean = new Dictionary<string, bool>();
                        Dictionary<string, InternalElementIntegerFeature> neededFeaturesInteger = new Dictionary<string, InternalElementIntegerFeature>();

                        Read_Element_NeededFeatures(reader, "NeededFeatures", neededFeaturesBoolean, neededFeaturesInteger);

                        if (neededFeaturesBoolean.Count > 0)
                        {
                            internalElementNodeElement.PlcSpecificaHt[plcString].NeededBooleanFeatures = neededFeaturesBoolean;
                        }
                        if (neededFeaturesInteger.Count > 0)
                        {
                            internalElementNodeElement.PlcSpecificaHt[plcString].NeededIntegerFeatures = neededFeaturesInteger;
                        }
                        // Moves on from where Read_Element_NeededFeatures left the reader.
                        reader.Read();
                        continue;

                    case "ForbidFurthermoreUse":
                        // set to default
                        internalElementNodeElement.PlcSpecificaHt[plcString].ForbidFurthermoreUseEsMajorVersion = 11;
                        internalElementNodeElement.PlcSpecificaHt[plcString].ForbidFurthermoreUseEsMinorVersion = 0;
                        internalElementNodeElement.PlcSpecificaHt[plcString].ForbidFurthermoreUseEsSpVersion = 0;
                        string forbidFurthermoreUseAttribute = reader.GetAttribute("StartingWithEsVersion");
                        if (!String.IsNullOrEmpty(forbidFurthermoreUseAttribute))
                        {
                            // The attribute must be "major.minor.sp" with exactly three parts,
                            // such as "15.1.0". "15.1", or "15" without a dot, throws
                            // BlockLogicException. A part that is not a number raises
                            // FormatException from int.Parse.
                            if (forbidFurthermoreUseAttribute.Contains('.'))
                            {
                                var splittedValues = forbidFurthermoreUseAttribute.Split('.');
                                if (3 != splittedValues.Length)
                                {
                                    throw new BlockLogicException("Attibut value '" + forbidFurthermoreUseAttribute + "' of StartingWithEsVersion in ForbidFurthermoreUse has an invalid format!");
                                }
                                internalElementNodeElement.PlcSpecificaHt[plcString].ForbidFurthermoreUseEsMajorVersion = int.Parse(splittedValues[0]);
                                internalElementNodeElement.PlcSpecificaHt[plcString].ForbidFurthermoreUseEsMinorVersion = int.Parse(splittedValues[1]);
                                internalElementNodeElement.PlcSpecificaHt[plcString].ForbidFurthermoreUseEsSpVersion = int.Parse(splittedValues[2]);
                            }
                            else
                            {
                                throw new BlockLogicException("Attibut value '" + forbidFurthermoreUseAttribute + "' of StartingWithEsVersion in ForbidFurthermoreUse has an invalid format!");
                            }
                        }

                        // Compares major, then minor, then sp against the current ES version. With
                        // current 15.1.0, "16.0.0" and "15.1.1" are in the future, while "15.0.9"
                        // and "15.1.0" are not.
                        if (internalElementNodeElement.PlcSpecificaHt[plcString].ForbidFurthermoreUseEsMajorVersion > m_EsMajorVersion
                            ||
                            (internalElementNodeElement.PlcSpecificaHt[plcString].ForbidFurthermoreUseEsMajorVersion == m_EsMajorVersion && internalElementNodeElement.PlcSpecificaHt[plcString].ForbidFurthermoreUseEsMinorVersion > m_EsMinorVersion)
                            ||
                            (internalElementNodeElement.PlcSpecificaHt[plcString].ForbidFurthermoreUseEsMajorVersion == m_EsMajorVersion && internalElementNodeElement.PlcSpecificaHt[plcString].ForbidFurthermoreUseEsMinorVersion == m_EsMinorVersion && internalElementNodeElement.PlcSpecificaHt[plcString].ForbidFurthermoreUseEsSpVersion > m_EsSpVersion)
                           )
                        {
                            // A future version is fatal in CreateSysLib and MergeSysLib. Otherwise
                            // the whole element is skipped through its closing tag and no
                            // conditions are attached, but the version fields set just before stay
                            // on the specifics.
                            if (m_WorkingApplicationId == "CreateSysLib" ||
                                m_WorkingApplicationId == "MergeSysLib")
                            {
                                throw new BlockLogicException("ForbidFurthermoreUse-StartingWithEsVersion '"
                                    + forbidFurthermoreUseAttribute
                                    + "' is higher than the current ES Version '"
                                    + m_EsMajorVersion.ToString() + "." + m_EsMinorVersion.ToString() + "." + m_EsSpVersion.ToString()
                                    + "'. It is not possible to annotate future versions. Annotate it, when version is developed!");
                            }
                            else
                            {
                                while ((reader.NodeType != XmlNodeType.EndElement || reader.Name != "ForbidFurthermoreUse"))
                                {
                                    // just read it and forget it
                                    reader.Read();
                                }
                                reader.Read();
                                continue;
                            }
                        }

                        // A ForbidFurthermoreUseConditions object is created only when at least
                        // one feature was read. Each of its two dictionaries is attached only if
                        // it is non-empty.
                        IDictionary<string, bool> curForbidFurthermoreUseBooleanFeatures = new PEDictionary<string, bool>();
                        IDictionary<string, InternalElementIntegerFeature> curForbidFurthermoreUseIntegerFeatures = new PEDictionary<string, InternalElementIntegerFeature>();

                        Read_Element_NeededFeatures(reader, "ForbidFurthermoreUse", curForbidFurthermoreUseBooleanFeatures, curForbidFurthermoreUseIntegerFeatures);

                        if (curForbidFurthermoreUseBooleanFeatures.Count > 0
                            ||
                            curForbidFurthermoreUseIntegerFeatures.Count > 0
                           )
                        {
                            internalElementNodeElement.PlcSpecificaHt[plcString].ForbidFurthermoreUse = new ForbidFurthermoreUseConditions();
                            if (curForbidFurthermoreUseBooleanFeatures.Count > 0)
                            {
                                internalElementNodeElement.PlcSpecificaHt[plcString].ForbidFurthermoreUse.ForbidFurthermoreUseBooleanFeatures = curForbidFurthermoreUseBooleanFeatures;
                            }
                            if (curForbidFurthermoreUseIntegerFeatures.Count > 0)
                            {
                                internalElementNodeElement.PlcSpecificaHt[plcString].ForbidFurthermoreUse.ForbidFurthermoreUseIntegerFeatures = curForbidFurthermoreUseIntegerFeatures;
                            }
                        }
                        reader.Read();
                        continue;

                    case "CompatibilityKeys":
                        // Reads the compatibility keys for the master family; the shared specifics
                        // carry them for the others.
                        Read_Element_CompatibilityKeys(reader, plcString, internalElementNodeElement);
                        reader.Read();
                        continue;

                    // Every node not handled by name, including text and closing tags, is stepped
                    // over here.
                    default:
                        reader.Read();
                        continue;
                }
            }

            // check library partinformations
            // * all PLCs must be identical

            if ("LibType" == internalElementNodeElement.IsLibraryElement ||
                "LibBasicType" == internalElementNodeElement.IsLibraryElement ||
                "LibInstruction" == internalElementNodeElement.IsLibraryElement)
            {
                // After the whole PLC element is read, each family's specifics for a library type
                // are recorded per VersionGuid and family. The first element stores its specifics.
                // A later element with the same version guid and family is compared with
                // CommonLibInfoIsEqual. This relies on plcArray being set, so Family must have
                // been read.
                foreach (string singlePlc in plcArray)
                {
                    IDictionary<string, InternalElementPLCSpezifica> pLC_InternalElementPLCSpezificaHt;
                    if (VersionGuidCommonLibInfoPLCFamilyHtInternalElementPLCSpezificaHt.TryGetValue(
                        (System.Guid)internalElementNodeElement.VersionGuid,
                        out pLC_InternalElementPLCSpezificaHt))
                    {
                        InternalElementPLCSpezifica checkedInternalElementPLCSpezifica;
                        if (pLC_InternalElementPLCSpezificaHt.TryGetValue(singlePlc,
                            out checkedInternalElementPLCSpezifica))
                        {
                            // if CommonLibInfo between different PLCs are not equal on different PLCs => crash (later)
                            internalElementNodeElement.PlcSpecificaHt[singlePlc].CommonLibInfoIsEqual(checkedInternalElementPLCSpezifica, (System.Guid)internalElementNodeElement.VersionGuid, singlePlc, IsLibraryScope);
                        }
                        else
                        {
                            // This is the first element seen for this family under an existing
                            // version guid, so its specifics become the reference for later
                            // comparisons.
                            pLC_InternalElementPLCSpezificaHt.Add(singlePlc, internalElementNodeElement.PlcSpecificaHt[singlePlc]);
                        }
                    }
                    else
                    {
                        // This is the first element seen for this version guid at all, so its
                        // inner dictionary is created and the family's specifics are stored.
                        VersionGuidCommonLibInfoPLCFamilyHtInternalElementPLCSpezificaHt.Add((System.Guid)internalElementNodeElement.VersionGuid, new PEDictionary<string, InternalElementPLCSpezifica>());
                        VersionGuidCommonLibInfoPLCFamilyHtInternalElementPLCSpezificaHt[(System.Guid)internalElementNodeElement.VersionGuid].Add(
                            singlePlc,
                            internalElementNodeElement.PlcSpecificaHt[singlePlc]);
                    }

                    // ignore forbidFurthermoreUse condition for external blocks because external blocks may be not open compilable
                    // but they may be used for getting the declared interface for the call fb block
                    if (internalElementNodeElement.TreeType != "Externals")
                    {
                        // The forbid condition is registered in the family's table keyed by
                        // version guid. The first element for a version guid wins, and later ones
                        // leave that entry unchanged. Because the specifics are shared, every
                        // family receives the same conditions object.
                        var forbidFurthermoreUseCondition = internalElementNodeElement.PlcSpecificaHt[singlePlc].ForbidFurthermoreUse;
                        if (forbidFurthermoreUseCondition != null)
                        {
                            IDictionary<Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId, ForbidFurthermoreUseConditions> plcVersionGuidForbidFurthermoreUseCondition =
                                GetPlcInfo(singlePlc).FamilyVersionGuidHtForbidFurthermoreUseConditionsHt;
                            // VersionGuid is assigned here directly as a PlcLibElementVersionId,
                            // while elsewhere in the method it is cast to System.Guid.
                            Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId curVersionGuid = internalElementNodeElement.VersionGuid;
                            if (!plcVersionGuidForbidFurthermoreUseCondition.ContainsKey(curVersionGuid))
                            {
                                plcVersionGuidForbidFurthermoreUseCondition.Add(curVersionGuid, forbidFurthermoreUseCondition);
                            }
                        }
                    }
                }
            }
        }
    }
}
