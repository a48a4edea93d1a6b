/*
 * Reads instruction-library content XML into the resource manager's palette trees and version
 * tables. Read_Content_XML walks a content file and hands each UIResource to Read_Instruction_Set,
 * which creates a palette root and descends through nested UILibFolder, UILibCategory and
 * UILibElement readers down to Read_Element_Version, where an InternalElementNode is built for
 * each accepted Version. All readers share one XmlReader: each is entered on its start tag and
 * returns positioned on its matching end tag, so the caller must step past that tag before it can
 * meet its own end tag. On the way, versions are checked and filtered, and library GUIDs and
 * versions are recorded in shared dictionaries such as m_LibGuidSwitchMinorHt,
 * TypeGuidPlcHtTypeInfoHt and VersionGuidCommonLibInfoInternalElementNodeHt. Two further methods
 * load embedded image-resource and private-compiler XML with the same reader settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.Xml;
using Siemens.Welrator.Lang.Block.Compiler.Internal;
using Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.SwTarget.Interfaces;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal sealed partial class LcsResourceManager : Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService.ILCSResourceManagerPrivate, Siemens.Welrator.Lang.PlcLibrary.DOLExternal.ILCSResourceManagerInternal, Siemens.Automation.Basics.IDlc
    {
        /// <summary>
        /// Entered with the reader on a Version start tag inside a UILibElement and returns on the
        /// matching Version end tag. The UILibElement-level values arrive as parameters and are
        /// copied onto one InternalElementNode, and the Version's children then add derivation, PLC
        /// features, DLC service and library versions. A version rejected at its start tag is only
        /// skipped to its end tag and leaves no node and no table entry. An accepted node is
        /// registered at the end, merged with any node already stored for the same VersionGuid.
        /// </summary>
        private void Read_Element_Version(XmlReader reader, InternalStructureNode internalStructureNodeElement, string imageResourceID, string stringResourceAssembly, string stringResourceName, string helpFile, string nameResId, int smallIconIndex, int bigIconIndex, string treeSortString, string commandId, string argumentKey, string argumentValue, short defaultFavourite, Guid typeGuid, string type, IDictionary<Guid, IDictionary<int, IDictionary<int, IDictionary<string, long>>>> libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt)
        {
            // Once false, every following node up to the Version end tag is only skipped, so none
            // of the child cases below run for a rejected version.
            bool isVersionAccepted = true;
            // Created when the Version start tag is accepted; the child cases and the final
            // registration rely on it being set by then.
            InternalElementNode internalElementNode = null;
            // PLC names are added only by Read_Element_PLCFeature, the one reader this list is
            // passed to, so PLCFeature children must come before CreatedByLibVersion, which
            // rejects an empty list and then uses these names.
            List<string> plcList = new List<string>();
            while (reader.NodeType != XmlNodeType.EndElement || !(reader.Name == "Version"))
            {
                string isLibraryElement;
                string stringEsVersion;
                Guid versionGuid;
                Guid libGuid;
                // Both operands are plain bools, so the non-short-circuit & gives the same result
                // as &&. End tags, and every node after a rejection, go to the else branch, which
                // only advances the reader.
                if (!(reader.NodeType == XmlNodeType.EndElement) & isVersionAccepted)
                {
            switch (reader.Name)
            {
                    case "Version":
                    {
                        // Used when NeededEsVersion is absent or empty, giving 11.0.0.
                        int neededEsMajorVersion = 11;
                        int neededEsMinorVersion = 0;
                        int neededEsSpVersion = 0;
                        // A missing or malformed VersionGUID stops the whole read with a
                        // BlockLogicException that names the element's TypeGUID.
                        if (!Guid.TryParse(reader.GetAttribute("VersionGUID"), out versionGuid))
                        {
                            throw new BlockLogicException(string.Concat(new string[]
                            {
                                "Value of attribut version guid'",
                                reader.GetAttribute("VersionGUID"),
                                "' of element with type guid'",
                                typeGuid.ToString(),
                                "' is not a GUID!"
                            }));
                        }
                        PlcLibElementVersionId plcLibElementVersionId = new PlcLibElementVersionId(versionGuid);
                        CheckForDuringDevelopmentRemovedVersionGuids((Guid)plcLibElementVersionId);
                        // An absent or empty IsLibraryElement counts as "LibType", which matters
                        // below because only LibType versions go through the instruction profile
                        // check.
                        isLibraryElement = reader.GetAttribute("IsLibraryElement");
                        if (string.IsNullOrEmpty(isLibraryElement))
                        {
                            isLibraryElement = "LibType";
                        }
                        // Accepted forms are exactly three dot-separated integers, e.g. "15.1.2"
                        // gives 15, 1, 2, or a single integer, e.g. "16" gives 16.0.0. "15.1" has
                        // two parts and throws, and non-numeric parts make int.Parse throw a
                        // FormatException.
                        stringEsVersion = reader.GetAttribute("NeededEsVersion");
                        if (!string.IsNullOrEmpty(stringEsVersion))
                        {
                            if (StringExtensions.Contains(stringEsVersion, '.'))
                            {
                                string[] esVersionParts = stringEsVersion.Split(new char[]
                                {
                                    '.'
                                });
                                if (3 != esVersionParts.Length)
                                {
                                    throw new BlockLogicException("Attribut value '" + stringEsVersion + "' of NeededEsVersion has an invalid format!");
                                }
                                neededEsMajorVersion = int.Parse(esVersionParts[0]);
                                neededEsMinorVersion = int.Parse(esVersionParts[1]);
                                neededEsSpVersion = int.Parse(esVersionParts[2]);
                            }
                            else
                            {
                                neededEsMajorVersion = int.Parse(stringEsVersion);
                            }
                        }
                        // Filtering applies only outside library scope and outside the compiler
                        // environment. There a version is dropped when IsVersionOfFutureEs reports
                        // it for the needed and current m_Es versions, or, when m_Unprofiled is
                        // false, when a LibType version is refused by IsAllowedInstruction. In
                        // library scope or in the compiler environment every version is kept.
                        if (!this.IsLibraryScope && this.m_WorkingEnvironment != WorkingContextEnvironment.Compiler && (LcsResourceManager.IsVersionOfFutureEs(neededEsMajorVersion, neededEsMinorVersion, neededEsSpVersion, this.m_EsMajorVersion, this.m_EsMinorVersion, this.m_EsSpVersion) || (!this.m_Unprofiled && "LibType" == isLibraryElement && !this.IsAllowedInstruction((Guid)plcLibElementVersionId))))
                        {
                            // No Read here: the loop's else branch steps past the start tag on the
                            // next pass.
                            isVersionAccepted = false;
                        }
                        else
                        {
                            if (null == internalElementNode)
                            {
                                internalElementNode = new InternalElementNode(internalStructureNodeElement, this);
                            }
                            // The UILibElement-level values were captured before the Versions
                            // element was reached, so every Version of the same element receives
                            // the same ones.
                            internalElementNode.NeededEsMajorVersion = neededEsMajorVersion;
                            internalElementNode.NeededEsMinorVersion = neededEsMinorVersion;
                            internalElementNode.NeededEsSpVersion = neededEsSpVersion;
                            internalElementNode.VersionGuid = plcLibElementVersionId;
                            internalElementNode.IsLibraryElement = isLibraryElement;
                            internalElementNode.StringResourceAssembly = stringResourceAssembly;
                            internalElementNode.StringResourceName = stringResourceName;
                            internalElementNode.NameResId = nameResId;
                            internalElementNode.SmallIconIndex = smallIconIndex;
                            internalElementNode.BigIconIndex = bigIconIndex;
                            internalElementNode.TreeSortString = treeSortString;
                            internalElementNode.HelpFile = helpFile;
                            internalElementNode.ImageResourceID = imageResourceID;
                            internalElementNode.CommandId = commandId;
                            // Only null is replaced by "IECPL.LibBlock"; an empty CommandID
                            // attribute is kept as given.
                            if (null == internalElementNode.CommandId)
                            {
                                internalElementNode.CommandId = "IECPL.LibBlock";
                            }
                            internalElementNode.ArgumentKey = argumentKey;
                            // Likewise, only a null ArgumentKey becomes "LibBlockName".
                            if (null == internalElementNode.ArgumentKey)
                            {
                                internalElementNode.ArgumentKey = "LibBlockName";
                            }
                            internalElementNode.ArgumentValue = argumentValue;
                            internalElementNode.DefaultFavourite = defaultFavourite;
                            internalElementNode.Type = type;
                            internalElementNode.TypeGuid = typeGuid;
                            // stringEsVersion is reused for SubMinorVersion; an absent or empty
                            // value gives 0, while non-numeric text throws a FormatException.
                            stringEsVersion = reader.GetAttribute("SubMinorVersion");
                            if (!string.IsNullOrEmpty(stringEsVersion))
                            {
                                internalElementNode.SubMinorVersion = int.Parse(stringEsVersion);
                            }
                            else
                            {
                                internalElementNode.SubMinorVersion = 0;
                            }
                            internalElementNode.Version = reader.GetAttribute("DisplayVersion");
                            internalElementNode.IsLibraryElement = reader.GetAttribute("IsLibraryElement");
                            if (string.IsNullOrEmpty(internalElementNode.IsLibraryElement))
                            {
                                internalElementNode.IsLibraryElement = "LibType";
                            }
                            // Steps past the accepted start tag so the next pass sees its first
                            // child.
                            reader.Read();
                        }
                        break;
                    }
                    case "DerivedFrom":
                        // In this case and the cases that follow, internalElementNode is used
                        // directly. This assumes the <Version> start tag was accepted first.
                        // Children of a filtered version never get here, because isVersionAccepted is false.
                        this.Read_DerivedFrom(reader, internalElementNode);
                        reader.Read();
                        break;
                    case "PLCFeature":
                        this.Read_Element_PLCFeature(reader, internalElementNode, plcList);
                        reader.Read();
                        break;
                    case "AdditionalArguments":
                        Read_Element_AdditionalArguments(reader, internalElementNode);
                        reader.Read();
                        break;
                    case "DLCServiceID":
                        // ReadString consumes the element's text and leaves the reader at its end
                        // tag, which the Read below steps over.
                        internalElementNode.DlcServiceID = reader.ReadString();
                        // The service id is verified only when m_WorkingApplicationId is
                        // "CreateSysLib". If the current context's DlcManager.Load returns null, a
                        // default working context and then a WorkingContextEnvironment.Tia project
                        // context are tried, and the read fails only when all three return null.
                        // In any other application the id is stored unchecked.
                        if (this.m_WorkingApplicationId == "CreateSysLib" && null == this.m_WorkingContext.DlcManager.Load(internalElementNode.DlcServiceID))
                        {
                            IWorkingContext defaultWorkingContext = new WorkingContext(true, WorkingContextEnvironment.Default, "CreateSysLib");
                            if (null == defaultWorkingContext.DlcManager.Load(internalElementNode.DlcServiceID))
                            {
                                IWorkingContext projectWorkingContext = new WorkingContext(false, WorkingContextEnvironment.Tia, "CreateSysLib", "Project");
                                if (null == projectWorkingContext.DlcManager.Load(internalElementNode.DlcServiceID))
                                {
                                    throw new BlockLogicException("Error loading DLCServiceID '" + internalElementNode.DlcServiceID + "' !");
                                }
                            }
                        }
                        reader.Read();
                        break;
                    case "CreatedByLibVersion":
                    {
                        // LibGUID is mandatory and becomes the node's LibGuid.
                        if (!Guid.TryParse(reader.GetAttribute("LibGUID"), out libGuid))
                        {
                            throw new BlockLogicException(string.Concat(new string[]
                            {
                                "Value of attribut LibGUID '",
                                reader.GetAttribute("LibGUID"),
                                "' of element with type guid '",
                                typeGuid.ToString(),
                                "' is not a GUID!"
                            }));
                        }
                        internalElementNode.LibGuid = libGuid;
                        bool switchMinor = false;
                        // SwitchMinor is optional and means false when absent; when present it
                        // must pass bool.TryParse, e.g. "true" or "False", or the read fails.
                        string switchMinorText = reader.GetAttribute("SwitchMinor");
                        if (switchMinorText != null && !bool.TryParse(switchMinorText, out switchMinor))
                        {
                            throw new BlockLogicException(string.Concat(new string[]
                            {
                                "Value of attribut SwitchMinor '",
                                reader.GetAttribute("SwitchMinor"),
                                "' of element with type guid '",
                                typeGuid.ToString(),
                                "' is not a bool!"
                            }));
                        }
                        bool storedSwitchMinor;
                        // The first SwitchMinor seen for a LibGuid is stored, and every later
                        // element of the same library must carry the same value, counting an
                        // absent attribute as false, or the read fails.
                        if (!this.m_LibGuidSwitchMinorHt.TryGetValue(internalElementNode.LibGuid, out storedSwitchMinor))
                        {
                            this.m_LibGuidSwitchMinorHt.Add(internalElementNode.LibGuid, switchMinor);
                        }
                        else if (storedSwitchMinor != switchMinor)
                        {
                            throw new BlockLogicException("The attribut SwitchMinor of library with LibGUID'" + internalElementNode.LibGuid.ToString() + "' is stored inconsistently!");
                        }
                        // One fixed library GUID is exempt from the display version comparison
                        // below; three others are rejected outright as obsolete.
                        Guid versionCheckExemptLibGuid = new Guid("84314C2C-B286-41C2-9A75-32EA79E15D4B");
                        Guid obsoleteLibGuid1 = new Guid("E837F24E-1B76-4D6D-8306-434A1DE694BE");
                        Guid obsoleteLibGuid2 = new Guid("342626C2-AA94-4924-A24B-A0BA6C303D2B");
                        Guid obsoleteLibGuid3 = new Guid("69FC530B-20D1-488B-8274-C4EA2F3BED24");
                        if (obsoleteLibGuid1 == internalElementNode.LibGuid || obsoleteLibGuid2 == internalElementNode.LibGuid || obsoleteLibGuid3 == internalElementNode.LibGuid)
                        {
                            throw new BlockLogicException("Library with LibGuid: '" + internalElementNode.LibGuid.ToString() + "' is obsolete. Please remove from library storage \\lib\\spec and get the new one!");
                        }
                        // An element whose PLCFeature children are missing, or come after this
                        // tag, fails here.
                        if (0 == plcList.Count)
                        {
                            throw new BlockLogicException("PLCs missing in library element");
                        }
                        string createdByDisplayVersion = reader.GetAttribute("DisplayVersion");
                        internalElementNode.CreatedByLibVersion = createdByDisplayVersion;
                        int createdByMajor;
                        int createdByMinor;
                        // createdByMajor and createdByMinor come from the library's display
                        // version and feed both version tables below.
                        DisplayVersionToMajorMinorVersions(createdByDisplayVersion, out createdByMajor, out createdByMinor);
                        // The element's own DisplayVersion must not be higher than the creating
                        // library's: a positive CompareDisplayVersions result rejects the element,
                        // except for the exempt library GUID.
                        if (versionCheckExemptLibGuid != internalElementNode.LibGuid && 0 < CompareDisplayVersions(internalElementNode.Version, internalElementNode.CreatedByLibVersion))
                        {
                            throw new BlockLogicException("Element-DisplayVersion: " + internalElementNode.Version + " is higher than Library-DisplayVersion: " + internalElementNode.CreatedByLibVersion);
                        }
                        // Records the creating library version (flag true) for the element's type
                        // and PLCs. The caller's table is passed through unchanged and is null
                        // when the read started from a public Read_Instruction_Set overload.
                        this.SaveLibVersionsForLibGuid(internalElementNode.TreeType, createdByMajor, createdByMinor, internalElementNode.LibGuid, true, internalElementNode.TypeGuid, plcList, internalElementNode.PlcSpecificaHt, libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt);
                        IDictionary<string, LcsResourceManager.TypeInfoContainer> typeInfoByPlc;
                        // When per-PLC type info exists for this TypeGuid, every PLC in plcList
                        // must be a key in it, because the indexer is used directly. An empty
                        // LibGuid there is claimed by this library; a different non-empty one
                        // makes the read fail, so per PLC a type GUID belongs to one library.
                        if (this.TypeGuidPlcHtTypeInfoHt.TryGetValue(internalElementNode.TypeGuid, out typeInfoByPlc))
                        {
                            foreach (string plc in plcList)
                            {
                                if (Guid.Empty != typeInfoByPlc[plc].LibGuid)
                                {
                                    if (internalElementNode.LibGuid != typeInfoByPlc[plc].LibGuid)
                                    {
                                        throw new BlockLogicException(string.Concat(new string[]
                                        {
                                            "Lib-Guid:",
                                            internalElementNode.LibGuid.ToString(),
                                            " for Type-Guid: ",
                                            internalElementNode.TypeGuid.ToString(),
                                            " and PLC ",
                                            plc,
                                            " not equal with stored Lib-Guid:",
                                            typeInfoByPlc[plc].LibGuid.ToString()
                                        }));
                                    }
                                }
                                else
                                {
                                    typeInfoByPlc[plc].LibGuid = internalElementNode.LibGuid;
                                }
                                // The creating version is added to each PLC's LibVersionsList
                                // whether the LibGuid was just set or already matched.
                                this.SaveLibVersionsForTypeGuid(createdByMajor, createdByMinor, internalElementNode.LibGuid, typeInfoByPlc[plc].LibVersionsList);
                            }
                        }
                        reader.Read();
                        break;
                    }
                    case "UsingByLibVersion":
                    {
                        // The text holds display versions separated by single spaces, and each
                        // entry must contain a dot; dotless entries are rejected with a format
                        // message.
                        string[] usingByLibVersions = reader.ReadString().Split(new char[]
                        {
                            ' '
                        });
                        // Requires CreatedByLibVersion to have been read earlier in this Version,
                        // because its value is split here and the SwitchMinor entry of its LibGuid
                        // is looked up below.
                        string[] createdByVersionParts = internalElementNode.CreatedByLibVersion.Split(new char[]
                        {
                            '.'
                        });
                        // Drops the first character of the major part, e.g. a CreatedByLibVersion
                        // of "V2.1" gives "V2" and then 2.
                        int createdByMajorNumber = int.Parse(createdByVersionParts[0].Remove(0, 1));
                        foreach (string usingByLibVersion in usingByLibVersions)
                        {
                            if (!StringExtensions.Contains(usingByLibVersion, '.'))
                            {
                                throw new BlockLogicException("The value: '" + usingByLibVersion + "' of the attribut UsingByLibVersion of the Element with VersionGuid '" + internalElementNode.VersionGuid.ToString() + "' has an obsolete format. Look at scheme for current definition. Fix the XML and rebuild the library.");
                            }
                            int usingByMajor;
                            int usingByMinor;
                            DisplayVersionToMajorMinorVersions(usingByLibVersion, out usingByMajor, out usingByMinor);
                            // With SwitchMinor set, only the exact creating version is implied,
                            // e.g. created "V2.1" forbids the entry "V2.1" but allows "V2.3".
                            // Without it the whole creating major is implied, so any entry whose
                            // parsed major equals 2 is rejected.
                            if (this.m_LibGuidSwitchMinorHt[internalElementNode.LibGuid])
                            {
                                if (internalElementNode.CreatedByLibVersion == usingByLibVersion)
                                {
                                    throw new BlockLogicException("The Element with VersionGuid '" + internalElementNode.VersionGuid.ToString() + "' is created in Libraryversion '" + internalElementNode.CreatedByLibVersion + "'. Do not specify this version in UsingByLibVersion, because it is implicitly set.");
                                }
                            }
                            else if (createdByMajorNumber == usingByMajor)
                            {
                                throw new BlockLogicException("The Element with VersionGuid '" + internalElementNode.VersionGuid.ToString() + "' is created in Libraryversion '" + createdByVersionParts[0] + "'. Do not specify this major version in UsingByLibVersion, because it is implicitly set.");
                            }
                            // Each accepted entry is stored on the node, added to every PLC's
                            // LibVersionsList when type info exists, and recorded in the
                            // per-library table with flag false, unlike the creating version.
                            internalElementNode.UsingByLibVersionList.Add(usingByLibVersion);
                            IDictionary<string, LcsResourceManager.TypeInfoContainer> usingTypeInfoByPlc;
                            if (this.TypeGuidPlcHtTypeInfoHt.TryGetValue(internalElementNode.TypeGuid, out usingTypeInfoByPlc))
                            {
                                foreach (string usingPlc in plcList)
                                {
                                    this.SaveLibVersionsForTypeGuid(usingByMajor, usingByMinor, internalElementNode.LibGuid, usingTypeInfoByPlc[usingPlc].LibVersionsList);
                                }
                            }
                            this.SaveLibVersionsForLibGuid(internalElementNode.TreeType, usingByMajor, usingByMinor, internalElementNode.LibGuid, false, internalElementNode.TypeGuid, plcList, internalElementNode.PlcSpecificaHt, libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt);
                        }
                        reader.Read();
                        break;
                    }
                    default:
                        reader.Read();
                        break;
                }
            }
                else
                {
                    reader.Read();
                }
            }
            // A rejected version ends here with nothing registered.
            if (isVersionAccepted)
            {
                InternalElementNode commonLibInfoNode;
                // When an earlier element already registered this VersionGuid,
                // CommonLibInfoIsEqual compares the new node with the stored one.
                if (this.VersionGuidCommonLibInfoInternalElementNodeHt.TryGetValue((Guid)internalElementNode.VersionGuid, out commonLibInfoNode))
                {
                    internalElementNode.CommonLibInfoIsEqual(commonLibInfoNode, this.IsLibraryScope);
                    // A stored node from the "Externals" tree is replaced by the first node from
                    // any other tree, so non-external nodes win the common entry.
                    if ("Externals" == commonLibInfoNode.TreeType && "Externals" != internalElementNode.TreeType)
                    {
                        this.VersionGuidCommonLibInfoInternalElementNodeHt[(Guid)internalElementNode.VersionGuid] = internalElementNode;
                        commonLibInfoNode = internalElementNode;
                    }
                    // In library scope, external nodes are kept in lists per VersionGuid so they
                    // can be removed once a non-external node for that VersionGuid exists; this
                    // works in either reading order, because an external read later is added and
                    // then removed at once.
                    if (this.IsLibraryScope)
                    {
                        if ("Externals" == internalElementNode.TreeType)
                        {
                            if (!this.m_VersionGuidExternalInternalElementNodeListHt.ContainsKey(internalElementNode.VersionGuid))
                            {
                                this.m_VersionGuidExternalInternalElementNodeListHt.Add(internalElementNode.VersionGuid, new List<InternalElementNode>());
                            }
                            this.m_VersionGuidExternalInternalElementNodeListHt[internalElementNode.VersionGuid].Add(internalElementNode);
                        }
                        List<InternalElementNode> list;
                        if ("Externals" != commonLibInfoNode.TreeType && this.m_VersionGuidExternalInternalElementNodeListHt.TryGetValue(internalElementNode.VersionGuid, out list))
                        {
                            // Iterates backwards so removals don't shift the indices still to be
                            // visited. Each external node is detached from its parent's child list
                            // and dropped from the tracking list.
                            for (int j = list.Count; j > 0; j--)
                            {
                                InternalElementNode externalNode = list[j - 1];
                                InternalNode parent = externalNode.Parent;
                                parent.InternalNodeList.Remove(externalNode);
                                list.Remove(externalNode);
                            }
                            // The list stays in the table, now empty.
                            return;
                        }
                    }
                }
                else
                {
                    // The first node for a VersionGuid becomes the common entry; in library scope
                    // an external one also starts its tracking list.
                    this.VersionGuidCommonLibInfoInternalElementNodeHt.Add((Guid)internalElementNode.VersionGuid, internalElementNode);
                    if (this.IsLibraryScope && "Externals" == internalElementNode.TreeType)
                    {
                        this.m_VersionGuidExternalInternalElementNodeListHt.Add(internalElementNode.VersionGuid, new List<InternalElementNode>());
                        this.m_VersionGuidExternalInternalElementNodeListHt[internalElementNode.VersionGuid].Add(internalElementNode);
                    }
                }
            }
        }
        
        /// <summary>
        /// Decides whether a version GUID is permitted, in three tiers:
        /// s_ActiveInstructionProfilesNullObject allows everything, a loaded
        /// m_ActiveInstructionProfiles map allows only its checked entries, and with no map the
        /// question goes to m_InstructionProfileService.
        /// </summary>
        private bool IsAllowedInstruction(Guid versionGuid)
        {
            if (this.m_ActiveInstructionProfiles == LcsResourceManager.s_ActiveInstructionProfilesNullObject)
            {
                return true;
            }
            // Profiles are keyed by the GUID's default string form, lowercase hex with hyphens.
            string text = versionGuid.ToString();
            if (this.m_ActiveInstructionProfiles != null)
            {
                IInstructionElement instructionElement;
                // An unknown GUID, or a CheckState of Unchecked or Indeterminate, is not allowed.
                return this.m_ActiveInstructionProfiles.TryGetValue(text, out instructionElement) && instructionElement.IsChecked == CheckState.Checked;
            }
            return this.m_InstructionProfileService.IsAllowedInstruction(text);
        }
        
        /// <summary>
        /// Entered on a UILibElement start tag and returns on its end tag. Element attributes are
        /// read once; StringResource and Visualization values are collected into locals and passed
        /// with them to Read_Element_Version for each Version inside Versions, so each accepted
        /// version can yield one node.
        /// </summary>
        private void Read_Instruction_Element(XmlReader reader, InternalStructureNode internalStructureNodeElement, IDictionary<Guid, IDictionary<int, IDictionary<int, IDictionary<string, long>>>> libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt)
        {
            // These locals are read when each Version is reached, so StringResource and
            // Visualization values only reach the versions if they come before Versions in the
            // element.
            string imageResourceID = null;
            string nameResId = null;
            string smallIconIndex = null;
            string bigIconIndex = null;
            string sortKey = null;
            string stringResourceAssembly = null;
            string stringResourceName = null;
            while (reader.NodeType != XmlNodeType.EndElement || !(reader.Name == "UILibElement"))
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "UILibElement")
                {
                    string type = reader.GetAttribute("Type");
                    string helpFile = reader.GetAttribute("HelpFile");
                    string commandId = reader.GetAttribute("CommandID");
                    string argumentKey = reader.GetAttribute("ArgumentKey");
                    string argumentValue = reader.GetAttribute("ArgumentValue");
                    string defaultFavouriteText = reader.GetAttribute("DefaultFavourite");
                    short defaultFavourite;
                    // DefaultFavourite is -1 when absent; a present value must fit a short, or
                    // short.Parse throws.
                    if (defaultFavouriteText != null)
                    {
                        defaultFavourite = short.Parse(defaultFavouriteText);
                    }
                    else
                    {
                        defaultFavourite = -1;
                    }
                    Guid typeGuid;
                    // TypeGUID is mandatory and is passed to every version of this element.
                    if (!Guid.TryParse(reader.GetAttribute("TypeGUID"), out typeGuid))
                    {
                        throw new BlockLogicException("Value of attribut type guid'" + reader.GetAttribute("TypeGUID") + "' is not a GUID!");
                    }
                    // The first pass still sees the UILibElement start tag and falls into the
                    // default case, which steps past it.
                    while (reader.NodeType != XmlNodeType.EndElement || !(reader.Name == "UILibElement"))
                    {
                        switch (reader.Name)
                        {
                        case "StringResource":
                            stringResourceAssembly = reader.GetAttribute("Assembly");
                            stringResourceName = reader.GetAttribute("ResourceName");
                            reader.Read();
                            break;
                        case "Visualization":
                            nameResId = reader.GetAttribute("NameResID");
                            smallIconIndex = reader.GetAttribute("SmallIconIndex");
                            bigIconIndex = reader.GetAttribute("BigIconIndex");
                            sortKey = reader.GetAttribute("SortKey");
                            imageResourceID = reader.GetAttribute("ImageResource");
                            reader.Read();
                            break;
                        case "Versions":
                            while (reader.NodeType != XmlNodeType.EndElement || !(reader.Name == "Versions"))
                            {
                                if (reader.NodeType == XmlNodeType.Element && reader.Name == "Version")
                                {
                                    // Icon indexes are parsed per Version from the captured
                                    // strings, with 0 when absent.
                                    int smallIcon = smallIconIndex != null ? int.Parse(smallIconIndex) : 0;
                                    int bigIcon = bigIconIndex != null ? int.Parse(bigIconIndex) : 0;
                                    // Returns on the Version end tag; the next pass falls into the
                                    // else branch, which steps past it.
                                    this.Read_Element_Version(reader, internalStructureNodeElement, imageResourceID, stringResourceAssembly, stringResourceName, helpFile, nameResId, smallIcon, bigIcon, sortKey, commandId, argumentKey, argumentValue, defaultFavourite, typeGuid, type, libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt);
                                }
                                else
                                {
                                    reader.Read();
                                }
                            }
                            // Steps past the Versions end tag so the loop continues with the
                            // element's remaining children.
                            reader.Read();
                            break;
                        default:
                            reader.Read();
                            break;
                        }
                    }
                }
                else
                {
                    reader.Read();
                }
            }
        }
        
        /// <summary>
        /// Creates a Category node under the given folder, fills its resource and visualization
        /// data and reads UILibElement children into it. Returns on the first UILibCategory end
        /// tag.
        /// </summary>
        private void Read_Instruction_Category(XmlReader reader, InternalStructureNode internalStructureNodeFolderElement, IDictionary<Guid, IDictionary<int, IDictionary<int, IDictionary<string, long>>>> libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt)
        {
            InternalStructureNode internalStructureNode = new InternalStructureNode(internalStructureNodeFolderElement, LCSStructureTypes.Category, this);
            // The reader isn't advanced before the loop, so the first pass meets the category's
            // own start tag and takes the UILibCategory case, which clears the string resource
            // fields and moves on.
            while (reader.NodeType != XmlNodeType.EndElement || !(reader.Name == "UILibCategory"))
            {
                switch (reader.Name)
                {
                case "StringResource":
                    internalStructureNode.StringResourceAssembly = reader.GetAttribute("Assembly");
                    internalStructureNode.StringResourceName = reader.GetAttribute("ResourceName");
                    reader.Read();
                    break;
                case "Visualization":
                {
                    internalStructureNode.NameResId = reader.GetAttribute("NameResID");
                    // A missing SmallIconIndex or BigIconIndex gives 0; non-numeric text throws a
                    // FormatException.
                    string iconIndexText = reader.GetAttribute("SmallIconIndex");
                    int smallIcon;
                    if (iconIndexText != null)
                    {
                        smallIcon = int.Parse(iconIndexText);
                    }
                    else
                    {
                        smallIcon = 0;
                    }
                    internalStructureNode.SmallIconIndex = smallIcon;
                    iconIndexText = reader.GetAttribute("BigIconIndex");
                    int bigIcon;
                    if (iconIndexText != null)
                    {
                        bigIcon = int.Parse(iconIndexText);
                    }
                    else
                    {
                        bigIcon = 0;
                    }
                    internalStructureNode.BigIconIndex = bigIcon;
                    internalStructureNode.TreeSortString = reader.GetAttribute("SortKey");
                    internalStructureNode.ImageResourceID = reader.GetAttribute("ImageResource");
                    reader.Read();
                    break;
                }
                case "UILibCategory":
                    internalStructureNode.StringResourceAssembly = null;
                    internalStructureNode.StringResourceName = null;
                    reader.Read();
                    break;
                case "UILibElement":
                    // The element reader returns on its end tag, and Read steps past it before the
                    // next child is examined.
                    this.Read_Instruction_Element(reader, internalStructureNode, libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt);
                    reader.Read();
                    break;
                default:
                    reader.Read();
                    break;
                }
            }
        }
        
        /// <summary>
        /// Creates a Folder node under the given parent, taking ToolTipResID, CommandID and
        /// ArgumentKey from the start tag, then reads resources, visualization and child folders,
        /// categories and elements. Folders nest to any depth through the recursive call.
        /// </summary>
        private void Read_Instruction_Folder(XmlReader reader, InternalNode internalParentNode, IDictionary<Guid, IDictionary<int, IDictionary<int, IDictionary<string, long>>>> libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt)
        {
            InternalStructureNode internalStructureNode = new InternalStructureNode(internalParentNode, LCSStructureTypes.Folder, this);
            internalStructureNode.ToolTipResId = reader.GetAttribute("ToolTipResID");
            internalStructureNode.CommandId = reader.GetAttribute("CommandID");
            internalStructureNode.ArgumentKey = reader.GetAttribute("ArgumentKey");
            // Steps past the folder's own start tag; without it the first pass would see
            // UILibFolder and recurse into the same folder again.
            reader.Read();
            while (reader.NodeType != XmlNodeType.EndElement || !(reader.Name == "UILibFolder"))
            {
                switch (reader.Name)
                {
                case "StringResource":
                    internalStructureNode.StringResourceAssembly = reader.GetAttribute("Assembly");
                    internalStructureNode.StringResourceName = reader.GetAttribute("ResourceName");
                    reader.Read();
                    break;
                case "Visualization":
                {
                    internalStructureNode.NameResId = reader.GetAttribute("NameResID");
                    string iconIndexText = reader.GetAttribute("SmallIconIndex");
                    int smallIcon;
                    if (iconIndexText != null)
                    {
                        smallIcon = int.Parse(iconIndexText);
                    }
                    else
                    {
                        smallIcon = 0;
                    }
                    internalStructureNode.SmallIconIndex = smallIcon;
                    iconIndexText = reader.GetAttribute("BigIconIndex");
                    int bigIcon;
                    if (iconIndexText != null)
                    {
                        bigIcon = int.Parse(iconIndexText);
                    }
                    else
                    {
                        bigIcon = 0;
                    }
                    internalStructureNode.BigIconIndex = bigIcon;
                    internalStructureNode.TreeSortString = reader.GetAttribute("SortKey");
                    internalStructureNode.ImageResourceID = reader.GetAttribute("ImageResource");
                    reader.Read();
                    break;
                }
                case "UILibFolder":
                    // Each nested reader returns on its own end tag; the Read after it matters
                    // most here, since a nested UILibFolder end tag left current would end this
                    // folder's loop too early.
                    this.Read_Instruction_Folder(reader, internalStructureNode, libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt);
                    reader.Read();
                    break;
                case "UILibCategory":
                    this.Read_Instruction_Category(reader, internalStructureNode, libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt);
                    reader.Read();
                    break;
                case "UILibElement":
                    this.Read_Instruction_Element(reader, internalStructureNode, libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt);
                    reader.Read();
                    break;
                default:
                    reader.Read();
                    break;
                }
            }
        }
        
        /// <summary>
        /// The overload Read_Content_XML calls: the palette name comes from the Palette attribute
        /// and the caller's version table is filled.
        /// </summary>
        private void Read_Instruction_Set(XmlReader reader, IDictionary<Guid, IDictionary<int, IDictionary<int, IDictionary<string, long>>>> libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt)
        {
            this.Read_Instruction_Set(reader, null, libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt);
        }
        
        /// <summary>
        /// Public entry with a palette name that overrides the Palette attribute; no version table
        /// is kept, so null is passed on.
        /// </summary>
        public void Read_Instruction_Set(XmlReader reader, string palette)
        {
            this.Read_Instruction_Set(reader, palette, null);
        }
        
        /// <summary>
        /// Public entry using the Palette attribute and no version table.
        /// </summary>
        public void Read_Instruction_Set(XmlReader reader)
        {
            this.Read_Instruction_Set(reader, null, null);
        }
        
        /// <summary>
        /// Entered on a UIResource start tag, whose attributes it reads, and returns on its end
        /// tag. Each call adds a new parentless root to InternalPaletteNodeList, so reading the
        /// same resource twice yields two roots.
        /// </summary>
        private void Read_Instruction_Set(XmlReader reader, string palette, IDictionary<Guid, IDictionary<int, IDictionary<int, IDictionary<string, long>>>> libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt)
        {
            InternalNode internalNode = new InternalNode(null, this);
            this.InternalPaletteNodeList.Add(internalNode);
            if (palette != null)
            {
                internalNode.TreeType = palette;
            }
            else
            {
                internalNode.TreeType = reader.GetAttribute("Palette");
            }
            internalNode.ImageResourceID = reader.GetAttribute("ImageResource");
            internalNode.StringResourceAssembly = null;
            internalNode.StringResourceName = null;
            // Without an ImageResource attribute the root uses m_DefaultResourceID.
            if (internalNode.ImageResourceID == null)
            {
                internalNode.ImageResourceID = this.m_DefaultResourceID;
            }
            while (reader.NodeType != XmlNodeType.EndElement || !(reader.Name == "UIResource"))
            {
                string name = reader.Name;
                // Only UILibFolder children are read; any other node directly under UIResource is
                // skipped.
                if (name == "UILibFolder")
                {
                    this.Read_Instruction_Folder(reader, internalNode, libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt);
                    reader.Read();
                }
                else
                {
                    reader.Read();
                }
            }
        }
        
        /// <summary>
        /// Reads the image resource definitions embedded in the BlockLogicResource assembly and
        /// passes them to Read_ImageResources. A missing resource stream fails at once with a
        /// BlockLogicException.
        /// </summary>
        private void Read_ImageResource_XML()
        {
            XmlReaderSettings xmlReaderSettings = SecureXmlReaderSettings.CreateXmlReaderSettings();
            xmlReaderSettings.IgnoreComments = true;
            xmlReaderSettings.IgnoreWhitespace = true;
            Stream manifestResourceStream = BlockLogicResource.Assembly.GetManifestResourceStream("Siemens.Welrator.PlcLanguages.BlockLogic._Resource.LibraryImageResource.xml");
            if (manifestResourceStream == null)
            {
                throw new BlockLogicException("Error getting stream from Siemens.Welrator.PlcLanguages.BlockLogic._Resource.LibraryImageResource.xml!");
            }
            XmlReader xmlReader = XmlReader.Create(manifestResourceStream, xmlReaderSettings);
            this.Read_ImageResources(xmlReader);
            xmlReader.Close();
        }
        
        /// <summary>
        /// Same pattern for the embedded private compiler XML, which is handed to
        /// ReadPrivateCompiler.
        /// </summary>
        private void ReadPrivateCompilerXML()
        {
            XmlReaderSettings xmlReaderSettings = SecureXmlReaderSettings.CreateXmlReaderSettings();
            xmlReaderSettings.IgnoreComments = true;
            xmlReaderSettings.IgnoreWhitespace = true;
            Stream manifestResourceStream = BlockLogicResource.Assembly.GetManifestResourceStream("Siemens.Welrator.PlcLanguages.BlockLogic._Resource.LibraryPrivateCompiler.xml");
            if (manifestResourceStream == null)
            {
                throw new BlockLogicException("Error getting stream from Siemens.Welrator.PlcLanguages.BlockLogic._Resource.LibraryPrivateCompiler.xml!");
            }
            XmlReader xmlReader = XmlReader.Create(manifestResourceStream, xmlReaderSettings);
            this.ReadPrivateCompiler(xmlReader);
            xmlReader.Close();
        }
        
        /// <summary>
        /// Reads one content file from disk into palette trees, then prunes classic names that are
        /// not unique from the default and failsafe namespace tables. The pruning runs after the
        /// whole file, so the entries of every element are present when it runs.
        /// </summary>
        private void Read_Content_XML(string filename, IDictionary<Guid, IDictionary<int, IDictionary<int, IDictionary<string, long>>>> libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt)
        {
            XmlReaderSettings xmlReaderSettings = SecureXmlReaderSettings.CreateXmlReaderSettings();
            xmlReaderSettings.IgnoreComments = true;
            xmlReaderSettings.IgnoreWhitespace = true;
            // A new NameTable per file keeps the names of this reader apart from other readers.
            xmlReaderSettings.NameTable = new NameTable();
            XmlReader xmlReader = XmlReader.Create(filename, xmlReaderSettings);
            bool contentEnded = false;
            // The reader starts before the first node, so the first pass only reads; every node
            // outside UIContent is skipped until the Content end tag.
            while (xmlReader.NodeType != XmlNodeType.EndElement || !(xmlReader.Name == "Content"))
            {
                string name = xmlReader.Name;
                if (!(name == "UIContent"))
                {
                    xmlReader.Read();
                }
                else
                {
                    // Scans UIContent for UIResource sets. Reaching </Content> inside it stops the
                    // whole read through contentEnded, which guards against a missing </UIContent>.
                    while (xmlReader.NodeType != XmlNodeType.EndElement || !(xmlReader.Name == "UIContent"))
                    {
                        if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "UIResource")
                        {
                            // Returns on the UIResource end tag; the next pass's else branch steps
                            // past it.
                            this.Read_Instruction_Set(xmlReader, libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt);
                        }
                        else if (xmlReader.NodeType == XmlNodeType.EndElement && xmlReader.Name == "Content")
                        {
                            contentEnded = true;
                            break;
                        }
                        else
                        {
                            xmlReader.Read();
                        }
                    }
                    // Steps past the UIContent end tag before looking for further UIContent
                    // sections.
                    xmlReader.Read();
                }
                if (contentEnded)
                {
                    break;
                }
            }
            // Both cleanups also run when the read stopped through contentEnded.
            this.ClearNotUniqueClassicNames(this.m_PlcDefaultNsClassicNameHtTypeGuidHt);
            this.ClearNotUniqueClassicNames(this.m_PlcFailsafeNsClassicNameHtTypeGuidHt);
            xmlReader.Close();
        }
    }
}
