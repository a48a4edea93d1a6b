using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.DomainObject;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.PlcLibrary.DOL;
using Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.PlcLanguages.Common;
using Siemens.Welrator.PlcLanguages.LibraryService;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
	/// <summary>
	/// Contains the complete LibraryContent.
	/// Serves as a central hub for Version GUIDs, Type GUIDs and Version/Type Names of library elements.
	/// </summary>
	internal sealed partial class LcsResourceManager : ILCSResourceManagerPrivate, ILCSResourceManagerInternal, IDlc
	{
		#region private classes

		/// <summary>
		/// Container object for object info to be returned to the outside
		/// </summary>
		internal sealed class ObInfoContainer : VersionInfoContainer
		{
			/// <summary>
			/// Gets or sets Help File
			/// </summary>
			public String HelpFile { get; set; }

			/// <summary>
			/// Gets or sets HelpId
			/// </summary>
			public int HelpId { get; set; }

			/// <summary>
			/// Helper method to get the correct online help reference for a given version GUID of a basic instruction
			/// </summary>
			/// <returns>Help reference string, e.g. "oh-hlp:ESPlProgramming/342"</returns>
			public string GetHelpReference()
			{
				// A help reference needs both a HelpId other than -1 and a non-empty HelpFile; if
				// either is missing, null is returned.
				if ((-1 != HelpId) && !string.IsNullOrEmpty(HelpFile))
				{
					// For example, HelpFile "ESPlProgramming" and HelpId 342 give
					// "oh-hlp:ESPlProgramming/342".
					return @"oh-hlp:" + HelpFile + @"/" + HelpId;
				}

				return null;
			}
		}

		/// <summary>
		/// Container object for version info to be returned to the outside
		/// </summary>
		internal class VersionInfoContainer
		{
			/// <summary>
			/// Gets or sets StringResourceAssembly
			/// </summary>
			public String StringResourceAssembly { get; set; }

			/// <summary>
			/// Gets or sets StringResourceName
			/// </summary>
			public String StringResourceName { get; set; }

			/// <summary>
			/// Id of ToolTip string in generated string resource file
			/// </summary>
			public String ToolTipResId { get; set; }

			/// <summary>
			/// Get the tooltip for the GUI
			/// </summary>
			/// <returns>Tooltip as multi-language string</returns>
			public MultiLanguageString GetToolTip()
			{
				// The tooltip text is looked up by resource id in the named assembly and resource,
				// not stored in this container.
				return GuiNodeExtensions.GetResourceText(this.ToolTipResId, this.StringResourceAssembly, this.StringResourceName, true);
			}
		}

		/// <summary>
		/// Container object for info to be kept internally
		/// </summary>
		internal sealed class TypeInfoContainer
		{
			/// <summary>
			/// Link to node object in Library xml description file
			/// </summary>
			 readonly InternalElementNode m_InternalElementNodeElement;

			/// <summary>
			/// Hash table: Key = Version, Value = VersionGuid of that version (all Versions)
			/// </summary>
			private readonly PEDictionary<string, Guid> m_DisplayVersionVersionGuidHt;

			/// <summary>
			/// Hash table: Key = VersionGuid, Value = Version
			/// </summary>
			private readonly PEDictionary<Guid, string> m_VersionGuidDisplayVersionHt;

			/// <summary>
			/// Hash table: Key = Library index
			/// Value = List of PLC versions where element is available
			/// </summary>
			private readonly PEDictionary<int, List<int>> m_LibVersionsList;

			/// <summary>
			/// GUID of the library (PLC) in which this This element belongs to
			/// </summary>
			private Guid m_LibGuid;

			/// <summary>
			/// Ctor
			/// </summary>
			/// <param name="internalElementNodeElement">Library xml description file node of this element</param>
			public TypeInfoContainer(InternalElementNode internalElementNodeElement)
			{
				this.m_InternalElementNodeElement = internalElementNodeElement;

				// Both version tables start with the version of the node given here, so each
				// container always holds at least one version and the two tables stay inverse to
				// each other.
				this.m_DisplayVersionVersionGuidHt = new PEDictionary<string, Guid>();
				// PEDictionary.Add is used, so the first entry per key is fixed at construction.
				this.m_DisplayVersionVersionGuidHt.Add(internalElementNodeElement.Version, internalElementNodeElement.VersionGuid);

				this.m_VersionGuidDisplayVersionHt = new PEDictionary<Guid, string>();
				this.m_VersionGuidDisplayVersionHt.Add(internalElementNodeElement.VersionGuid, internalElementNodeElement.Version);

				// The library version list starts empty and is filled from outside through
				// LibVersionsList.
				this.m_LibVersionsList = new PEDictionary<int, List<int>>();
			}
			/// <summary>
			/// Gets TypeName.
			/// </summary>
			public string TypeName
			{
				// The type name comes from the argument value of the library node, not from a
				// separate name field.
				get { return this.m_InternalElementNodeElement.ArgumentValue; }
			}

			/// <summary>
			/// Gets TypeGuid.
			/// </summary>
			public Guid TypeGuid
			{
				get { return this.m_InternalElementNodeElement.TypeGuid; }
			}

			/// <summary>
			/// Gets hash table: Key = Version, Value = VersionGuid of that version (all Versions)
			/// </summary>
			public PEDictionary<string, Guid> DisplayVersionVersionGuidHt
			{
				get { return this.m_DisplayVersionVersionGuidHt; }
			}

			/// <summary>
			/// Gets hash table: Key = VersionGuid, Value = Version
			/// </summary>
			public PEDictionary<Guid, string> VersionGuidDisplayVersionHt
			{
				get { return this.m_VersionGuidDisplayVersionHt; }
			}

			/// <summary>
			/// Gets LibGuid.
			/// </summary>
			public Guid LibGuid
			{
				get
				{
					return this.m_LibGuid;
				}
				// LibGuid is not set by the constructor; it stays Guid.Empty until assigned from
				// inside the assembly.
				internal set
				{
					this.m_LibGuid = value;
				}
			}

			/// <summary>
			/// Key = Library index
			/// Value = List of PLC versions where element is available
			/// </summary>
			public PEDictionary<int, List<int>> LibVersionsList
			{
				get { return this.m_LibVersionsList; }
			}

			/// <summary>
			/// Gets IsLibraryElement.
			/// </summary>
			public string IsLibraryElement
			{
				get { return this.m_InternalElementNodeElement.IsLibraryElement; }
			}
		}

		/// <summary>
		/// Container object for library Version object.
		/// Contains the library type versions that are available.
		/// This means all info, that is not specific to a version;
		/// just a list of available major and minor library type versions. 
		/// For the detail information for a specific version use the TypeInfo object
		/// </summary>
		/// 
		internal sealed class LibVersionInfoContainer
		{
			/// <summary>
			/// version of the element
			/// </summary>
			private int m_Version;

			/// <summary>
			/// Gets or sets Version.
			/// </summary>
			public int Version
			{
				get
				{
					return this.m_Version;
				}

				set
				{
					this.m_Version = value;
				}
			}

			/// <summary>
			/// Gets or sets IsCreatedBy.
			/// </summary>
			public bool IsCreatedBy
			{
				get { return this.m_IsCreatedBy; }
				set { this.m_IsCreatedBy = value; }
			}

			/// <summary>
			/// true if this type is CreatedBy.
			/// </summary>
			private bool m_IsCreatedBy;
		}

		/// <summary>
		/// internal object keeping major and minor version together
		/// </summary>
		internal sealed class LibMajorMinorVersion
		{
			/// <summary>
			/// object keeping major and minor version together
			/// </summary>
			/// <param name="major">major value</param>
			/// <param name="minor">minor value</param>
			public LibMajorMinorVersion(int major, int minor)
			{
				this.Major = major;
				this.Minor = minor;
			}

			/// <summary>
			/// Gets Major revision
			/// </summary>
			public int Major { get; }

			/// <summary>
			/// Gets Minor revision
			/// </summary>
			public int Minor { get; }
		}

		#endregion

		#region private members

		/// <summary>
		/// List of Type GUIDs for discontinued instruction types
		/// </summary>
		public static readonly List<Guid> DiscontinuedTypes = new List<Guid>
																{
																	new Guid("09E8E79B-356E-4052-BBC2-63993E7E529D"),
																	new Guid("85B4021C-B4F7-4D8F-8AF9-9414854B697B"),
																	new Guid("10673288-ADCB-4D64-A699-E729D5E93C11")
																};

		/// <summary>
		/// List of incompatible versions that have been defined by the element definition (contained in this list).
		/// They are compatible to everything for parsing and code generation.
		/// </summary>
		public static readonly HashSet<Guid> IncompatibleVersionsPerDefinition = new HashSet<Guid>
																{
																	new Guid("1876AE8F-2956-4d06-B4D6-4852D4FA976A"),
																	new Guid("52FF7A11-DE91-4749-94AB-05C54FDDAE38"),
																	new Guid("A0E100F2-436B-41b9-B53F-F14F6631000D"),
																	new Guid("1FE14022-EACF-44EC-B78D-21DBF038423A"),
																	new Guid("4C3271E5-875A-480C-8293-6A30460B8961"),
																	new Guid("a0c5351b-167f-4c35-9910-2d3bac36c0f1"),
																	new Guid("5600A0BE-52B1-4376-9744-545292C05D07"),
																	new Guid("EDF48FBE-894B-468B-A6E2-8E5C10A2F0D1"),
																	new Guid("D9549F96-4426-454c-81DC-E737FE57F547"),
																	new Guid("EF2839B2-BE2F-4b1d-A16E-29F27C55879E"),
																	new Guid("A43120B1-C0A1-4535-8344-B64AB6DA72F9"),
																	new Guid("52C64440-8E31-46AF-80B8-16373CAFF9F4"),
																	new Guid("596442B9-FA40-4A54-B752-8D464A78F9DB"),
																	new Guid("F42E842C-0F88-469E-83BD-0D3276133FC0"),
																	new Guid("3C50D2B1-9C16-41B5-840C-EF5D1A072F7A"),
																	new Guid("a83a14bd-30c0-40a1-b299-e5cd42966a2c"),
																	new Guid("7C854FB6-FC71-4834-99D7-C04036666005"),
																	new Guid("F68AABED-BE45-44A3-9612-5FCAD11607F0"),
																	new Guid("8442DAA6-3A3C-4591-B8F1-1CAFE094C499"),
																	new Guid("0DB6B4EC-163D-4278-8733-9F1CF9029CBB"),
																	new Guid("CA3C2033-A6EB-4394-9469-15B19B8AC3C7"),
																	new Guid("d2b660d5-a392-49f8-b773-fdaaa2490758")
																};

		/// <summary>
		/// empty base implementation of active instruction profiles from the profile service
		/// </summary>
		private static readonly IDictionary<string, IInstructionElement> s_ActiveInstructionProfilesNullObject =
			new PEDictionary<string, IInstructionElement>();

		#endregion

		#region ILCSResourceManager Members

		/// <summary>
		/// Write all duplicates in all languages to the log file and log console
		/// </summary>
		/// <param name="myLcsResourceManager">make function static to the outside</param>
		/// <param name="logWriter">log writer</param>
		/// <param name="fullConsoleWrite">console writing allowed</param>
		/// <param name="consoleWriteCount">counts amount of writes to console</param>
		public static void WriteDuplicates(ILCSResourceManagerPrivate myLcsResourceManager, TextWriter logWriter, bool fullConsoleWrite, ref int consoleWriteCount)
		{
			// Both classic name tables are passed through ClearNotUniqueClassicNames before
			// anything is read, so the loops below work on the tables as that call leaves them.
			myLcsResourceManager.ClearNotUniqueClassicNames(myLcsResourceManager.PlcClassicNameHtTypeGuidHt(LibraryElementNamespace.Default));
			myLcsResourceManager.ClearNotUniqueClassicNames(myLcsResourceManager.PlcClassicNameHtTypeGuidHt(LibraryElementNamespace.Failsafe));

			// Each flag makes its section header appear once, before the first entry of that
			// section, and stays false when the section has nothing to report.
			bool isClassicDuplicate_FirstPrinted = false;
			bool isClassicFSDuplicate_FirstPrinted = false;
			bool isClassicNameUnresolvable_FirstPrinted = false;
			bool isClassicFSNameUnresolvable_FirstPrinted = false;
			bool isDuplicate_FirstPrinted = false;
			bool isFsDuplicate_FirstPrinted = false;

			foreach (string plcString in myLcsResourceManager.PlcDuplicateClassicNameHtTypeGuidHt(LibraryElementNamespace.Default).Keys)
			{
				if (!isClassicDuplicate_FirstPrinted)
				{
					SysLibResourceManager.WriteLogFileEntry("\r\n\nDetected Duplicates in Classic Default Namespace. The listed elements have have a naming conflict and can not be found with their name.\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
					isClassicDuplicate_FirstPrinted = true;
				}

				SysLibResourceManager.WriteLogFileEntry("\r\n\non PLC: '" + plcString + "'\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
				foreach (string name in myLcsResourceManager.PlcDuplicateClassicNameHtTypeGuidHt(LibraryElementNamespace.Default)[plcString].Keys)
				{
					SysLibResourceManager.WriteLogFileEntry("\tfor name: '" + name + "'\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
					foreach (Guid typeGuid in myLcsResourceManager.PlcDuplicateClassicNameHtTypeGuidHt(LibraryElementNamespace.Default)[plcString][name])
					{
						SysLibResourceManager.WriteLogFileEntry("\t\ttypeGUID: " + typeGuid + " is associated\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
					}
				}
			}

			foreach (string plcString in myLcsResourceManager.PlcDuplicateClassicNameHtTypeGuidHt(LibraryElementNamespace.Failsafe).Keys)
			{
				if (!isClassicFSDuplicate_FirstPrinted)
				{
					SysLibResourceManager.WriteLogFileEntry("\r\n\nDetected Duplicates in Classic Failsafe Namespace. The listed elements have have a naming conflict and can not be found with their name.\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
					isClassicFSDuplicate_FirstPrinted = true;
				}

				SysLibResourceManager.WriteLogFileEntry("\r\n\non PLC: '" + plcString + "'\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
				foreach (string name in myLcsResourceManager.PlcDuplicateClassicNameHtTypeGuidHt(LibraryElementNamespace.Failsafe)[plcString].Keys)
				{
					SysLibResourceManager.WriteLogFileEntry("\tfor name: '" + name + "'\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
					foreach (Guid typeGuid in myLcsResourceManager.PlcDuplicateClassicNameHtTypeGuidHt(LibraryElementNamespace.Failsafe)[plcString][name])
					{
						SysLibResourceManager.WriteLogFileEntry("\t\ttypeGUID: " + typeGuid + " is associated\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
					}
				}
			}

			// A classic name is listed here only when the same PLC also has that name in the LDT
			// table and the two map to different type GUIDs; a name missing from the LDT table is
			// not a conflict.
			foreach (string plcString in myLcsResourceManager.PlcClassicNameHtTypeGuidHt(LibraryElementNamespace.Default).Keys)
			{
				if (myLcsResourceManager.PlcNameHtTypeGuidHt(LibraryElementNamespace.Default).ContainsKey(plcString))
				{
					foreach (string name in myLcsResourceManager.PlcClassicNameHtTypeGuidHt(LibraryElementNamespace.Default)[plcString].Keys)
					{
						// The two lookups are joined with &&, so the indexer is only reached once
						// ContainsKey has confirmed the name exists in the LDT table.
						if (myLcsResourceManager.PlcNameHtTypeGuidHt(LibraryElementNamespace.Default)[plcString].ContainsKey(name) &&
							myLcsResourceManager.PlcNameHtTypeGuidHt(LibraryElementNamespace.Default)[plcString][name] != myLcsResourceManager.PlcClassicNameHtTypeGuidHt(LibraryElementNamespace.Default)[plcString][name])
						{
							if (!isClassicNameUnresolvable_FirstPrinted)
							{
								SysLibResourceManager.WriteLogFileEntry("\r\n\nDetected Duplicates in Classic Default Namespace according to LDT Names. " +
									"The listed elements have have a naming conflict and can not be found with their classic name, because the LDT is leading and taken first.\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
								isClassicNameUnresolvable_FirstPrinted = true;
							}

							SysLibResourceManager.WriteLogFileEntry("\r\n\non PLC: '" + plcString + "' for classic-name: '" + name + "' and classic-typeGUID: " +
								myLcsResourceManager.PlcClassicNameHtTypeGuidHt(LibraryElementNamespace.Default)[plcString][name].ToString() + " and LDT-typeGUID: " +
								myLcsResourceManager.PlcNameHtTypeGuidHt(LibraryElementNamespace.Default)[plcString][name].ToString() +
								"\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
						}
					}
				}
			}


			foreach (string plcString in myLcsResourceManager.PlcClassicNameHtTypeGuidHt(LibraryElementNamespace.Failsafe).Keys)
			{
				if (myLcsResourceManager.PlcNameHtTypeGuidHt(LibraryElementNamespace.Failsafe).ContainsKey(plcString))
				{
					foreach (string name in myLcsResourceManager.PlcClassicNameHtTypeGuidHt(LibraryElementNamespace.Failsafe)[plcString].Keys)
					{
						if (myLcsResourceManager.PlcNameHtTypeGuidHt(LibraryElementNamespace.Failsafe)[plcString].ContainsKey(name) &&
							(myLcsResourceManager.PlcNameHtTypeGuidHt(LibraryElementNamespace.Failsafe)[plcString][name] != myLcsResourceManager.PlcClassicNameHtTypeGuidHt(LibraryElementNamespace.Failsafe)[plcString][name]))
						{
							if (!isClassicFSNameUnresolvable_FirstPrinted)
							{
								SysLibResourceManager.WriteLogFileEntry("\r\n\nDetected Duplicates in Classic Failsafe Namespace according to LDT Names. " +
									"The listed elements have have a naming conflict and can not be found with their classic name, because the LDT is leading and taken first.\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
								isClassicFSNameUnresolvable_FirstPrinted = true;
							}

							SysLibResourceManager.WriteLogFileEntry("\r\n\non PLC: '" + plcString + "' for classic-name: '" + name + "' and classic-typeGUID: " +
								myLcsResourceManager.PlcClassicNameHtTypeGuidHt(LibraryElementNamespace.Failsafe)[plcString][name].ToString() + " and LDT-typeGUID: " +
								myLcsResourceManager.PlcNameHtTypeGuidHt(LibraryElementNamespace.Failsafe)[plcString][name].ToString() +
								"\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
						}
					}
				}
			}

			foreach (PlcInfoContainer plcInfo in myLcsResourceManager.GetPlcInfos())
			{
				foreach (KeyValuePair<int, Guid> item in plcInfo.FCNumHtTypeGuidHt)
				{
					// An empty type GUID in the number table marks a number claimed by more than
					// one library element; only these entries are reported.
					if (Guid.Empty == item.Value)
					{
						if (!isDuplicate_FirstPrinted)
						{
							SysLibResourceManager.WriteLogFileEntry("\r\n\nThe listed FC numbers can not be resolved, because they are assigned to different library elements.\r\n\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
							isDuplicate_FirstPrinted = true;
						}

						// The family name is compared upper-invariant, so "s71500" and "S71500"
						// are treated alike; any other family only gets a log line.
						if ((plcInfo.PLC.ToUpperInvariant() == "S71500") || (plcInfo.PLC.ToUpperInvariant() == "S71200") || (plcInfo.PLC.ToUpperInvariant() == "S71200G2"))
						{
							// For these three controller families a shared FC number is fatal: the
							// exception stops the report before the remaining FC and FB entries
							// are written, so the per-PLC log line below is never reached for
							// them.
							throw new BlockLogicException("At Plus PLCs the FC numbers have to be unique, but found a duplicate on PLC: '" + plcInfo.PLC + "' for FC number: " + item.Key.ToString() + "\r\n");
						}

						SysLibResourceManager.WriteLogFileEntry("on PLC: '" + plcInfo.PLC + "' for FC number: " + item.Key.ToString() + "\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
					}
				}
			}

			foreach (PlcInfoContainer plcInfo in myLcsResourceManager.GetPlcInfos())
			{
				foreach (KeyValuePair<int, Guid> item in plcInfo.FBNumHtTypeGuidHt)
				{
					if (Guid.Empty == item.Value)
					{
						if (!isFsDuplicate_FirstPrinted)
						{
							SysLibResourceManager.WriteLogFileEntry("\r\n\nThe listed FB numbers can not be resolved, because they are assigned to different library elements.\r\n\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
							isFsDuplicate_FirstPrinted = true;
						}

						if ((plcInfo.PLC.ToUpperInvariant() == "S71500") || (plcInfo.PLC.ToUpperInvariant() == "S71200") || (plcInfo.PLC.ToUpperInvariant() == "S71200G2"))
						{
							// Same rule as for FC numbers: on these three families a shared FB
							// number aborts the report instead of being logged.
							throw new BlockLogicException("At Plus PLCs the FB numbers have to be unique, but found a duplicate on PLC: '" + plcInfo.PLC + "' for FB number: " + item.Key.ToString() + "\r\n");
						}

						SysLibResourceManager.WriteLogFileEntry("on PLC: '" + plcInfo.PLC + "' for FB number: " + item.Key.ToString() + "\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
					}
				}
			}

			// The closing separator is written only if at least one section produced output, so an
			// empty report leaves the log untouched.
			if (isClassicDuplicate_FirstPrinted || isClassicFSDuplicate_FirstPrinted ||
				isClassicNameUnresolvable_FirstPrinted || isClassicFSNameUnresolvable_FirstPrinted ||
				isDuplicate_FirstPrinted || isFsDuplicate_FirstPrinted)
			{
				SysLibResourceManager.WriteLogFileEntry("\r\n\r\n--------------------------------------------------------------------\r\n\r\n", true, logWriter, fullConsoleWrite, ref consoleWriteCount);
			}
		}

		/// <summary>
		/// Returns PlcInfoContainer to a given PLC
		/// </summary>
		/// <param name="plc">PLC like S7300, S71500 etc.</param>
		/// <returns>PLC Info container</returns>
		public PlcInfoContainer GetPlcInfo(string plc)
		{
			// Block if content is in construction
			this.WaitForReadFinished();

			PlcInfoContainer container;
			// An unknown PLC is not an error: a new empty container is created and stored, so
			// later calls for the same name return that same instance.
			if (!this.m_PlcContainer.TryGetValue(plc, out container))
			{
				container = new PlcInfoContainer(plc);
				this.m_PlcContainer[plc] = container;
			}

			return container;
		}

		/// <summary>
		/// Returns PlcInfoContainer to a given controller target
		/// </summary>
		/// <param name="controllerTarget">PLC like S7300, S71500 etc.</param>
		/// <returns>PLC Info container</returns>
		internal PlcInfoContainer GetPlcInfo(ICoreObject controllerTarget)
		{
			// The controller target is first reduced to its library PLC family name, so different
			// targets of one family share one container.
			string plcTargetName = LCSDefines.GetLibraryPLCFamily(controllerTarget);
			return this.GetPlcInfo(plcTargetName);
		}

		/// <summary>
		/// returns PlcInfoContainer to a given PLC
		/// </summary>
		/// <returns> PlcInfoContainer to a given PLC. </returns>
		public IEnumerable<PlcInfoContainer> GetPlcInfos()
		{
			// Block if content is in construction
			this.WaitForReadFinished();

			// Returns the live value collection of the map, not a copy; it includes containers
			// added on demand by GetPlcInfo.
			return this.m_PlcContainer.Values;
		}

		/// <summary>
		/// Returns the required engineering system version for the given library element
		/// </summary>
		/// <param name="versionId">version GUID of the library element</param>
		/// <returns>required ES version, required version 0.0.0 if the element version GUID is not found</returns>
		public Version RequiredESVersion(PlcLibElementVersionId versionId)
		{
			InternalElementNode internalElementNode;
			if (this.VersionGuidCommonLibInfoInternalElementNodeHt.TryGetValue(versionId, out internalElementNode))
			{
				// The needed version is assembled from major, minor and service pack, e.g. 15, 1
				// and 2 give version 15.1.2.
				return new Version($"{internalElementNode.NeededEsMajorVersion}.{internalElementNode.NeededEsMinorVersion}.{internalElementNode.NeededEsSpVersion}");
			}

			// An unknown version GUID yields 0.0.0, which no real requirement is below, so callers
			// comparing against it see no requirement.
			return new Version(0, 0, 0);
		}

		public void Unload()
		{
			// Library content is reset before the service references are dropped.
			this.ResetLibraryContent(true);

			this.m_SysLibResourceManager = null;

			// The handler is detached before the reference is cleared; otherwise the events source
			// would keep calling OnProjectVersionChanged on an unloaded instance.
			if (this.m_ServicePackProjectCompatibilityServiceEvents != null)
			{
				this.m_ServicePackProjectCompatibilityServiceEvents.ProjectVersionChanged -= this.OnProjectVersionChanged;
				this.m_ServicePackProjectCompatibilityServiceEvents = null;
			}

			this.m_InstructionProfileService = null;
		}

		#endregion

	}
}
