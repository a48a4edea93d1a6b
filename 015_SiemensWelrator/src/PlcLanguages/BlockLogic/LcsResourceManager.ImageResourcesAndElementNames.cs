/*
 * Reads image-resource definitions from an XML reader and fills lookup tables, most of them kept
 * per PLC, that map element names, version guids and language names to library-element data.
 * Read_ImageResources moves the caller's reader forward to the closing ImageResources element,
 * building one LCSImageResource per ImageResource element and keeping only complete ones.
 * StoreElementName, StoreElementClassicName and StoreVersionGuidForBlocktypeAndPlc apply one
 * element to every PLC named in plcArray, creating the inner dictionaries and lists on first use.
 * Read_Element_Language and Read_Element_NeededSfx turn space-separated attribute text into
 * dictionary entries.
 */
using Siemens.Automation.Utilities;
using System.Collections.Generic;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.CommonServices.ExceptionManagement;
using Siemens.Welrator.Lang.ExternalCommonDataTypes.Interfaces;
using Siemens.Welrator.Lang.ExternalDOLTypes.Interfaces;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService;
using Siemens.Welrator.Lang.CrossDataTypes.Interfaces;
using Siemens.Welrator.Lang.CrossPLNativeInterfaces.Interfaces;
using Siemens.Welrator.Lang.Types.DOLExternal;
using TypeSystem = Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
/// <summary>
/// Fasst alle Ressourcen der Lcs.xml zusammen.
/// </summary>
internal sealed partial class LcsResourceManager : ILCSResourceManagerPrivate
	{
		#region ILCSResourceManagerPrivate Members

		/// <summary>
		/// Lese das ImageResources-Dokument und merke alle nun ladbaren Ressourcen
		/// für die gemerkten PLC-Property-Handler
		/// </summary>
		/// <param name="reader"></param>
		public void Read_ImageResources(System.Xml.XmlReader reader)
		{
			if (reader == null)
				throw new System.ArgumentNullException("reader");

			// The reader must already be inside the ImageResources element; every branch calls
			// Read at least once per pass, so the loop ends on that element's closing tag.
			while (reader.NodeType != System.Xml.XmlNodeType.EndElement || reader.Name != "ImageResources")
			{
				#region ImageResources

				// Only an ImageResource start element opens a record; all other nodes between
				// records are stepped over by the else branch.
				if (reader.NodeType == System.Xml.XmlNodeType.Element
					&& reader.Name == "ImageResource")
				{
					var imageResource = new LCSImageResource();
					// Reads the children of one ImageResource until its closing tag, dispatching
					// on the node name so that attributes are taken from whichever known element
					// the reader is on.
					while (reader.NodeType != System.Xml.XmlNodeType.EndElement
						|| reader.Name != "ImageResource")
					{
						switch (reader.Name)
						{
							#region ImageResource

							// The first pass of the inner loop lands here, because the reader is
							// still on the ImageResource start element that opened the record.
							case "ImageResource":
							{
								imageResource.ImageResourceID = reader.GetAttribute("Resource");

								// The comparison is exact and case-sensitive, and a later flagged
								// resource overwrites an earlier one. The default ID is set before
								// the completeness check below, so it is recorded even if this
								// record is then not stored.
								if ("true" == reader.GetAttribute("DefaultResource"))
								{
									m_DefaultResourceID = imageResource.ImageResourceID;
								}
								reader.Read(); // go to next relevant node in the xml file.
							}
							break;

							#endregion

							#region SmallImageListResource

							case "SmallImageListResource":
							{
								imageResource.SmallImageListAssemblyName
									= reader.GetAttribute("Assembly");

								imageResource.SmallImageListResourceName = reader.GetAttribute("ResourceName");

								reader.Read(); // go to next relevant node in the xml file.
							}
							break;

							#endregion

							#region BigImageListResource

							case "BigImageListResource":
							{
								imageResource.BigImageListAssemblyName = reader.GetAttribute("Assembly");

								imageResource.BigImageListResourceName = reader.GetAttribute("ResourceName");

								reader.Read(); // go to next relevant node in the xml file.
							}
							break;

							#endregion

							default:
								reader.Read();
								break;
						} // end of switch (reader.Name)
					} // end of while (reader.NodeType != System.Xml.XmlNodeType.EndElement || reader.Name != "ImageResource")
					// GetAttribute yields null for a missing attribute, so a record lacking any of
					// the five values is dropped without an error.
					if (imageResource.ImageResourceID != null
						&& imageResource.SmallImageListAssemblyName != null
						&& imageResource.SmallImageListResourceName != null
						&& imageResource.BigImageListAssemblyName != null
						&& imageResource.BigImageListResourceName != null)
					{
						m_ImageResourceDict.Add(imageResource.ImageResourceID, imageResource);
					}
				} // end of if (reader.NodeType == System.Xml.XmlNodeType.Element&&reader.Name=="ImageResource")
				else
				{
					reader.Read();
				}

				#endregion

			}
		}
		#endregion

		#region private and internal methods

		/// <summary>
		/// Adds the element's version guid to each listed PLC's list for this block type, creating
		/// the list on first use; the Contains check keeps the list free of repeats while
		/// preserving insertion order.
		/// </summary>
		private void StoreVersionGuidForBlocktypeAndPlc(string[] plcArray,
			TypeSystem.BlockClass blockType,
			InternalElementNode internalElementNodeElement)
		{
			foreach (string singlePlcName in plcArray)
			{
				var currentPlcInfo = GetPlcInfo(singlePlcName);
				var blockTypeHtVersionGuidListHt = currentPlcInfo.BlockTypeHtVersionGuidListHt;
				List<System.Guid> versionGuidList;
				if (blockTypeHtVersionGuidListHt.TryGetValue(blockType, out versionGuidList))
				{
					if (!versionGuidList.Contains(
						(System.Guid)internalElementNodeElement.VersionGuid))
					{
						versionGuidList.Add(
							(System.Guid)internalElementNodeElement.VersionGuid);
					}
				}
				else
				{
					versionGuidList = new List<System.Guid>()
					{
						(System.Guid)internalElementNodeElement.VersionGuid
					};
					blockTypeHtVersionGuidListHt.Add(blockType, versionGuidList);
				}
			}
		} // End of StoreVersionGuidForBlocktypeAndPlc.


		/// <summary>
		/// Der Element-Name aus der Lcs.xml wird mit diesem Handler verknuepft.
		/// </summary>
		/// <param name="plcArray"></param>
		/// <param name="name"></param>
		/// <param name="internalElementNodeElement"></param>
		/// <param name="plcNameHtTypeGuidHt"></param>
		private void StoreElementName(string[] plcArray,
										string name,
										InternalElementNode internalElementNodeElement,
										IDictionary<string, IDictionary<string, System.Guid>> plcNameHtTypeGuidHt)
		{
			// Enforces that, per PLC, a name belongs to exactly one type guid. Registering the
			// same name with the same guid again is a no-op; a different guid throws. PLCs earlier
			// in plcArray keep the entries already added before the throw.
			foreach (string singlePlcName in plcArray)
			{
				IDictionary<string, System.Guid> typeGuidHt;
				if (plcNameHtTypeGuidHt.TryGetValue(singlePlcName, out typeGuidHt))
				{
					System.Guid guid;
					if (typeGuidHt.TryGetValue(name, out guid))
					{
                     if (guid != internalElementNodeElement.TypeGuid)
						{
							throw new BlockLogicException("The Name '" + name
								 + "' is used on PLC '" + singlePlcName
								 + "' by two differnt library elements with Type-Guid: "
								 + guid.ToString()
								 + " and Type-Guid: "
								 + internalElementNodeElement.TypeGuid.ToString());
						}
					} // end of if(typeGuidHt.TryGetValue(name, out guid))
					else
					{
						typeGuidHt.Add(name, internalElementNodeElement.TypeGuid);
					} // end of else of if(typeGuidHt.TryGetValue(name, out guid))
				} // end of if (plcNameHtTypeGuidHt.TryGetValue(singlePlcName, out typeGuidHt))
				else
				{
					// This is the first name seen for this PLC, so its inner dictionary is created
					// with this single entry.
					plcNameHtTypeGuidHt.Add(singlePlcName, new PEDictionary<string, System.Guid>());
					plcNameHtTypeGuidHt[singlePlcName].Add(name, internalElementNodeElement.TypeGuid);
				} // end of else of if (plcNameHtTypeGuidHt.TryGetValue(singlePlcName, out typeGuidHt))

				// Elements of type "F", in any letter case, are also indexed in the
				// default-namespace table, keyed by the upper-case text of their type guid; a key
				// that is already present is left untouched.
				if (internalElementNodeElement.Type.ToUpperInvariant() == "F")
				{
					System.String key = internalElementNodeElement.TypeGuid.ToString().ToUpperInvariant();
					if (m_PlcDefaultNsNameHtTypeGuidHt.TryGetValue(singlePlcName, out typeGuidHt))
					{
						if (!typeGuidHt.ContainsKey(key))
							typeGuidHt.Add(key, internalElementNodeElement.TypeGuid);
					}
					else
					{
						m_PlcDefaultNsNameHtTypeGuidHt.Add(singlePlcName, new PEDictionary<string, System.Guid>());
						m_PlcDefaultNsNameHtTypeGuidHt[singlePlcName].Add(key, internalElementNodeElement.TypeGuid);
					}
				}
			} // end of foreach (string singlePlcName in plcArray)
		}
		// End of StoreElementName.


		private void StoreElementClassicName(string[] plcArray,
											string name,
											InternalElementNode internalElementNodeElement,
											IDictionary<string, IDictionary<string, System.Guid>> plcNameHtTypeGuidHt,
											IDictionary<string, IDictionary<string, List<System.Guid>>> plcDuplicateNameHtTypeGuidListHt)
		{
			// Unlike StoreElementName, a name conflict does not throw. The name is instead
			// remapped to Guid.Empty as an ambiguity marker. Example: "X" with guid A stores A;
			// "X" with guid B stores Empty and, in library scope, records [A, B]; "X" with guid C
			// then compares C against Empty, appends C to give [A, B, C], and keeps Empty.
			foreach (string singlePlcName in plcArray)
		{
			IDictionary<string, System.Guid> _plcNameHtTypeGuidHt;
				if (plcNameHtTypeGuidHt.TryGetValue(singlePlcName, out _plcNameHtTypeGuidHt))
				{
					System.Guid guid;
					if (_plcNameHtTypeGuidHt.TryGetValue(name, out guid))
					{
						if (internalElementNodeElement.TypeGuid != guid)
						{
							if (IsLibraryScope)
							{
								// Duplicate names only inside of libraries.
								// Otherwise the UI will not sort out duplicate names.
								IDictionary<string, List<System.Guid>> duplicateNameHtTypeGuidHt;
								if (plcDuplicateNameHtTypeGuidListHt.TryGetValue(singlePlcName,
									out duplicateNameHtTypeGuidHt))
								{
									List<System.Guid> duplicateElementTypeGuidList;
									if (duplicateNameHtTypeGuidHt.TryGetValue(name,
										out duplicateElementTypeGuidList))
									{
										if (!duplicateElementTypeGuidList.Contains(internalElementNodeElement.TypeGuid))
										{
											duplicateElementTypeGuidList.Add(internalElementNodeElement.TypeGuid);
										}
									}
									else
									{
										// A new duplicate list is seeded with both the previously
										// stored guid and the new one, so it names every element
										// that shares the name.
										duplicateNameHtTypeGuidHt.Add(name, new List<System.Guid>());
										duplicateNameHtTypeGuidHt[name].Add(guid);
										duplicateNameHtTypeGuidHt[name].Add(internalElementNodeElement.TypeGuid);
									}
								}
								else
								{
									plcDuplicateNameHtTypeGuidListHt.Add(singlePlcName,
										new PEDictionary<string, List<System.Guid>>());
									plcDuplicateNameHtTypeGuidListHt[singlePlcName].Add(name,
										new List<System.Guid>());
									plcDuplicateNameHtTypeGuidListHt[singlePlcName][name].Add(guid);
									plcDuplicateNameHtTypeGuidListHt[singlePlcName][name].Add(internalElementNodeElement.TypeGuid);
								}
							}

							// Remove followed by Add replaces the stored guid with the Empty
							// marker, whether or not the duplicate list was updated.
							_plcNameHtTypeGuidHt.Remove(name);
							_plcNameHtTypeGuidHt.Add(name, System.Guid.Empty);
						}
					} // end of if(_plcNameHtTypeGuidHt.TryGetValue(name, out guid))
					else
					{
						_plcNameHtTypeGuidHt.Add(name, internalElementNodeElement.TypeGuid);
					}
				} // end of if (plcNameHtTypeGuidHt.TryGetValue(singlePlcName, out _plcNameHtTypeGuidHt))
				else
				{
					plcNameHtTypeGuidHt.Add(singlePlcName, new PEDictionary<string, System.Guid>());
					plcNameHtTypeGuidHt[singlePlcName].Add(name, internalElementNodeElement.TypeGuid);
				}
			} // end of foreach (string singlePlcName in plcArray)
		}
		// End of StoreElementClassicName.


		/// <summary>
		/// Speichere Element-Sprach-Informationen.
		/// Beispielsweise Kurzbezeichner und Langenbezeichner.
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="plcSpecificaHt"></param>
		private static InternalElementLangSpezifica Read_Element_Language(System.Xml.XmlReader reader,
												InternalElementPLCSpezifica plcSpecificaHt)
		{
			// Name holds space-separated language names. The first name creates the spec from the
			// help and resource attributes, and each later name maps to that same object and is
			// listed in its EqualLangs. Example: "de en fr" gives three keys sharing one spec,
			// with EqualLangs [en, fr]. A missing Name attribute makes Trim throw.
			string nameTexts = reader.GetAttribute("Name");

			nameTexts = nameTexts.Trim();
		  // The text is split on single spaces, so two spaces in a row produce an empty name that
		  // is registered as well.
		  string[] nameTextsArray = nameTexts.Split(' ');
			InternalElementLangSpezifica internalElementLangSpezifica = null;

			// Initialize, if it isn't yet.
			if (plcSpecificaHt.LangSpezificaHt == null)
			{
				plcSpecificaHt.LangSpezificaHt = new PEDictionary<string, InternalElementLangSpezifica>();
			}

			foreach (string alternativeName in nameTextsArray)
			{
				if (internalElementLangSpezifica != null)
				{
					// Speichere abgeleitete Sprachen für diesselbe Spezifikation.
					if (internalElementLangSpezifica.EqualLangs == null)
					{
						internalElementLangSpezifica.EqualLangs = new List<string>();
					}

					internalElementLangSpezifica.EqualLangs.Add(alternativeName);
				}
				else
				{
					// Diese Spezifikation gibt es noch nicht; Basisversion.
					internalElementLangSpezifica = new InternalElementLangSpezifica();

					string helpId = reader.GetAttribute("HelpID");
					// A missing or empty HelpID becomes -1; non-numeric text makes int.Parse throw
					// a FormatException.
					internalElementLangSpezifica.HelpId = !string.IsNullOrEmpty(helpId) ? int.Parse(helpId) : -1;
					internalElementLangSpezifica.ToolTipResId = reader.GetAttribute("ToolTipResID");
					internalElementLangSpezifica.Description = reader.GetAttribute("DescriptionResID");
				}

				plcSpecificaHt.LangSpezificaHt.Add(alternativeName, internalElementLangSpezifica);
			} // end of foreach (string alternativeName in nameTextsArray)

			// Split always returns at least one entry, so the spec created for the first name is
			// returned and is never null.
			return internalElementLangSpezifica;
		}
		// End of Read_Element_Language.

		private static Dictionary<string, string> Read_Element_NeededSfx(string neededSfxString)
	  {
		  List<string> neededSfxList;
		  var neededSfxDictionary = new Dictionary<string, string>();
		  // Without a space the whole string becomes the only token, so an empty string yields a
		  // single empty key with version "0".
		  if (neededSfxString.Contains(" "))
		  {
			  neededSfxList = new List<string>(neededSfxString.Split(' '));
		  }
		  else
		  {
			  neededSfxList =  new List<string>();
			  neededSfxList.Add(neededSfxString);
		  }

		  foreach(var needSfx in neededSfxList)
		  {
		  	if (needSfx.Contains("."))
		    {
		        var sfxArray = needSfx.Split('.');
		        // Only the first two dot-separated parts are used, so "SfxA.1.5" is stored as SfxA
		        // with "1".
		        neededSfxDictionary.Add(sfxArray[0].Trim(), sfxArray[1].Trim());
		    }
		    else
		    {
		        neededSfxDictionary.Add(needSfx.Trim(), "0");
		    }		    
		  }
		  return neededSfxDictionary;
	  }
		#endregion
	}
}
