/*
 * Turns a tree of palette, folder, category and element nodes into nested XML, and can first merge
 * and sort such trees across resource managers. The write methods descend from a palette node
 * (UIResource) through folders (UILibFolder) and categories (UILibCategory) to elements
 * (UILibElement). Each Begin method leaves its element open for the caller to close. The combine
 * methods copy this manager's palette tree into a target manager. They reuse palette, folder and
 * category nodes whose describing fields all match, drop nodes left without children, and merge
 * the per-library SwitchMinor flags, which must agree. WriteOptimizedContent combines, then sorts
 * by TreeSortString, then writes, all on a fresh helper manager, while WriteLibrarySummary and
 * ReadPrivateCompiler handle the separate summary output and private compiler input.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Attributes.Exceptions;
using System;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using System.Globalization;
using System.Text;
using System.Xml;
using System.Reflection;
using System.Collections.Generic;
using Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService;
using System.Linq;
using Siemens.Welrator.Lang.Library.SystemLibraryInt;
using Siemens.Automation.Basics;


namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>
    /// This class holds the main functionality of this compiler plugin <see cref="LcsResourceManager" />. 
    /// This plugin within the <see cref="Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService.LibraryContentServiceImpl" /> 
    /// is responsible for writing the UI-Element directives into the System-Library which are used by the 
    /// <see cref="LibraryContentServiceImpl" /> to compose the View and Logic information of all Palette Controls for elements and structures.
    /// </summary>
    internal sealed partial class LcsResourceManager : ILCSResourceManagerPrivate, ILCSResourceManagerInternal, Siemens.Automation.Basics.IDlc
    {
        #region ILCSResourceManagerInternal implementation

        #region Write methods

        /// <summary>
        /// Contains the F()-Code needed to write the UI-Elements into T_LCS_ELEMENTS.
        /// </summary>
        /// <param name="internalElementNode">The hold node of information about the Library Element UI representation as currently read from the xml code fragment.</param>
        /// <param name="writer">The xml-text writer in use.</param>
        public void WriteContentElement(InternalElementNode internalElementNode, XmlTextWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }
            if (internalElementNode == null)
            {
                throw new ArgumentNullException("internalElementNode");
            }

            // Writes one UILibElement with its attributes and the shared StringResource and
            // Visualization children, then a Versions/Version subtree. That subtree holds
            // derivation, per-PLC features, the creator library, usage and extra arguments.
            // Version, Versions and UILibElement all stay open until the three WriteEndElement
            // calls at the end of the method.
            writer.WriteStartElement("UILibElement");
            // Guid.ToString() gives lowercase hyphenated hex, so ToUpperInvariant makes every GUID
            // written here uppercase, independent of the current culture.
            writer.WriteAttributeString("TypeGUID", internalElementNode.TypeGuid.ToString().ToUpperInvariant());
            // Null optional values are left out entirely rather than written as empty attributes;
            // the same null-means-absent rule holds for CommandID, ArgumentValue and ArgumentKey.
            if (internalElementNode.LocalCommandId != null)
                writer.WriteAttributeString("CommandID", internalElementNode.LocalCommandId);
            if (internalElementNode.ArgumentValue != null)
                writer.WriteAttributeString("ArgumentValue", internalElementNode.ArgumentValue);
            if (internalElementNode.LocalArgumentKey != null)
                writer.WriteAttributeString("ArgumentKey", internalElementNode.LocalArgumentKey);
            writer.WriteAttributeString("Type", internalElementNode.Type);
            // -1 marks an unset favourite; any other value, including 0, is written as its integer
            // text.
            if (internalElementNode.DefaultFavourite != -1)
                writer.WriteAttributeString("DefaultFavourite", internalElementNode.DefaultFavourite.ToString());
            writer.WriteAttributeString("HelpFile", internalElementNode.HelpFile);
            // All UILibElement attributes must be written before this call. It starts child
            // elements, and an XmlWriter cannot add attributes to an element once child content
            // has begun.
            WriteContentCommonPart(internalElementNode, writer);

            writer.WriteStartElement("Versions");
            writer.WriteStartElement("Version");
            writer.WriteAttributeString("VersionGUID", internalElementNode.VersionGuid.ToString().ToUpperInvariant());
            writer.WriteAttributeString("SubMinorVersion", internalElementNode.SubMinorVersion.ToString());
            writer.WriteAttributeString("DisplayVersion", internalElementNode.Version);
			if (internalElementNode.IsLibraryElement != null)
                writer.WriteAttributeString("IsLibraryElement", internalElementNode.IsLibraryElement);
			// NeededEsVersion is omitted whenever the major value is 11, whatever the minor and SP
			// values are. Otherwise it is the major alone when minor and SP are both 0, so 12/0/0
			// gives "12". When either is non-zero the full triple is written, so 12/0/2 gives
			// "12.0.2".
			if (internalElementNode.NeededEsMajorVersion != 11)
            {
                string spString = "";
                if (internalElementNode.NeededEsMinorVersion != 0 || internalElementNode.NeededEsSpVersion != 0)
                    spString = "." + internalElementNode.NeededEsMinorVersion + "." + internalElementNode.NeededEsSpVersion;
                writer.WriteAttributeString("NeededEsVersion", internalElementNode.NeededEsMajorVersion + spString);
            }
			// Each dictionary entry maps a version GUID (the key) to a type GUID (the value), so
			// the key goes to VersionGuid and the value to TypeGuid. A non-null but empty
			// dictionary still writes an empty DerivedFrom element.
			if (internalElementNode.DerivedFromVersionTypeGuidHt != null)
			{
				writer.WriteStartElement("DerivedFrom");
				foreach (Guid key in internalElementNode.DerivedFromVersionTypeGuidHt.Keys)
				{
					writer.WriteStartElement("Element");
					writer.WriteAttributeString("TypeGuid", internalElementNode.DerivedFromVersionTypeGuidHt[key].ToString().ToUpperInvariant());
					writer.WriteAttributeString("VersionGuid", key.ToString().ToUpperInvariant());
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}

			// PLCFeature is always written, even when PlcSpecificaHt is empty, and it stays open
			// until every PLC entry has been handled.
			writer.WriteStartElement("PLCFeature");
            foreach (string plcName in internalElementNode.PlcSpecificaHt.Keys)
            {
				// An entry whose EqualPlCs list contains its own key is skipped, and any other
				// entry yields one PLC element. Its Family text is the key followed by the
				// EqualPlCs names, separated by spaces, so key "A" with EqualPlCs ["B","C"] writes
				// "A B C".
				if (internalElementNode.PlcSpecificaHt[plcName].EqualPlCs == null || !internalElementNode.PlcSpecificaHt[plcName].EqualPlCs.Contains(plcName))
				{
	                writer.WriteStartElement("PLC");
		            // NeededLanguageLevel appears only for values above 1, so 0 and 1 both produce
		            // no attribute.
		            if (internalElementNode.PlcSpecificaHt[plcName].NeededLl > 1)
			            writer.WriteAttributeString("NeededLanguageLevel", internalElementNode.PlcSpecificaHt[plcName].NeededLl.ToString());
	                writer.WriteStartElement("Family");
	                StringBuilder stringBuilderFamily = new StringBuilder();
	                stringBuilderFamily.Append(plcName);
	                if (internalElementNode.PlcSpecificaHt[plcName].EqualPlCs != null)
	                {
		                foreach (string equalPlC in internalElementNode.PlcSpecificaHt[plcName].EqualPlCs)
		                {
			                stringBuilderFamily.Append(" ");
			                stringBuilderFamily.Append(equalPlC);
		                }
	                }
	                writer.WriteString(stringBuilderFamily.ToString());
	                writer.WriteEndElement();

	                // Setup ProgrammingLanguages
	                writer.WriteStartElement("ProgrammingLanguages");
	                // Languages follow the same grouping rule as PLCs. A language whose EqualLangs
	                // contains its own name is skipped; otherwise the Name attribute lists the key
	                // and then its equal languages, separated by spaces.
	                foreach (string languageName in internalElementNode.PlcSpecificaHt[plcName].LangSpezificaHt.Keys)
	                {
		                if (internalElementNode.PlcSpecificaHt[plcName].LangSpezificaHt[languageName].EqualLangs == null || !internalElementNode.PlcSpecificaHt[plcName].LangSpezificaHt[languageName].EqualLangs.Contains(languageName))
		                {
			                writer.WriteStartElement("Language");
			                StringBuilder stringBuilderLanguage = new StringBuilder();
			                stringBuilderLanguage.Append(languageName);
			                if (internalElementNode.PlcSpecificaHt[plcName].LangSpezificaHt[languageName].EqualLangs != null)
			                {
				                foreach (string equalLanguage in internalElementNode.PlcSpecificaHt[plcName].LangSpezificaHt[languageName].EqualLangs)
				                {
					                stringBuilderLanguage.Append(" ");
					                stringBuilderLanguage.Append(equalLanguage);
				                }
			                }
			                writer.WriteAttributeString("Name", stringBuilderLanguage.ToString());
			                // HelpID is omitted for -1, and ToolTipResID and DescriptionResID are
			                // omitted when null.
			                if (internalElementNode.PlcSpecificaHt[plcName].LangSpezificaHt[languageName].HelpId != -1)
				                writer.WriteAttributeString("HelpID", internalElementNode.PlcSpecificaHt[plcName].LangSpezificaHt[languageName].HelpId.ToString());
			                if (internalElementNode.PlcSpecificaHt[plcName].LangSpezificaHt[languageName].ToolTipResId != null)
				                writer.WriteAttributeString("ToolTipResID", internalElementNode.PlcSpecificaHt[plcName].LangSpezificaHt[languageName].ToolTipResId);
			                if (internalElementNode.PlcSpecificaHt[plcName].LangSpezificaHt[languageName].Description != null)
				                writer.WriteAttributeString("DescriptionResID", internalElementNode.PlcSpecificaHt[plcName].LangSpezificaHt[languageName].Description);
			                writer.WriteEndElement();
		                }
	                }
	                writer.WriteEndElement();

	                // Optional block name part
	                writer.WriteStartElement("NameList");
	                foreach (string nameKind in internalElementNode.PlcSpecificaHt[plcName].SpecificName.Keys)
	                {
		                writer.WriteStartElement("SpecificName");
		                writer.WriteAttributeString("NameKind", nameKind);
		                writer.WriteAttributeString("Name", internalElementNode.PlcSpecificaHt[plcName].SpecificName[nameKind]);
		                writer.WriteEndElement();
	                }
	                writer.WriteEndElement();

	                // Optional block names for composite UI elements, e.g SFC55
	                if (internalElementNode.PlcSpecificaHt[plcName].PartSpecificaHt != null)
	                {
		                // Each key of PartSpecificaHt becomes a Part element. An InstanceDB child
		                // with DefaultNameResID is added only when that part's DBDefaultNameResID
		                // is non-null; otherwise the Part carries just its S7CodeBlockName
		                // attribute.
		                writer.WriteStartElement("PartList");

		                foreach (string partName in internalElementNode.PlcSpecificaHt[plcName].PartSpecificaHt.Keys)
		                {
			                writer.WriteStartElement("Part");
			                writer.WriteAttributeString("S7CodeBlockName", partName);
			                if (internalElementNode.PlcSpecificaHt[plcName].PartSpecificaHt[partName].DBDefaultNameResID != null)
			                {
				                writer.WriteStartElement("InstanceDB");
				                if (internalElementNode.PlcSpecificaHt[plcName].PartSpecificaHt[partName].DBDefaultNameResID != null)
				                {
					                writer.WriteAttributeString("DefaultNameResID", internalElementNode.PlcSpecificaHt[plcName].PartSpecificaHt[partName].DBDefaultNameResID);
				                }  // if
				                writer.WriteEndElement();
			                }  // if

			                writer.WriteEndElement();
		                }  // foreach

		                writer.WriteEndElement();
	                }  // if

	                // Setup NeededSFCs
	                if (internalElementNode.PlcSpecificaHt[plcName].NeededSfCs != null)
	                {
		                // NeededSFCs and NeededSFBs go through WriteContentElementDict. The
		                // list-valued collections below go through WriteContentElementList,
		                // converted with ToArray where needed. Each block is written only when its
		                // collection is non-null.
		                WriteContentElementDict(writer, "NeededSFCs", internalElementNode.PlcSpecificaHt[plcName].NeededSfCs);
	                }  // if

	                // Setup NeededSFBs
	                if (internalElementNode.PlcSpecificaHt[plcName].NeededSfBs != null)
	                {
		                WriteContentElementDict(writer, "NeededSFBs", internalElementNode.PlcSpecificaHt[plcName].NeededSfBs);
	                }  // if

	                // Setup NeededSDTs
	                if (internalElementNode.PlcSpecificaHt[plcName].NeededSdTs != null)
	                {
		                WriteContentElementList(writer, "NeededSDTs", internalElementNode.PlcSpecificaHt[plcName].NeededSdTs);
	                }  // if

	                // Setup OptionalUsedSFCs
	                if (internalElementNode.PlcSpecificaHt[plcName].OptionalUsedSfCs != null)
	                {
		                WriteContentElementList(writer, "OptionalUsedSFCs", internalElementNode.PlcSpecificaHt[plcName].OptionalUsedSfCs.ToArray());
	                }  // if

	                // Setup OptionalUsedSFBs
	                if (internalElementNode.PlcSpecificaHt[plcName].OptionalUsedSfBs != null)
	                {
		                WriteContentElementList(writer, "OptionalUsedSFBs", internalElementNode.PlcSpecificaHt[plcName].OptionalUsedSfBs.ToArray());
	                }  // if

	                // Setup NeededDataTypes
	                if (internalElementNode.PlcSpecificaHt[plcName].NeededDataTypes != null)
	                {
		                WriteContentElementList(writer, "NeededDataTypes", internalElementNode.PlcSpecificaHt[plcName].NeededDataTypes.ToArray());
	                }  // if
                    
	                // Setup NeededFeatures
	                if (internalElementNode.PlcSpecificaHt[plcName].NeededBooleanFeatures != null || internalElementNode.PlcSpecificaHt[plcName].NeededIntegerFeatures != null)
	                {
		                // NeededFeatures is written when at least one of the two feature
		                // dictionaries is non-null. Boolean features come first, then integer
		                // features, and integer features also carry a Relation attribute.
		                writer.WriteStartElement("NeededFeatures");
		                if (internalElementNode.PlcSpecificaHt[plcName].NeededBooleanFeatures != null)
		                {
			                foreach (string booleanFeature in internalElementNode.PlcSpecificaHt[plcName].NeededBooleanFeatures.Keys)
			                {
				                writer.WriteStartElement("BooleanFeature");
				                writer.WriteAttributeString("Name", booleanFeature);
				                // Boolean.ToString gives "True" or "False", so lowering with the
				                // invariant culture yields "true" or "false" under every culture.
				                writer.WriteAttributeString("Value", internalElementNode.PlcSpecificaHt[plcName].NeededBooleanFeatures[booleanFeature].ToString().ToLower(CultureInfo.InvariantCulture));
				                writer.WriteEndElement();
			                }
		                }
		                if (internalElementNode.PlcSpecificaHt[plcName].NeededIntegerFeatures != null)
		                {
			                foreach (string integerFeature in internalElementNode.PlcSpecificaHt[plcName].NeededIntegerFeatures.Keys)
			                {
				                writer.WriteStartElement("IntegerFeature");
				                writer.WriteAttributeString("Name", integerFeature);
				                writer.WriteAttributeString("Relation", internalElementNode.PlcSpecificaHt[plcName].NeededIntegerFeatures[integerFeature].Relation);
				                writer.WriteAttributeString("Value", internalElementNode.PlcSpecificaHt[plcName].NeededIntegerFeatures[integerFeature].Value.ToString());
				                writer.WriteEndElement();
			                }
		                }
		                writer.WriteEndElement();
	                }

	                // ForbidFurthermoreUse has the same BooleanFeature/IntegerFeature children as
	                // NeededFeatures, wrapped in its own element, plus an optional starting
	                // version.
	                if (internalElementNode.PlcSpecificaHt[plcName].ForbidFurthermoreUse != null)
	                {
		                writer.WriteStartElement("ForbidFurthermoreUse");
		                // StartingWithEsVersion is left out only when the triple is exactly
		                // 11.0.0. Unlike NeededEsVersion, it is always written with all three
		                // parts, so 12/0/0 gives "12.0.0".
		                if (internalElementNode.PlcSpecificaHt[plcName].ForbidFurthermoreUseEsMajorVersion != 11 || internalElementNode.PlcSpecificaHt[plcName].ForbidFurthermoreUseEsMinorVersion != 0 || internalElementNode.PlcSpecificaHt[plcName].ForbidFurthermoreUseEsSpVersion != 0)
		                {
			                writer.WriteAttributeString("StartingWithEsVersion", internalElementNode.PlcSpecificaHt[plcName].ForbidFurthermoreUseEsMajorVersion + "." + internalElementNode.PlcSpecificaHt[plcName].ForbidFurthermoreUseEsMinorVersion + "." + internalElementNode.PlcSpecificaHt[plcName].ForbidFurthermoreUseEsSpVersion);
		                }
		                if (internalElementNode.PlcSpecificaHt[plcName].ForbidFurthermoreUse.ForbidFurthermoreUseBooleanFeatures != null)
		                {
			                foreach (string booleanFeatures in internalElementNode.PlcSpecificaHt[plcName].ForbidFurthermoreUse.ForbidFurthermoreUseBooleanFeatures.Keys)
			                {
				                writer.WriteStartElement("BooleanFeature");
				                writer.WriteAttributeString("Name", booleanFeatures);
				                writer.WriteAttributeString("Value", internalElementNode.PlcSpecificaHt[plcName].ForbidFurthermoreUse.ForbidFurthermoreUseBooleanFeatures[booleanFeatures].ToString().ToLower(CultureInfo.InvariantCulture));
				                writer.WriteEndElement();
			                }
		                }
		                if (internalElementNode.PlcSpecificaHt[plcName].ForbidFurthermoreUse.ForbidFurthermoreUseIntegerFeatures != null)
		                {
			                foreach (string integerFeatures in internalElementNode.PlcSpecificaHt[plcName].ForbidFurthermoreUse.ForbidFurthermoreUseIntegerFeatures.Keys)
			                {
				                writer.WriteStartElement("IntegerFeature");
				                writer.WriteAttributeString("Name", integerFeatures);
				                writer.WriteAttributeString("Relation", internalElementNode.PlcSpecificaHt[plcName].ForbidFurthermoreUse.ForbidFurthermoreUseIntegerFeatures[integerFeatures].Relation);
				                writer.WriteAttributeString("Value", internalElementNode.PlcSpecificaHt[plcName].ForbidFurthermoreUse.ForbidFurthermoreUseIntegerFeatures[integerFeatures].Value.ToString());
				                writer.WriteEndElement();
			                }
		                }
		                writer.WriteEndElement();
	                }

	                if (internalElementNode.PlcSpecificaHt[plcName].CompatibilityKeys != null)
	                {
		                writer.WriteStartElement("CompatibilityKeys");
		                // CompatibilityKeys is a two-dimensional array with one row per entry:
		                // column 0 is the key and column 1 the value. GetUpperBound(0) is the last
		                // row index, so 3 rows run i = 0..2. With 0 rows it returns -1, and an
		                // empty CompatibilityKeys element is written.
		                for (int i = 0; i <= internalElementNode.PlcSpecificaHt[plcName].CompatibilityKeys.GetUpperBound(0); i++)
		                {
			                writer.WriteStartElement("CompatibilityKey");
			                writer.WriteAttributeString("Key", internalElementNode.PlcSpecificaHt[plcName].CompatibilityKeys[i, 0]);
			                writer.WriteAttributeString("Value", internalElementNode.PlcSpecificaHt[plcName].CompatibilityKeys[i, 1]);
			                writer.WriteEndElement();
		                }
		                writer.WriteEndElement();
	                }

                    // Closes the PLC element opened for this entry; skipped entries open nothing,
                    // so nothing is closed for them.
                    writer.WriteEndElement();

				}
			}

            // Closes PLCFeature; the elements that follow are still children of the open Version
            // element.
            writer.WriteEndElement();

            // DLCServiceID is written as element text rather than as an attribute, and only when
            // non-null.
            if (internalElementNode.DlcServiceID != null)
            {
                writer.WriteStartElement("DLCServiceID");
                writer.WriteString(internalElementNode.DlcServiceID);
                writer.WriteEndElement();
            }

            // CreatedByLibVersion is always written, identifying the library by its uppercase
            // LibGuid and display version.
            writer.WriteStartElement("CreatedByLibVersion");
            writer.WriteAttributeString("LibGUID", internalElementNode.LibGuid.ToString().ToUpperInvariant());
            writer.WriteAttributeString("DisplayVersion", internalElementNode.CreatedByLibVersion);
            // The indexer requires internalElementNode.LibGuid to be a key of
            // m_LibGuidSwitchMinorHt and throws KeyNotFoundException otherwise. SwitchMinor is
            // written only when the flag is true, so its written value is always "true"; a false
            // flag omits the attribute.
            if (m_LibGuidSwitchMinorHt[internalElementNode.LibGuid])
                writer.WriteAttributeString("SwitchMinor", m_LibGuidSwitchMinorHt[internalElementNode.LibGuid].ToString().ToLowerInvariant());
            writer.WriteEndElement();

            // Setup UsingByLibVersion
            if (0 < internalElementNode.UsingByLibVersionList.Count)
            {
                // UsingByLibVersionList must be non-null because Count is read directly; an empty
                // list writes nothing.
                WriteContentElementList(writer, "UsingByLibVersion", internalElementNode.UsingByLibVersionList.ToArray());
            }

			// Setup AdditionalArguments
	        if (internalElementNode.AdditionalArguments != null)
	        {
		        writer.WriteStartElement("AdditionalArguments");
		        // Same row layout as CompatibilityKeys: each row's column 0 becomes Key and column
		        // 1 becomes Value.
		        for (int i = 0; i <= internalElementNode.AdditionalArguments.GetUpperBound(0); i++)
		        {
			        writer.WriteStartElement("AdditionalArgument");
			        writer.WriteAttributeString("Key", internalElementNode.AdditionalArguments[i, 0]);
			        writer.WriteAttributeString("Value", internalElementNode.AdditionalArguments[i, 1]);
			        writer.WriteEndElement();
		        }
		        writer.WriteEndElement();
	        }

            // These three calls close Version, Versions and UILibElement, in that order. Every
            // child element opened in between has already been closed, so exactly these three
            // remain open from the top of the method.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the children shared by elements, categories and folders: StringResource only when
        /// both the assembly and the resource name are non-null, then Visualization always. It adds
        /// only children and leaves the caller's element open. It does not check its arguments, so
        /// callers validate them first.
        /// </summary>
        private static void WriteContentCommonPart(InternalNode internalNode, XmlTextWriter writer)
        {
            if (internalNode.LocalStringResourceAssembly != null && internalNode.LocalStringResourceName != null)
            {
                writer.WriteStartElement("StringResource");
                writer.WriteAttributeString("Assembly", internalNode.LocalStringResourceAssembly);
                writer.WriteAttributeString("ResourceName", internalNode.LocalStringResourceName);
                writer.WriteEndElement();
            }

            writer.WriteStartElement("Visualization");
            writer.WriteAttributeString("NameResID", internalNode.NameResId);
            writer.WriteAttributeString("SmallIconIndex", internalNode.SmallIconIndex.ToString());
            writer.WriteAttributeString("BigIconIndex", internalNode.BigIconIndex.ToString());
            // SortKey carries TreeSortString, the same value the sort methods order sibling nodes
            // by.
            writer.WriteAttributeString("SortKey", internalNode.TreeSortString);
            // Visualization uses LocalImageResourceID, while the palette-level UIResource uses
            // ImageResourceID instead.
            if (internalNode.LocalImageResourceID != null)
                writer.WriteAttributeString("ImageResource", internalNode.LocalImageResourceID);
            writer.WriteEndElement();

        }

        /// <summary>
        /// Contains the F()-Code needed to write the UI-Structure into T_LCS_STRUCTURES.
        /// </summary>
        /// <param name="internalCategoryStructureNode">The hold node of information about the Library Element UI representation as currently read from the xml code fragment.</param>
        /// <param name="writer">The xml-text writer in use.</param>
        public void WriteContentCategoryBegin(InternalNode internalCategoryStructureNode, XmlTextWriter writer)
        {
            // Opens UILibCategory and writes the shared children, but leaves the element open.
            // WriteContentUILibFolder then writes the category's elements and closes it. The node
            // itself is not null-checked here.
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteStartElement("UILibCategory");
            WriteContentCommonPart(internalCategoryStructureNode, writer);
        }

        /// <summary>
        /// Contains the F()-Code needed to write the UI-Element directives into the System-Library.
        /// </summary>
        /// <param name="internalFolderStructureNode">The hold node of information about the Library Element UI representation as currently read from the xml code fragment.</param>
        /// <param name="writer">The xml-text writer in use.</param>
        public void WriteContentFolderBegin(InternalStructureNode internalFolderStructureNode, XmlTextWriter writer)
        {

            // Opens UILibFolder, writes its optional CommandID, ArgumentKey and ToolTipResID
            // attributes, then the shared children. The element stays open for the caller, which
            // writes nested content and then calls WriteEndElement.
            if (internalFolderStructureNode == null)
            {
                throw new ArgumentNullException("internalFolderStructureNode");
            }
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteStartElement("UILibFolder");
		    if (internalFolderStructureNode.CommandId != null)
                writer.WriteAttributeString("CommandID", internalFolderStructureNode.CommandId);
            if (internalFolderStructureNode.ArgumentKey != null)
                writer.WriteAttributeString("ArgumentKey", internalFolderStructureNode.ArgumentKey);
            if (internalFolderStructureNode.ToolTipResId != null)
                writer.WriteAttributeString("ToolTipResID", internalFolderStructureNode.ToolTipResId);
            WriteContentCommonPart(internalFolderStructureNode, writer);
        }

        private static void WriteContentStrutureBegin(InternalNode internalPaletteNode, XmlTextWriter writer)
        {
            // Opens the palette's UIResource element and leaves it open; WriteContent closes it
            // after all folders. Palette takes the node's TreeType, and ImageResource is added
            // only when ImageResourceID is non-null. No arguments are checked here, so
            // WriteContent validates them first.
            writer.WriteStartElement("UIResource");

            writer.WriteAttributeString("Palette", internalPaletteNode.TreeType);
            if (internalPaletteNode.ImageResourceID != null)
                writer.WriteAttributeString("ImageResource", internalPaletteNode.ImageResourceID);
        }

        /// <summary>
        /// Writes a Library folder with its sub folders, categories and elements.
        /// </summary>
        /// <param name="writer">The xml-text writer in use.</param>
        /// <param name="internalStructureNode">The folder node to write.</param>
        public void WriteContentUILibFolder(XmlTextWriter writer, InternalStructureNode internalStructureNode)
        {
            // Writes a folder recursively, all inside its UILibFolder element, which is closed at
            // the end. Sub-folders recurse, any other structure node is written as a category with
            // its elements, and element nodes are written directly. Children that are neither
            // structure nor element nodes are skipped. A null folder node is rejected by
            // WriteContentFolderBegin with ArgumentNullException.
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            WriteContentFolderBegin(internalStructureNode, writer);
            foreach (var internalNode in internalStructureNode.InternalNodeList)
            {
                var childStructureNode = internalNode as InternalStructureNode;
                var childElementNode = internalNode as InternalElementNode;

                if (childStructureNode != null)
                {
                    if (childStructureNode.StructureType == LCSStructureTypes.Folder)
                    {
                        WriteContentUILibFolder(writer, childStructureNode);
                    }
                    else
                    {
                        WriteContentCategoryBegin(childStructureNode, writer);
                        // The foreach casts every child of a category to InternalElementNode; a
                        // child of another type raises InvalidCastException.
                        foreach (InternalElementNode categoryElementNode in childStructureNode.InternalNodeList)
                        {
                            WriteContentElement(categoryElementNode, writer);
                        }  // foreach
                        // Closes the UILibCategory left open by WriteContentCategoryBegin.
                        writer.WriteEndElement();
                    }  // else
                }  // if
                else if (childElementNode != null)
                {
                    WriteContentElement(childElementNode, writer);
                }  // else if
            }
            // Closes the UILibFolder opened by WriteContentFolderBegin once all nested content is
            // written.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes a palette node with all of its Library folders.
        /// </summary>
        /// <param name="writer">The xml-text writer in use.</param>
        /// <param name="internalPaletteNode">The palette node to write.</param>
        public void WriteContent(XmlTextWriter writer, InternalNode internalPaletteNode)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }
            if (internalPaletteNode == null)
            {
                throw new ArgumentNullException("internalPaletteNode");
            }

            // Writes one palette as a UIResource element containing a UILibFolder subtree for each
            // child.
            WriteContentStrutureBegin(internalPaletteNode, writer);
            // Every direct child of a palette is cast to InternalStructureNode and written as a
            // folder, whatever its StructureType; a child of another type raises
            // InvalidCastException.
            foreach (InternalStructureNode internalStructureNode in internalPaletteNode.InternalNodeList)
            {
                WriteContentUILibFolder(writer, internalStructureNode);
            }
            // Closes the UIResource opened by WriteContentStrutureBegin.
            writer.WriteEndElement();
        }
        #endregion

        #endregion

        #region Combine methods
        private static bool ComparePaletteNodeInformation(InternalNode internalNode, InternalNode searchNode)
        {
            // Two palette nodes match when both TreeType and ImageResourceID are equal, and
            // CombineContent uses this to decide whether to reuse a target palette. Strings
            // compare by value with !=, so two nulls also count as equal.
            var comparingStucture = (internalNode.TreeType != searchNode.TreeType ? false : true);
            comparingStucture = ((internalNode.ImageResourceID != searchNode.ImageResourceID) ? false : comparingStucture);

            if (comparingStucture)
                return true;
            return false;
        }

        private static bool CompareStructureNodeInformation(InternalStructureNode internalStructureNode, InternalStructureNode searchStructureNode)
        {
            // Folders and categories match only when all eleven compared properties are equal,
            // including StructureType, so a folder never matches a category. Once a comparison
            // sets the flag to false, each later line keeps it false. Adding or removing a field
            // changes which nodes the combine methods merge and which they duplicate.
            var comparingStucture = (internalStructureNode.NameResId != searchStructureNode.NameResId ? false : true);
            comparingStucture = ((internalStructureNode.CommandId != searchStructureNode.CommandId) ? false : comparingStucture);
            comparingStucture = ((internalStructureNode.ArgumentKey != searchStructureNode.ArgumentKey) ? false : comparingStucture);
            comparingStucture = ((internalStructureNode.ToolTipResId != searchStructureNode.ToolTipResId) ? false : comparingStucture);
            comparingStucture = ((internalStructureNode.TreeSortString != searchStructureNode.TreeSortString) ? false : comparingStucture);
            comparingStucture = ((internalStructureNode.StructureType != searchStructureNode.StructureType) ? false : comparingStucture);
            comparingStucture = ((internalStructureNode.BigIconIndex != searchStructureNode.BigIconIndex) ? false : comparingStucture);
            comparingStucture = ((internalStructureNode.LocalImageResourceID != searchStructureNode.LocalImageResourceID) ? false : comparingStucture);
            comparingStucture = ((internalStructureNode.SmallIconIndex != searchStructureNode.SmallIconIndex) ? false : comparingStucture);
            comparingStucture = ((internalStructureNode.LocalStringResourceAssembly != searchStructureNode.LocalStringResourceAssembly) ? false : comparingStucture);
            comparingStucture = ((internalStructureNode.LocalStringResourceName != searchStructureNode.LocalStringResourceName) ? false : comparingStucture);

            if (comparingStucture)
            {
                return true;
            }
            return false;
        }

        private static void PerformCombineContentEntry(InternalStructureNode internalCategoryStructureNode, InternalElementNode internalElementNode, InternalStructureNode parentSearchNode, InternalStructureNode searchCategoryStructureNode)
        {
            // When the element came from a category and no matching category exists under
            // parentSearchNode, a new Category node copied from the source category is created
            // under parentSearchNode. The element copy then goes under the found or new category,
            // or directly under parentSearchNode when there is no source category at all.
            if (internalCategoryStructureNode != null && searchCategoryStructureNode == null)
                searchCategoryStructureNode = new InternalStructureNode(parentSearchNode, LCSStructureTypes.Category, internalCategoryStructureNode.LcsResourceManager, internalCategoryStructureNode);

            if (searchCategoryStructureNode != null)
            {
                // The new element is not kept in a local variable beyond this statement; it is
                // reached afterwards only through the parent node passed to its constructor.
                var tmp = new InternalElementNode(searchCategoryStructureNode, internalElementNode.LcsResourceManager, internalElementNode);
            }
            else
            {
                var tmp = new InternalElementNode(parentSearchNode, internalElementNode.LcsResourceManager, internalElementNode);
            }
        }

        private static void CombineContentEntry(InternalStructureNode parentSearchNode, InternalStructureNode internalCategoryStructureNode, InternalElementNode internalElementNode)
        {
            // Looks among parentSearchNode's children for a structure node matching the source
            // category, then hands the result to PerformCombineContentEntry. With a null category
            // the loop never matches, so the element is placed directly under parentSearchNode.
            var comparingStuctureElement = false;
            InternalStructureNode searchStructureNode = null;
            foreach (var searchInternalNode in parentSearchNode.InternalNodeList)
            {
                searchStructureNode = searchInternalNode as InternalStructureNode;

                if (internalCategoryStructureNode != null && searchStructureNode != null && CompareStructureNodeInformation(internalCategoryStructureNode, searchStructureNode))
                {
                    comparingStuctureElement = true;
                    break;
                }
            }

            // After a loop that never breaks, the variable still holds the last child's cast,
            // which may be an unmatched structure node. Resetting it makes null mean "no match"
            // for PerformCombineContentEntry.
            if (!comparingStuctureElement)
            {
                searchStructureNode = null;
            }
            PerformCombineContentEntry(internalCategoryStructureNode, internalElementNode, parentSearchNode, searchStructureNode);
            // A matched category that still has no children after the call is removed from
            // parentSearchNode.
            if (searchStructureNode != null && searchStructureNode.InternalNodeList.Count == 0)
            {
                parentSearchNode.InternalNodeList.Remove(searchStructureNode);
            }
        }
        #endregion

        #region Sort methods
        private static int CompareNodesByTreeSortString(InternalNode internalNodeX, InternalNode internalNodeY)
        {
            // String.Compare(string, string) compares using the current culture and orders null
            // before any string. List.Sort is not stable, so nodes with equal TreeSortString can
            // end up in any order relative to each other.
            return String.Compare(internalNodeX.TreeSortString, internalNodeY.TreeSortString);
        }

        /// <summary>
        /// This function sorts the Library structure according to the hash table values of Library entries
        /// </summary>
        /// <param name="internalFolderNodeParentList">The hash table of Library structures</param>
        public void SortContentUILibFolder(List<InternalNode> internalFolderNodeParentList)
        {
            // Sorts the children of every node in the list by TreeSortString, and for each
            // category child also sorts that category's elements. For a folder child, the
            // recursive call walks the list that holds it. That call sorts the folder's own
            // children and, through further recursion, the deeper levels.
            if (internalFolderNodeParentList == null)
            {
                throw new ArgumentNullException("internalFolderNodeParentList");
            }

            // Sort StructureNodes
            foreach (var internalFolderNode in internalFolderNodeParentList)
            {
                internalFolderNode.InternalNodeList.Sort(CompareNodesByTreeSortString);
                foreach (var internalNode in internalFolderNode.InternalNodeList)
                {
                    var internalStructureNode = internalNode as InternalStructureNode;
                    if (internalStructureNode != null)
                    {
                        if (internalStructureNode.StructureType == LCSStructureTypes.Folder)
                        {
                            SortContentUILibFolder(internalFolderNode.InternalNodeList);
                        }
                        else
                        {
                            internalStructureNode.InternalNodeList.Sort(CompareNodesByTreeSortString);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This function sorts the palette structure according to the hash table values of palette entries.
        /// </summary>
        /// <param name="myLcsResourceManager">The Lcs Resource Manager class within which this function is implemented.</param>
        public void SortContent(LcsResourceManager myLcsResourceManager)
        {
            if (myLcsResourceManager == null)
            {
                throw new ArgumentNullException("myLcsResourceManager");
            }

            // Sorts the palettes of the manager passed in, not of this instance. It then sorts
            // each palette's folder list and all nested levels through SortContentUILibFolder.
            myLcsResourceManager.InternalPaletteNodeList.Sort(CompareNodesByTreeSortString);
            foreach (var internalNode in myLcsResourceManager.InternalPaletteNodeList)
            {
                internalNode.InternalNodeList.Sort(CompareNodesByTreeSortString);
                SortContentUILibFolder(internalNode.InternalNodeList);
            }
        }
        #endregion

        #region Internal methods

        /// <summary>
        /// This function combines the hash table values of Libraries system structures into the System lib files.
        /// </summary>
        /// <param name="myLcsResourceManager">The Lcs Resource Manager class within which this function is implemented.</param>
        /// <param name="parentSearchNode">Parent internal node in InternalPaletteNodeStructureList.</param>       
        /// <param name="internalStructureNode">The current hash table of Libraries system structures.</param>        
        public void CombineContentUILibFolder(LcsResourceManager myLcsResourceManager, InternalNode parentSearchNode, InternalStructureNode internalStructureNode)
        {
            // Merges one source folder into the children of parentSearchNode. An existing
            // structure node with matching fields is reused, or else a Folder copy is created, and
            // the source folder's contents are then merged into that target.
            var comparingStuctureElement = false;

            // Check if the needed PaletteNode is available
            if (myLcsResourceManager == null)
            {
                throw new ArgumentNullException("myLcsResourceManager");
            }
            if (parentSearchNode == null)
            {
                throw new ArgumentNullException("parentSearchNode");
            }
            if (internalStructureNode == null)
            {
                throw new ArgumentNullException("internalStructureNode");
            }

            // compare directive structure
            InternalStructureNode tmpInternalStructureNode = null;
            // The search runs from the last child to the first, so when several children match,
            // the one added most recently is reused. The index is j - 1 because j starts at Count.
            for (int j = parentSearchNode.InternalNodeList.Count; j > 0; j--)
            {
                tmpInternalStructureNode = parentSearchNode.InternalNodeList[j - 1] as InternalStructureNode;

                if (tmpInternalStructureNode != null && CompareStructureNodeInformation(internalStructureNode, tmpInternalStructureNode))
                {
                    comparingStuctureElement = true;
                    break;
                }
            }

            if (!comparingStuctureElement)
            {
                // After an unmatched search the variable may hold a cast of some other node; it is
                // replaced here by a new Folder copy created under parentSearchNode.
                tmpInternalStructureNode = new InternalStructureNode(parentSearchNode, LCSStructureTypes.Folder, internalStructureNode.LcsResourceManager, internalStructureNode);
            }

            // Write LibElements
            foreach (var internalNode in internalStructureNode.InternalNodeList)
            {
                // Sub-folders recurse with the target folder as their new parent. Each element of
                // a category is merged together with that category, so the category is matched or
                // created inside the target folder. A direct element is merged with no category.
                var internalStructureDirectiveNode = internalNode as InternalStructureNode;
                var internalElementDirectiveNode = internalNode as InternalElementNode;

                if (internalStructureDirectiveNode != null)
                {
                    if (internalStructureDirectiveNode.StructureType == LCSStructureTypes.Folder)
                    {
                        CombineContentUILibFolder(myLcsResourceManager, tmpInternalStructureNode, internalStructureDirectiveNode);
                    }
                    else
                    {
                        foreach (InternalElementNode internalElementNode in internalStructureDirectiveNode.InternalNodeList)
                        {
                            CombineContentEntry(tmpInternalStructureNode, internalStructureDirectiveNode, internalElementNode);
                        }  // foreach
                    }  // else
                }  // if
                else if (internalElementDirectiveNode != null)
                {
                    // internalStructureDirectiveNode is always null in this branch, because the
                    // node is an element rather than a structure node. CombineContentEntry
                    // therefore places the element directly in the target folder.
                    CombineContentEntry(tmpInternalStructureNode, internalStructureDirectiveNode, internalElementDirectiveNode);
                }  // else if
            }

            // A target folder that ends up with no children is removed from parentSearchNode,
            // whether it was newly created or an existing match.
            if (tmpInternalStructureNode.InternalNodeList.Count == 0)
            {
                parentSearchNode.InternalNodeList.Remove(tmpInternalStructureNode);
            }
        }

        /// <summary>
        /// This function combines the System library structures according to the hash table values of Libraries structures.
        /// </summary>
        /// <param name="myLcsResourceManager">The Lcs Resource Manager class within which this function is implemented.</param>
        public void CombineContent(LcsResourceManager myLcsResourceManager)
        {
            if (myLcsResourceManager == null)
            {
                throw new ArgumentNullException("myLcsResourceManager");
            }

            // Merges this instance's palette tree into myLcsResourceManager, which is the only
            // manager whose lists are changed here. tmpInternalNode is reassigned for every
            // palette, either by the search or by creating a new node.
            InternalNode tmpInternalNode = null;

            // iterate over top UIPalette folders
            foreach (var internalNode in InternalPaletteNodeList)
            {
                var comparingStuctureElement = false;
                // Target palettes are searched from last to first by TreeType and ImageResourceID;
                // with an empty target list the loop is skipped and a new palette is created.
                for (int j = myLcsResourceManager.InternalPaletteNodeList.Count; j > 0; j--)
                {
                    tmpInternalNode = myLcsResourceManager.InternalPaletteNodeList[j - 1];
                    if (ComparePaletteNodeInformation(internalNode, tmpInternalNode))
                    {
                        comparingStuctureElement = true;
                        break;
                    }
                }
                if (!comparingStuctureElement)
                {
                    // A new palette copy has no parent node, so it is added to the target's
                    // palette list explicitly.
                    tmpInternalNode = new InternalNode(null, internalNode.LcsResourceManager, internalNode);
                    myLcsResourceManager.InternalPaletteNodeList.Add(tmpInternalNode);
                }
                // Each palette child is cast to InternalStructureNode and merged as a folder; a
                // child of another type raises InvalidCastException.
                foreach (InternalStructureNode internalStructureNode in internalNode.InternalNodeList)
                {
                    CombineContentUILibFolder(myLcsResourceManager, tmpInternalNode, internalStructureNode);
                }  // foreach
                // A palette left without folders after merging is removed from the target list
                // again.
                if (tmpInternalNode.InternalNodeList.Count == 0)
                {
                    myLcsResourceManager.InternalPaletteNodeList.Remove(tmpInternalNode);
                }
            }  // foreach
            // Merges the per-library SwitchMinor flags. A LibGuid missing in the target is copied,
            // one present with the same value is left alone, and one present with a different
            // value throws BlockLogicException; for example, this instance true and the target
            // false for the same LibGuid. The palette merge above has already changed the target
            // by the time this throws.
            foreach (var Tuple in m_LibGuidSwitchMinorHt)
            {
                bool checkSwitch;
                if (!myLcsResourceManager.m_LibGuidSwitchMinorHt.TryGetValue(Tuple.Key, out checkSwitch))
                {
                    myLcsResourceManager.m_LibGuidSwitchMinorHt.Add(Tuple.Key, Tuple.Value);
                }
                else if (checkSwitch != Tuple.Value)
                {
                    throw new BlockLogicException("The attribut SwitchMinor of library with LibGUID'" + Tuple.Key.ToString() + "' is stored inconsistently!");
                }
            }
        }

        /// <summary>
        /// Wrtie the LibrarySummary from the generatoren guids. 
        /// </summary>
        /// <param name="writer">Name of for writing the output</param>
        /// <param name="libGuidGenGuidHt">libGuidGenGuidHt</param>
        /// <param name="metaListInSysLib"> MetaList in SystemLibrary </param>      
        public void WriteLibrarySummary(XmlWriter writer, Dictionary<Guid, Guid> libGuidGenGuidHt, List<string> metaListInSysLib)
        {
            if (libGuidGenGuidHt == null)
            {
                throw new ArgumentNullException("libGuidGenGuidHt");
            }

            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Writes one Library element per dictionary entry, in the dictionary's enumeration
            // order, with both GUIDs uppercased, followed by an optional MetaInfo block listing
            // one Meta per name.
            writer.WriteStartElement("LibrarySummary");
            foreach (var Tuple in libGuidGenGuidHt)
            {
                writer.WriteStartElement("Library");
                writer.WriteAttributeString("LibGuid", Tuple.Key.ToString().ToUpperInvariant());
                writer.WriteAttributeString("GenGuid", Tuple.Value.ToString().ToUpperInvariant());
                writer.WriteEndElement();
            }
            if (metaListInSysLib != null)
            {
                // A null list omits MetaInfo, while an empty non-null list throws
                // BlockLogicException. By then the Library elements are already written and
                // LibrarySummary is still open on the writer.
                if (metaListInSysLib.Count == 0)
                {
                    throw new BlockLogicException("A library without meta is not expected!");
                }
                writer.WriteStartElement("MetaInfo");
                foreach (var item in metaListInSysLib)
                {
                    writer.WriteStartElement("Meta");
                    writer.WriteAttributeString("Name", item);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        public void WriteOptimizedContent(XmlTextWriter writer)
        {
            // Builds the merged and sorted tree in a fresh helper manager that shares this
            // instance's WorkingContext, rather than in this instance's own palette list.
            // Combining must run before sorting, because merging appends new nodes to the end of
            // each list.
            var helperLcsResourceManager = new LcsResourceManager(WorkingContext);

            CombineContent(helperLcsResourceManager);
            SortContent(helperLcsResourceManager);
            // Each palette becomes a sibling UIResource element on the writer; no enclosing
            // element is written here.
            foreach (var internalPaletteNode in helperLcsResourceManager.InternalPaletteNodeList)
            {
                helperLcsResourceManager.WriteContent(writer, internalPaletteNode);
            }

        }

        /// <summary>
        /// Reads the private compiler entries from an Xml and fills the private compiler dictionary.
        /// </summary>
        /// <param name="reader">Name of an readable library file</param>        
        public void ReadPrivateCompiler(XmlReader reader)
        {
            // Previous entries are discarded, because the dictionary is replaced at the start of
            // every call, before the reader is checked.
            m_PrivateCompilerDict = new Siemens.Automation.Basics.Collections.Generic.PEDictionary<string, string>();

            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // Reads forward from the reader's current position until it stands on the
            // PrivateCompilers end tag. Each PrivateCompiler element adds one Name to Base entry,
            // and GetAttribute yields null for a missing attribute. The reader is left on that end
            // tag.
            while (reader.NodeType != XmlNodeType.EndElement || reader.Name != "PrivateCompilers")
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "PrivateCompiler")
                {
                    m_PrivateCompilerDict.Add(reader.GetAttribute("Name"), reader.GetAttribute("Base"));
                }
                // An empty PrivateCompilers element has no end tag, so the loop stops on it
                // directly; without this check the loop would read on past the element.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "PrivateCompilers" && reader.IsEmptyElement)
                {
                    break;
                }
                // Read returns false at the end of input, which also ends the loop when no closing
                // PrivateCompilers tag is found.
                if (!reader.Read())
                {
                    break;
                }
            }
        }

        #endregion
    }
}
