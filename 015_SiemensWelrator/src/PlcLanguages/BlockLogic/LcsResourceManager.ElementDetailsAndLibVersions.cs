/*
 * Parses sections of a library element's XML into InternalElementNode objects and the resource
 * manager's shared dictionaries, and then works out, for each library guid, its latest display
 * version and the latest version for each PLC family and language level. Each Read_ method loops
 * on the XmlReader until it reaches the end tag of its own section, calling Read or a nested
 * reader so the loop moves forward. SaveLibVersionsForLibGuid and SaveLanguageLevelForLibVersion
 * fill m_LibGuidHtMajorVersionMinorVersionHt and a nested lib guid, major, minor, PLC map of
 * needed language levels. HashVersions must run after that collection, because it walks both maps
 * to fill m_LibGuidLatestDisplayVersionHt and m_LibGuidPlcHtLanguageLevelLatestDisplayVersionHt.
 * Static helpers compare "Vmajor.minor" strings and engineering system versions, and another
 * method builds a warning text about elements that derive from outdated versions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Welrator.Lang.Model.Block;
using Siemens.Welrator.Lang.Model.BlockLogic;
using Siemens.Welrator.Lang.NamedValueTypes.Internal;
using Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlatformContentService;
using Siemens.Welrator.Lang.Symbols;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.PlcLanguages.BlockLogic.Contracts;
using Siemens.Welrator.PlcLanguages.LibraryService;
using Siemens.Welrator.PlcLanguages.Model;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.Lang.NamedValueTypes;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    sealed internal partial class LcsResourceManager : ILCSResourceManagerPrivate, ILCSResourceManagerInternal, IDlc
    {
        /// <summary>
        /// Pure substring test on the family string, so "S7300", "S7400" and "Unspecific" anywhere
        /// in the text count as classic. "PC" counts only when "WinAC1500" is absent: "PC_Station"
        /// gives true, while "WinAC1500PC" gives false. The leading false only gives each real
        /// condition its own "||" line. A null argument throws from Contains.
        /// </summary>
        static private Boolean IsClassicPlcByFamily(string controllerTargetFamily)
        {
            return
                false
                || controllerTargetFamily.Contains("S7300")
                || controllerTargetFamily.Contains("S7400")
                || ( // Do not enter when WinAC is contained, as it also contains "PC"
                    false == controllerTargetFamily.Contains("WinAC1500")
                    && controllerTargetFamily.Contains("PC")
                   )
                || controllerTargetFamily.Contains("Unspecific");
        }
        private void Read_Element_PLCFeature(XmlReader reader, InternalElementNode internalElementNodeElement, List<string> plcFamilyList)
		{
            // The loop ends only when the reader sits on the </PLCFeature> end tag. The PLC branch
            // does not call Read itself, so progress there depends on Read_Element_PLC moving the
            // reader.
            while ( reader.NodeType != XmlNodeType.EndElement ||
                    reader.Name     != "PLCFeature" )
            {
                if ( reader.NodeType == XmlNodeType.Element &&
                     reader.Name == "PLC" )
                {
                    var neededLanguageLevelAttributeValue = reader.GetAttribute("NeededLanguageLevel");
                    // A missing or empty NeededLanguageLevel attribute means level 1. Any other
                    // text must be a valid Int64, or Int64.Parse throws FormatException and the
                    // whole read stops.
                    var neededLanguageLevel = false == string.IsNullOrEmpty(neededLanguageLevelAttributeValue) ?
                        Int64.Parse(neededLanguageLevelAttributeValue) :     
                        1;
                    Read_Element_PLC(reader, internalElementNodeElement, plcFamilyList, neededLanguageLevel);
                }
                else if ( reader.Name == "ProgrammingLanguages" )
		        {
			        // Matches on the element name regardless of node type, so any
			        // ProgrammingLanguages node inside the section aborts parsing of the library
			        // with a BlockLogicException.
			        throw new BlockLogicException("This is a legacy not longer supported library format. Take a look at the new scheme and correct your file.");
		        }
                else
		        {
			        reader.Read();
		        }
            }
		}

        /// <summary>
        /// Records which element versions this library type derives from. The data is kept twice:
        /// on the node as version guid to type guid, and in the shared
        /// m_VersionGuidDerivesToVersionTypeGuidHt as version id to the list of deriving nodes. The
        /// check below comes first, so nodes not marked LibType or LibBasicType are rejected before
        /// anything is written.
        /// </summary>
        private void Read_DerivedFrom(XmlReader reader, InternalElementNode internalElementNodeElement)
	    {
		    if ( internalElementNodeElement.IsLibraryElement != "LibType" &&
                 internalElementNodeElement.IsLibraryElement != "LibBasicType" )
		    {
                throw new BlockLogicException("Element DerivedFrom ist not allowed, when attribute IsLibraryElement != 'LibType' or 'LibBasicType'!");
		    }
		    
		    // A fresh map is created on every call, so a second DerivedFrom section for the same
		    // node replaces the first one's entries on the node. The shared reverse index keeps
		    // both.
		    internalElementNodeElement.DerivedFromVersionTypeGuidHt = new PEDictionary<Guid, Guid>();
	
		    while ( reader.NodeType != XmlNodeType.EndElement ||
                    reader.Name     != "DerivedFrom" )
		    {
			    if ( reader.NodeType != XmlNodeType.EndElement &&
                     reader.Name     == "Element")
			    {
                    // TypeGuid is read as a plain Guid and VersionGuid as a
                    // PlcLibElementVersionId. The node's map stores the version id cast back to
                    // Guid, while the shared index keys on the PlcLibElementVersionId itself.
                    var typeGuid = reader.ParseGuidAttribute("TypeGuid");
                    var versionGuid = reader.ParseAttribute<PlcLibElementVersionId>("VersionGuid", PlcLibElementVersionId.Parse);
				    internalElementNodeElement.DerivedFromVersionTypeGuidHt.Add((Guid)versionGuid, typeGuid);

                    // Lists are created lazily, one per referenced version, so several elements
                    // deriving from the same version all end up in one list. Example: nodes A and
                    // B both naming version X give X -> [A, B].
                    if (!m_VersionGuidDerivesToVersionTypeGuidHt.TryGetValue(versionGuid, out List<InternalElementNode> internalElementsFromDerivedVersionTypeGuid))
                    {
                        internalElementsFromDerivedVersionTypeGuid = new List<InternalElementNode>();
                        m_VersionGuidDerivesToVersionTypeGuidHt.Add(versionGuid, internalElementsFromDerivedVersionTypeGuid);
                    }
                    internalElementsFromDerivedVersionTypeGuid.Add(internalElementNodeElement);
			    }
			    // Read runs after every node, including matched Element nodes, because their data
			    // comes from attributes only. This keeps the loop advancing until </DerivedFrom>.
			    reader.Read();
		    }
	    }

        /// <summary>
        /// The section name is a parameter, so one parser serves any section holding BooleanFeature
        /// and IntegerFeature children. Results go into the two caller-owned dictionaries by
        /// feature Name. Every branch calls Read, so each pass consumes exactly one node.
        /// </summary>
        static private void Read_Element_NeededFeatures(XmlReader reader, string xmlNodeName, IDictionary<string, bool> booleanFeatures, IDictionary<string, InternalElementIntegerFeature> integerFeatures)
		{
		    while ( reader.NodeType != XmlNodeType.EndElement || 
                    reader.Name     != xmlNodeName)
		    {
                if ( reader.NodeType != XmlNodeType.EndElement )
			    {
                    switch( reader.Name )
				    {
                        case "BooleanFeature":
					    {
						    // Boolean.Parse accepts "true" or "false" in any letter case. A
						    // missing Value attribute throws ArgumentNullException and any other
						    // text throws FormatException.
						    booleanFeatures.Add( reader.GetAttribute( "Name" ), Boolean.Parse( reader.GetAttribute( "Value" ) ) );
						    reader.Read();
						    break;
					    }
                        case "IntegerFeature":
					    {
						    // The Relation text is stored as given, with no check here. Value must
						    // parse as Int32, so a missing or non-numeric value ends the read with
						    // an exception.
						    InternalElementIntegerFeature integerFeatureValue = new InternalElementIntegerFeature(  reader.GetAttribute( "Relation" ), Int32.Parse( reader.GetAttribute( "Value" ) ) );
						    integerFeatures.Add( reader.GetAttribute( "Name" ), integerFeatureValue );
						    reader.Read();
						    break;
					    }
					    default:
					    {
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

        static private void Read_Element_CompatibilityKeys(XmlReader reader, string target, InternalElementNode internalElementNodeElement)
		{
				// Pairs are buffered in document order first, because the target array can only be
				// sized once the section has been fully read.
				var compatibilityKeyPairs = new List<KeyValuePair<string, string>>();

		    while ( reader.NodeType != XmlNodeType.EndElement ||
                    reader.Name     != "CompatibilityKeys" )
		    {
			    if ( reader.NodeType != XmlNodeType.EndElement )
			    {
				    string tmpReaderStr = reader.Name;
				    switch( tmpReaderStr )
				    {
                        case "CompatibilityKey":
					    {
						    // reader["Key"] and reader["Value"] read attributes of the current
						    // element. An absent attribute yields null, which is stored as it is.
						    compatibilityKeyPairs.Add(Misc.MakePair(reader["Key"], reader["Value"]));
						    reader.Read();
						    break;
					    }
					    default:
					    {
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

            // Converts the buffered list into an N-by-2 array: column 0 holds keys and column 1
            // holds values. Example: keys (K1,V1),(K2,V2) give [0,0]=K1, [0,1]=V1, [1,0]=K2,
            // [1,1]=V2. An empty section gives a 0-by-2 array rather than null. PlcSpecificaHt
            // must already hold an entry for target.
            internalElementNodeElement.PlcSpecificaHt[ target ].CompatibilityKeys = new string[ compatibilityKeyPairs.Count, 2 ];
			for ( int i = 0; i < compatibilityKeyPairs.Count; ++i )
			{
				internalElementNodeElement.PlcSpecificaHt[target].CompatibilityKeys[i, 0] = compatibilityKeyPairs[i].Key;
				internalElementNodeElement.PlcSpecificaHt[target].CompatibilityKeys[i, 1] = compatibilityKeyPairs[i].Value;
			}
		}

        static private void Read_Element_AdditionalArguments(XmlReader reader, InternalElementNode internalElementNodeElement)
		{
				// Works the same way as the compatibility key parser, but the resulting N-by-2
				// array is stored on the node itself rather than per target PLC.
				var additionalArgumentPairs = new List<KeyValuePair<string, string>>();

		    while ( reader.NodeType != XmlNodeType.EndElement ||
                    reader.Name     != "AdditionalArguments" )
		    {
			    if ( reader.NodeType != XmlNodeType.EndElement )
			    {
				    string tmpReaderStr = reader.Name;
				    switch( tmpReaderStr )
				    {
                        case "AdditionalArgument":
					    {
						    additionalArgumentPairs.Add(Misc.MakePair(reader["Key"], reader["Value"] ));
						    reader.Read();
						    break;
					    }
					    default:
					    {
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

            // An empty AdditionalArguments section still replaces any earlier value with a
            // zero-row array.
            internalElementNodeElement.AdditionalArguments = new string[additionalArgumentPairs.Count, 2];
			for ( int i = 0; i < additionalArgumentPairs.Count; ++i )
			{
				internalElementNodeElement.AdditionalArguments[i, 0] = additionalArgumentPairs[i].Key;
				internalElementNodeElement.AdditionalArguments[i, 1] = additionalArgumentPairs[i].Value;
			}
		}

        /// <summary>
        /// Registers a block number for the given type guid in a per-PLC dictionary chosen by
        /// dictionaryAccess from each PLC's PlcInfoContainer, so one method serves several number
        /// tables. A first registration stores the guid, and the same guid again changes nothing. A
        /// different guid either throws, when unique is set, or marks the number as shared by
        /// writing Guid.Empty.
        /// </summary>
        private void StoreNumToHt(string[] plcArray, Int32 blockNum, Func<PlcInfoContainer, System.Collections.Generic.IDictionary<Int32, Guid>> dictionaryAccess, Guid typeGuid, Boolean unique )
		{
            foreach ( var plc in plcArray )
            {
                Guid dictionaryValue;

                var dictionary = dictionaryAccess(this.GetPlcInfo(plc));
                if ( dictionary.TryGetValue( blockNum, out dictionaryValue ) )
			    {
				    if ( typeGuid != dictionaryValue )
				    {
                        if ( unique )
						{
							throw new BlockLogicException("Type-Guid:" + typeGuid + " for BlockNum: " + blockNum + 
								" on PLC: " + plc + " not equal with stored Type-Guid:" + dictionaryValue);
						}
                        else
						{
							// Guid.Empty is the collision marker. Example: number 5 stored for A,
							// then B arrives: the value becomes Empty, and a later C compares
							// unequal to Empty, so the value stays Empty.
							// ClearNotUniqueClassicNames removes Empty values from the name tables
							// it is given.
							dictionary[ blockNum ] = Guid.Empty;
						}
				    }
			    }
			    else
			    {
				    dictionary.Add( blockNum, typeGuid );
			    }
            }
		}

        /// <summary>
        /// Removes every classic name whose type guid is Guid.Empty, then removes any PLC whose
        /// name table has become empty. Example: {"S7300": {"A": Empty, "B": g}} becomes {"S7300":
        /// {"B": g}}. {"S7400": {"A": Empty}} loses the "S7400" key altogether.
        /// </summary>
        public void ClearNotUniqueClassicNames(IDictionary<string, IDictionary<string, Guid>> plcClassicNameHtTypeGuidHt)
        {
            if (plcClassicNameHtTypeGuidHt == null)
            {
                throw new ArgumentNullException("plcClassicNameHtTypeGuidHt");
            }

            // Keys are copied into arrays before the loops, and the loops count down. Entries can
            // then be removed from the dictionaries without disturbing the enumeration of keys.
            var keysPlcHt = plcClassicNameHtTypeGuidHt.Keys.ToArray();
            for (Int32 kitt = plcClassicNameHtTypeGuidHt.Count; kitt > 0; kitt--)
            {
                var keysClassicHt = plcClassicNameHtTypeGuidHt[keysPlcHt[kitt - 1]].Keys.ToArray();
                for (Int32 kit = plcClassicNameHtTypeGuidHt[keysPlcHt[kitt - 1]].Count; kit > 0; kit--)
                {
                    if (Guid.Empty == plcClassicNameHtTypeGuidHt[keysPlcHt[kitt - 1]][keysClassicHt[kit - 1]])
                    {
                        plcClassicNameHtTypeGuidHt[keysPlcHt[kitt - 1]].Remove(keysClassicHt[kit - 1]);
                    }
                }
                if (plcClassicNameHtTypeGuidHt[keysPlcHt[kitt - 1]].Count == 0)
                {
                    plcClassicNameHtTypeGuidHt.Remove(keysPlcHt[kitt - 1]);
                }
            }
        }

        /// <summary>
        /// Works like StoreNumToHt with unique set, but keys on the block name in each PLC's
        /// TypeBlockNameTypeGuidHt. A name already bound to another type guid on the same PLC
        /// always throws, and the same guid again changes nothing.
        /// </summary>
        private void StoreS7CodeBlockName(string[] plcArray, String s7CodeBlockName, Guid typeGuid)
        {
            foreach (var plc in plcArray)
            {
                var plcInfo = this.GetPlcInfo(plc);

                var dictionary = plcInfo.TypeBlockNameTypeGuidHt;
                Guid dictionaryValue;
                if (dictionary.TryGetValue(s7CodeBlockName, out dictionaryValue))
                {
                    if (typeGuid != dictionaryValue)
                    {
                        throw new BlockLogicException("Type-Guid:" + typeGuid + " for S7CodeBlockName: " + s7CodeBlockName +
                            " on PLC: " + plc + " not equal with stored Type-Guid:" + dictionaryValue +
                            " Partname must be unique within PLCFamily in the whole lib. " +
                            "Tip: Your LDT is already unique within PLCFamily. Take it as base for partname. " +
                            "Special for Failsafe: there are crossings with iecpl LDT-names, but we have no namespace for parts, " +
                            "so add the postfix 'F_' to your partname and you will have a unique one");
                    }
                }
                else
                {
                    dictionary.Add(s7CodeBlockName, typeGuid);
                }
            }
        }

	    /// <summary>
	    /// Returns 1, -1 or 0 after comparing major and then minor as integers. Example: "V1.10"
	    /// against "V1.9" gives majors 1 and 1, then minors 10 above 9, so the result is 1, which a
	    /// plain string comparison would get wrong. Null arguments throw ArgumentNullException.
	    /// </summary>
	    static public Int32 CompareDisplayVersions( string displayVersion1, string displayVersion2)
        {
            if( displayVersion1 == null )
            {
                throw new ArgumentNullException("displayVersion1");
            }
            if( displayVersion2 == null )
            {
                throw new ArgumentNullException("displayVersion2");
            }
	        // Version-String is something like V01.01 !!!
	        string[] splitStr1 = displayVersion1.Split( new char[1]{'V'} );
            // Element [1] is the text after the first 'V'. A string without 'V', or without a '.',
            // throws IndexOutOfRangeException, and non-numeric parts throw FormatException.
            // Anything after the minor part is ignored, so "V1.2.3" compares as 1.2.
            string[] splitStr1Minor = splitStr1[1].Split( new char[1]{'.'} );

	        string[] splitStr2 = displayVersion2.Split( new char[1]{'V'} );
            string[] splitStr2Minor = splitStr2[1].Split( new char[1]{'.'} );

            var ver1Major = Int32.Parse(splitStr1Minor[0]);
            var ver1Minor = Int32.Parse( splitStr1Minor[1] );

            var ver2Major = Int32.Parse( splitStr2Minor[0] );
            var ver2Minor = Int32.Parse( splitStr2Minor[1] );

            // Leading zeros do not matter after Int32.Parse, so "V01.01" equals "V1.1".
            if (ver1Major > ver2Major)
                return 1;
            else if (ver1Major < ver2Major)
                return -1;

            if (ver1Minor > ver2Minor)
                return 1;
            else if (ver1Minor < ver2Minor)
                return -1;

            return 0;
        }

        /// <summary>
        /// Keeps, for one language level, the highest major.minor seen so far. A candidate replaces
        /// the stored value only if it is strictly greater, major first. Example: stored 2.3 is
        /// replaced by 2.5 or 3.0, but kept against 1.9 or 2.3.
        /// </summary>
        private void HashLibDisplayVersionForLanguageLevelInternal(LibMajorMinorVersion majorMinorToBeStored, 
            Int64 languageLevel,  
            IDictionary<Int64, LibMajorMinorVersion> languageLevelLatestDisplayVersionHt)
        {
            LibMajorMinorVersion storedMajorMinorVersionLl;
            if (languageLevelLatestDisplayVersionHt.TryGetValue(languageLevel, out storedMajorMinorVersionLl))
            {
                // Check for latest MajorMinorVersion to be stored dictionarie
                if ((majorMinorToBeStored.Major > storedMajorMinorVersionLl.Major) ||
                    ((majorMinorToBeStored.Major == storedMajorMinorVersionLl.Major) &&
                    (majorMinorToBeStored.Minor > storedMajorMinorVersionLl.Minor)))
                {
                    // Remove followed by Add overwrites the entry without using the indexer
                    // setter.
                    languageLevelLatestDisplayVersionHt.Remove(languageLevel);
                    languageLevelLatestDisplayVersionHt.Add(languageLevel, majorMinorToBeStored);
                }
            }
            else
            {
                languageLevelLatestDisplayVersionHt.Add(languageLevel, majorMinorToBeStored);
            }
        }
        /// <summary>
        /// After hashing, fills gaps so that every language level between a PLC's lowest and
        /// highest recorded level has a version. Each gap level takes the version of the nearest
        /// lower level that is present. Example: {1: 1.0, 3: 2.0, 6: 3.0} gains 2 -&gt; 1.0 and 5
        /// -&gt; 2.0, while 4 stays absent because it is skipped. A lib guid without an entry is
        /// left as it is.
        /// </summary>
        private void ExtendHashedLibDisplayVersionForLanguageLevel(Guid libGuid)
        {
            IDictionary<String, IDictionary<Int64, LibMajorMinorVersion>> plcHtLanguageLevelLatestDisplayVersionHt;
            if (m_LibGuidPlcHtLanguageLevelLatestDisplayVersionHt.TryGetValue(libGuid, out plcHtLanguageLevelLatestDisplayVersionHt))
            {
                // Remove S7-1500 if number of language levels lower then 6.
                for (Int32 kitt = plcHtLanguageLevelLatestDisplayVersionHt.Count; kitt > 0; kitt--)
                {
                    // Counts down over the PLC keys and reads each key with ElementAt, because
                    // Remove below can drop the current PLC while the loop is still running.
                    var plc = plcHtLanguageLevelLatestDisplayVersionHt.Keys.ElementAt(kitt - 1);
                    var languagaLevelHt = plcHtLanguageLevelLatestDisplayVersionHt[plc];
                    // Sentinels outside every possible stored level, so the first key sets both
                    // the minimum and the maximum. With no keys the fill loop does not run, and
                    // for "S71500" the maximum stays below 6, so that PLC is removed.
                    Int64 minLl = 0x7FFFFFFF; /*biggest value of type Int32*/
                    Int64 maxLl = Int32.MinValue; /*smallest value of type Int32*/
                    foreach (var ll in languagaLevelHt.Keys)
                    {
                        if (ll > maxLl)
                        {
                            maxLl = ll;
                        }
                        if (ll < minLl)
                        {
                            minLl = ll;
                        }
                    }
                    // An "S71500" table whose highest level is below 6 is dropped completely
                    // instead of being extended.
                    if (("S71500" == plc) && (maxLl < 6))
                    {
                        plcHtLanguageLevelLatestDisplayVersionHt.Remove(plc);
                        continue;
                    }

                    LibMajorMinorVersion lastLanguagaLevelMajorMinorVersion = null;
                    // The bound is exclusive because maxLl is always a key already. The value
                    // carried forward is replaced each time a present level is met, so later gaps
                    // copy the most recent lower level.
                    for (Int64 lStart = minLl; lStart < maxLl; lStart++)
                    {
                        // Language level 4 is skipped
                        if (4 == lStart)
                        {
                            continue;
                        }
                        if (false == languagaLevelHt.ContainsKey(lStart))
                        {
                            languagaLevelHt.Add(lStart, lastLanguagaLevelMajorMinorVersion);
                        }
                        else
                        {
                            lastLanguagaLevelMajorMinorVersion = languagaLevelHt[lStart];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For one stored version, looks up the needed language level per PLC and records
        /// major.minor as a candidate latest version for that PLC and level in
        /// m_LibGuidPlcHtLanguageLevelLatestDisplayVersionHt. Nothing happens if the lib guid, the
        /// major or the minor has no entry.
        /// </summary>
        private void HashLibDisplayVersionForLanguageLevel(Guid libGuid, 
            Int32 major, 
            Int32 minor, 
            IDictionary<Guid, IDictionary<Int32, IDictionary<Int32, IDictionary<string, Int64>>>> libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt)
        {
            IDictionary<Int32, IDictionary<Int32, IDictionary<string, Int64>>> majorMinorVersionHtPlcContainedLanguageLevelHt;
            if (libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt.TryGetValue(libGuid, out majorMinorVersionHtPlcContainedLanguageLevelHt))
            {
                IDictionary<Int32, IDictionary<String, Int64>> minorVersionHtPlcContainedLanguageLevelHt;
                if (majorMinorVersionHtPlcContainedLanguageLevelHt.TryGetValue(major, out minorVersionHtPlcContainedLanguageLevelHt))
                {
                    IDictionary<String, Int64> plcHtLanguageLevelHt;
                    var testMinor = minor;
                    // The lookup key must match how SaveLanguageLevelForLibVersionInternal stored
                    // it: when SwitchMinor is off, all minors of a major share the Int32.MaxValue
                    // slot. The stored version still carries the real minor.
                    if (!m_LibGuidSwitchMinorHt[libGuid])
                    {
                        testMinor = Int32.MaxValue;
                    }

                    if (minorVersionHtPlcContainedLanguageLevelHt.TryGetValue(testMinor, out plcHtLanguageLevelHt))
                    {
                        foreach (var plc in plcHtLanguageLevelHt.Keys)
                        {
                            IDictionary<String, IDictionary<Int64, LibMajorMinorVersion>> plcHtLanguageLevelLatestDisplayVersionHt;
                            // Nested tables are created even for PLC names that the switch below
                            // ignores, so such a PLC can appear with an empty level table.
                            if (!m_LibGuidPlcHtLanguageLevelLatestDisplayVersionHt.TryGetValue(libGuid, out plcHtLanguageLevelLatestDisplayVersionHt))
                            {
                                plcHtLanguageLevelLatestDisplayVersionHt = new PEDictionary<String, IDictionary<Int64, LibMajorMinorVersion>>();
                                m_LibGuidPlcHtLanguageLevelLatestDisplayVersionHt.Add(libGuid, plcHtLanguageLevelLatestDisplayVersionHt);
                            }

                            IDictionary<Int64, LibMajorMinorVersion> languageLevelLatestDisplayVersionHt = null;
                            if (!plcHtLanguageLevelLatestDisplayVersionHt.TryGetValue(plc, out languageLevelLatestDisplayVersionHt))
                            {
                                languageLevelLatestDisplayVersionHt = new PEDictionary<Int64, LibMajorMinorVersion>();
                                plcHtLanguageLevelLatestDisplayVersionHt.Add(plc, languageLevelLatestDisplayVersionHt);
                            }

                            LibMajorMinorVersion majorMinorToBeStored = new LibMajorMinorVersion(major, minor);
                            Int64 neededLanguageLevel = plcHtLanguageLevelHt[plc];
                            switch (plc)
                            {
                                case "S71200":
                                    {
                                        HashLibDisplayVersionForLanguageLevelInternal(majorMinorToBeStored, neededLanguageLevel, languageLevelLatestDisplayVersionHt);
                                        break;
                                    }
                                // Levels are raised to a floor per family: "S71500" to at least 5
                                // and "S71200G2" to at least 6, while "S71200" is used unchanged.
                                // Example: "S71500" with needed level 3 is recorded at level 5.
                                case "S71500":
                                    {
                                        // Corner case: if language level is defined with value lower then 5, it is changed to 5
                                        if (neededLanguageLevel < 5)
                                        {
                                            neededLanguageLevel = 5;
                                        }
                                        HashLibDisplayVersionForLanguageLevelInternal(majorMinorToBeStored, neededLanguageLevel, languageLevelLatestDisplayVersionHt);
                                        break;
                                    }
                                case "S71200G2":
                                    {
                                        // Corner case: if language level is defined with value lower then 6, it is changed to 6
                                        if (neededLanguageLevel < 6)
                                        {
                                            neededLanguageLevel = 6;
                                        }
                                        HashLibDisplayVersionForLanguageLevelInternal(majorMinorToBeStored, neededLanguageLevel, languageLevelLatestDisplayVersionHt);
                                        break;
                                    }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each lib guid, works out the latest major.minor among versions flagged IsCreatedBy
        /// and stores it as a display version. Every version, flagged or not, is also passed to the
        /// language level hashing, and the per-PLC gaps are filled afterwards. Example: major 2
        /// with minors 3 (created) and 5 (not created), plus major 1 minor 9 (created), gives 2.3.
        /// </summary>
        private void HashVersions(IDictionary<Guid, IDictionary<Int32, IDictionary<Int32, IDictionary<string, Int64>>>> libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt)
        {
		    foreach( var libGuid in m_LibGuidHtMajorVersionMinorVersionHt.Keys)
		    {
                var latestMajorVersion = 0;
                var latestMajorMinorVersion = 0;
                //Find latest major version first
                foreach (var key in m_LibGuidHtMajorVersionMinorVersionHt[libGuid].Keys)
                {
				    foreach( var actVersionInfoContainer in m_LibGuidHtMajorVersionMinorVersionHt[libGuid][key])
				    {
                        if (actVersionInfoContainer.IsCreatedBy)
                        {
                            if (key > latestMajorVersion)
                            {
                                latestMajorVersion = key;
                                latestMajorMinorVersion = actVersionInfoContainer.Version;
                            }
                            else if (key == latestMajorVersion)
                            {
                                if (actVersionInfoContainer.Version > latestMajorMinorVersion)
                                {
                                    latestMajorMinorVersion = actVersionInfoContainer.Version;
                                }
                            }
                        }
                        // Hashing version for language-levels
                        HashLibDisplayVersionForLanguageLevel(libGuid, key, actVersionInfoContainer.Version, libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt);
                    }
                }

                // Extends major minor version dictionaries for language-level!
                ExtendHashedLibDisplayVersionForLanguageLevel(libGuid);

                // latestMajorVersion starts at 0 and only rises for flagged versions with a major
                // above 0. A lib guid with no such version therefore raises an error rather than
                // storing "0.0".
                if (latestMajorVersion == 0)
			    {
				    throw new BlockLogicException("Error getting latest major version for libGuid '" + libGuid + "'");
			    }
                // Uses Add, so the lib guid must not already have a latest display version in this
                // table.
                m_LibGuidLatestDisplayVersionHt.Add(libGuid, MajorMinorVersionToDisplayVersion(latestMajorVersion, latestMajorMinorVersion));
            }
        }

        /// <summary>
        /// Records, per lib guid, major, minor and PLC, the highest NeededLl among all elements at
        /// that version, creating the nested tables lazily. plcSpecificaHt must hold an entry for
        /// plc, and m_LibGuidSwitchMinorHt must hold one for libGuid.
        /// </summary>
        private void SaveLanguageLevelForLibVersionInternal(Guid libGuid, Int32 major, Int32 minor, String plc,
            IDictionary<String, InternalElementPLCSpezifica> plcSpecificaHt, 
            IDictionary<Guid, IDictionary<Int32, IDictionary<Int32, IDictionary<string, Int64>>>> libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt)
        {
            IDictionary<Int32, IDictionary<Int32, IDictionary<string, Int64>>> majorMinorVersionHtPlcContainedLanguageLevelHt;
            if (!libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt.TryGetValue(libGuid, out majorMinorVersionHtPlcContainedLanguageLevelHt))
            {
                majorMinorVersionHtPlcContainedLanguageLevelHt = new PEDictionary<Int32, IDictionary<Int32, IDictionary<string, Int64>>>();
                libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt.Add(libGuid, majorMinorVersionHtPlcContainedLanguageLevelHt);
            }

            IDictionary<Int32, IDictionary<String, Int64>> minorVersionHtPlcContainedLanguageLevelHt;
            if (!majorMinorVersionHtPlcContainedLanguageLevelHt.TryGetValue(major, out minorVersionHtPlcContainedLanguageLevelHt))
            {
                minorVersionHtPlcContainedLanguageLevelHt = new PEDictionary<Int32, IDictionary<String, Int64>>();
                majorMinorVersionHtPlcContainedLanguageLevelHt.Add(major, minorVersionHtPlcContainedLanguageLevelHt);
            }

            // Without SwitchMinor, every minor of a major collapses into one Int32.MaxValue entry,
            // so the level kept is the maximum over the whole major.
            if (!m_LibGuidSwitchMinorHt[libGuid])
            {
                minor = Int32.MaxValue;
            }

            IDictionary<String, Int64> plcHtLanguageLevelHt;
            if (!minorVersionHtPlcContainedLanguageLevelHt.TryGetValue(minor, out plcHtLanguageLevelHt))
            {
                plcHtLanguageLevelHt = new PEDictionary<String, Int64>();
                minorVersionHtPlcContainedLanguageLevelHt.Add(minor, plcHtLanguageLevelHt);
            }

            Int64 actLl;
            if (plcHtLanguageLevelHt.TryGetValue(plc, out actLl))
            {
                // Only a strictly higher level replaces the stored one. Example: stored 3 with a
                // new element needing 5 gives 5; a later element needing 2 leaves 5.
                if (plcSpecificaHt[plc].NeededLl > actLl)
                {
                    plcHtLanguageLevelHt.Remove(plc);
                    plcHtLanguageLevelHt.Add(plc, plcSpecificaHt[plc].NeededLl);
                }
            }
            else
            {
                plcHtLanguageLevelHt.Add(plc, plcSpecificaHt[plc].NeededLl);
            }
        }

        /// <summary>
        /// Filters the element's PLC families down to the three whose language levels are tracked.
        /// All other family names are ignored here.
        /// </summary>
        private void SaveLanguageLevelForLibVersion(Guid libGuid, Int32 major, Int32 minor,
            List<String> plcFamilyList,
            IDictionary<String, InternalElementPLCSpezifica> plcSpecificaHt,
            IDictionary<Guid, IDictionary<Int32, IDictionary<Int32, IDictionary<string, Int64>>>> libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt)
        {
            foreach (var plc in plcFamilyList)
            {
                // Only store S71200, S71200G2 and S71500 language-levels!
                if (("S71200" == plc) ||
                    ("S71200G2" == plc) ||
                    ("S71500" == plc))
                {
                    SaveLanguageLevelForLibVersionInternal(libGuid, major, minor, plc, plcSpecificaHt, libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt);
                }
            }
        }

        /// <summary>
        /// Adds one element's library version to m_LibGuidHtMajorVersionMinorVersionHt and, when a
        /// level map is supplied, to the language level table. External elements are skipped apart
        /// from the final assignment. SwitchMinor libraries may only contain elements with tree
        /// type "Not Visible In A Tree".
        /// </summary>
        private void SaveLibVersionsForLibGuid( String treeType,
                                                Int32 major,
                                                Int32 minor,
                                                Guid libGuid, 
                                                Boolean createdBy, 
                                                Guid typeGuid,
                                                List<String> plcFamilyList,
                                                IDictionary<String, InternalElementPLCSpezifica> plcSpecificaHt,
                                                IDictionary<Guid, IDictionary<Int32, IDictionary<Int32, IDictionary<string, Int64>>>> libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt )
        {
		    // Just do when lib type is not external
		    if( "Externals" != treeType )
		    {
			    if ( m_LibGuidSwitchMinorHt[libGuid] &&
                     "Not Visible In A Tree" != treeType)
			    {
				    throw new BlockLogicException("The attribut value 'true' for SwitchMinor is only possible, when all elements " + 
					    "of the library are not visiable, but element with type guid '" + typeGuid + "' is visible in " + 
					    "pallete '" + treeType + "'!");
			    }
			
			    if ( false == m_LibGuidHtMajorVersionMinorVersionHt.ContainsKey( libGuid ) )
			    {
				    m_LibGuidHtMajorVersionMinorVersionHt.Add( libGuid, new PEDictionary<int, List<LibVersionInfoContainer>>() );
			    }
			
			    List<LibVersionInfoContainer> majorVersionList;
			    if( m_LibGuidHtMajorVersionMinorVersionHt[ libGuid ].TryGetValue( major, out majorVersionList ) )
			    {
				    // With SwitchMinor on, a major keeps one container per distinct minor. A
				    // repeated minor only upgrades IsCreatedBy from false to true and never clears
				    // it.
				    if( m_LibGuidSwitchMinorHt[ libGuid ] )
				    {
					    bool containsExistingMinorVersion = false;
					    foreach( var majorVersionListItem in majorVersionList  )
					    {
						    if ( minor == majorVersionListItem.Version )
						    {
							    if (createdBy && (false == majorVersionListItem.IsCreatedBy))
							    {
								    majorVersionListItem.IsCreatedBy = createdBy;
							    }
							    containsExistingMinorVersion = true;
							    break;
						    }
					    }
					
					    if( false == containsExistingMinorVersion )
					    {
						    var newLibVersionInfo = new LibVersionInfoContainer();
						    newLibVersionInfo.Version = minor;
						    newLibVersionInfo.IsCreatedBy = createdBy;
						    majorVersionList.Add(newLibVersionInfo);
					    }
				    }
				    else
				    {
					    // With SwitchMinor off, a major holds exactly one container, which keeps
					    // the highest minor seen. IsCreatedBy becomes true once any call passes
					    // createdBy, even if that call's minor was lower than the stored one.
					    if ( majorVersionList.Count > 1 )
					    {
						    throw new BlockLogicException("Internal error concerning count of LibGuidHtMajorVersionMinorVersionHt!");
					    }
					
					    if ( minor > majorVersionList.ElementAt(0).Version )
					    {
                            majorVersionList.ElementAt(0).Version = minor;
					    }

                        if (createdBy)
					    {
						    majorVersionList.ElementAt(0).IsCreatedBy = createdBy;
					    }
				    }
			    }
			    else
			    {
				    m_LibGuidHtMajorVersionMinorVersionHt[ libGuid ].Add( major, new List<LibVersionInfoContainer>() );
				    var newLibVersionInfo = new LibVersionInfoContainer();
				    newLibVersionInfo.Version = minor;
				    newLibVersionInfo.IsCreatedBy = createdBy;
				    m_LibGuidHtMajorVersionMinorVersionHt[ libGuid ][ major ].Add(newLibVersionInfo);
			    }
                // A null level map skips the language level bookkeeping, so callers can collect
                // versions without it.
                if (libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt != null)
                {
                    SaveLanguageLevelForLibVersion(libGuid, major, minor, plcFamilyList, plcSpecificaHt, libGuidMajorMinorVersionHtPlcContainedLanguageLevelHt);
                }
		    }
		    // This assignment runs on every call, external elements included, after the version
		    // table may have changed.
		    m_LibGuidHtMajorVersionMinorVersion = null;
	    }

        /// <summary>
        /// Builds an element's own version list: with SwitchMinor on, each major maps to its
        /// distinct minors; with it off, each major maps to null, which marks presence only.
        /// Example with SwitchMinor on: (1,2), (1,2), (1,3) gives {1: [2, 3]}. With it off, the
        /// same calls give {1: null}.
        /// </summary>
        private void SaveLibVersionsForTypeGuid(Int32 major, Int32 minor, Guid libGuid, IDictionary<Int32, List<Int32>> libVersionsList)
		{
		    if (false == libVersionsList.ContainsKey( major ) )
		    {
			    if( m_LibGuidSwitchMinorHt[ libGuid ] )
			    {
				    libVersionsList.Add( major, new List<int>() );
				    libVersionsList[ major ].Add( minor );
			    }
			    else
			    {
				    libVersionsList.Add( major, null );
			    }
		    }
		    else
		    {
			    if ( m_LibGuidSwitchMinorHt[ libGuid ] )
			    {
				    if ( libVersionsList[ major ].Contains( minor ) == false )
				    {
					    libVersionsList[ major ].Add( minor );
				    }
			    }
		    }
        }

        /// <summary>
        /// Builds a warning text, empty when nothing is found. It covers pairs of a deriving type
        /// and the type it derives from, per PLC, where the second map holds a version for the
        /// derived-from type higher than the version recorded in the first map. Types listed in
        /// DiscontinuedTypes are skipped.
        /// </summary>
        public String CheckDependantElementsForNewElementVersions()
        {
            var derivedVersionTypeGuidDerivesToVersionWithLatestVersion = new PEDictionary<Guid, IDictionary<Guid, IDictionary<string, string>>>();
            var derivedVersionTypeGuidDerivesToVersionGuidPlcVersion = new PEDictionary<Guid, IDictionary<string, string>>();
            GetDerivedAndLatestVersions(derivedVersionTypeGuidDerivesToVersionWithLatestVersion, derivedVersionTypeGuidDerivesToVersionGuidPlcVersion);
            var strBld = new StringBuilder();
            foreach (var derivedVersionTypeGuid in derivedVersionTypeGuidDerivesToVersionWithLatestVersion.Keys)
            {
                foreach (var derivesToVersionTypeGuid in derivedVersionTypeGuidDerivesToVersionWithLatestVersion[derivedVersionTypeGuid].Keys)
                {
                    foreach (var plc in derivedVersionTypeGuidDerivesToVersionWithLatestVersion[derivedVersionTypeGuid][derivesToVersionTypeGuid].Keys)
                    {
                        // CompareDisplayVersions on the "Vmajor.minor" strings decides the case.
                        // Example: a map version "V2.0" against a recorded "V1.3" gives 1, so a
                        // warning is considered.
                        if( CompareDisplayVersions(derivedVersionTypeGuidDerivesToVersionGuidPlcVersion[derivesToVersionTypeGuid][plc], derivedVersionTypeGuidDerivesToVersionWithLatestVersion[derivedVersionTypeGuid][derivesToVersionTypeGuid][plc]) > 0)
                        {
                            if (false == DiscontinuedTypes.Contains(derivedVersionTypeGuid))
                            {
                                var derivedVersionTypeGuidTypeInfo = GetTypeInfo(plc, derivedVersionTypeGuid);
                                var derivesToVersionTypeGuidTypeInfo = GetTypeInfo(plc, derivesToVersionTypeGuid);
                                // When both types belong to the same library, a warning is added
                                // only if the lib is in the version table. One line is added for
                                // each library version listed for both element versions, so two
                                // shared library versions produce two identical lines. Types from
                                // different libraries always produce one warning.
                                if (derivesToVersionTypeGuidTypeInfo.LibGuid == derivedVersionTypeGuidTypeInfo.LibGuid)
                                {
                                    if (LibGuidHtMajorVersionMinorVersionHt.ContainsKey(derivedVersionTypeGuidTypeInfo.LibGuid))
                                    {
                                        // The display version strings map to version guids through
                                        // each type's DisplayVersionVersionGuidHt, and those guids
                                        // select the LibraryVersions arrays compared below.
                                        Guid derivedVersionTypeGuidVersionGuid = derivedVersionTypeGuidTypeInfo.DisplayVersionVersionGuidHt[derivedVersionTypeGuidDerivesToVersionGuidPlcVersion[derivedVersionTypeGuid][plc]];
                                        Guid derivedVersionTypeGuidVersionGuidCalled = derivesToVersionTypeGuidTypeInfo.DisplayVersionVersionGuidHt[derivedVersionTypeGuidDerivesToVersionGuidPlcVersion[derivesToVersionTypeGuid][plc]];
                                        string[] derivedVersionTypeGuidLibVersions = VersionGuidCommonLibInfoInternalElementNodeHt[derivedVersionTypeGuidVersionGuid].LibraryVersions;
                                        string[] derivedVersionTypeGuidLibVersionsCalled = VersionGuidCommonLibInfoInternalElementNodeHt[derivedVersionTypeGuidVersionGuidCalled].LibraryVersions;
                                        List<string> compareDerivedVersionTypeGuidLibVersions = new List<string>(derivedVersionTypeGuidLibVersions);
                                        foreach (var derivedVersionTypeGuidLibVersionCalled in derivedVersionTypeGuidLibVersionsCalled)
                                        {
                                            if (compareDerivedVersionTypeGuidLibVersions.Contains(derivedVersionTypeGuidLibVersionCalled))
                                            {
                                                strBld.Append("\r\n!!! Warning: The latest version of the derived Element with TypeGuid '" +
                                                    derivesToVersionTypeGuid + "' used by Element with TypeGuid '" + derivedVersionTypeGuid + "' at PLC '" +
                                                    plc + "' is '" + derivedVersionTypeGuidDerivesToVersionWithLatestVersion[derivedVersionTypeGuid][derivesToVersionTypeGuid][plc] +
                                                    "', but the latest version in system library is '" + 
                                                    derivedVersionTypeGuidDerivesToVersionGuidPlcVersion[derivesToVersionTypeGuid][plc] + 
                                                    "'. Check for creating a new version, which referenenzes this one!\r\n");
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    strBld.Append("\r\n!!! Warning: The latest version of the derived Element with TypeGuid '" +
                                        derivesToVersionTypeGuid + "' used by Element with TypeGuid '" + derivedVersionTypeGuid + "' at PLC '" +
                                        plc + "' is '" + derivedVersionTypeGuidDerivesToVersionWithLatestVersion[derivedVersionTypeGuid][derivesToVersionTypeGuid][plc] +
                                        "', but the latest version in system library is '" + 
                                        derivedVersionTypeGuidDerivesToVersionGuidPlcVersion[derivesToVersionTypeGuid][plc] + 
                                        "'. Check for creating a new version, which referenenzes this one!\r\n");
                                }
                            }
                        }
                    }
                }
            }
            return strBld.ToString();
        }

        /// <summary>
        /// Rejects a fixed set of version guids. Guid.ToString() gives lowercase hex, so it is
        /// upper-cased to match the literals regardless of letter case.
        /// </summary>
        private static void CheckForDuringDevelopmentRemovedVersionGuids(Guid versionGuid)
        {
            switch (versionGuid.ToString().ToUpperInvariant())
            {
                case "3E3FA1C9-84B9-4DDE-A25D-F4BD382D83BE":
                case "23875439-61D6-4338-9897-0A7D6E6C1100":
                case "BFCCB29E-8F52-4601-BDD8-4E6F915FA6D8":
                    throw new BlockLogicException("VersionGuid '" + versionGuid.ToString().ToUpperInvariant() + "' was removed during current development phase from system and can not be used anymore!");
            }
        }

        /// <summary>
        /// Compares (major, minor, service pack) in that order and returns true only when the
        /// needed version is strictly newer than the current one. Example: needed 17.0.1 against
        /// current 17.0.0 gives true. Needed 16.9.9 against 17.0.0 gives false, and equal versions
        /// give false.
        /// </summary>
        public static bool IsVersionOfFutureEs(Int32 neededEsMajorVersion, Int32 neededEsMinorVersion, Int32 neededEsSpVersion,
            Int32 currentEsMajorVersion, Int32 currentEsMinorVersion, Int32 currentEsSpVersion)
        {
            if (
                (neededEsMajorVersion > currentEsMajorVersion) ||
                ((neededEsMajorVersion == currentEsMajorVersion) && (neededEsMinorVersion > currentEsMinorVersion)) ||
                ((neededEsMajorVersion == currentEsMajorVersion) && (neededEsMinorVersion == currentEsMinorVersion) &&
                               (neededEsSpVersion > currentEsSpVersion))
            )
            {
                return true;
            }
            return false;
        }
    }
}
