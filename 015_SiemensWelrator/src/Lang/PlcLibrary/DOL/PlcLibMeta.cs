/*
 * Answers metadata questions about a PLC's library for the PLC family named by the service
 * provider: reserved block numbers, OB help and tooltip texts, instancable basic types, elements
 * the device forbids, required ES versions and type-name lookups. Most answers read the
 * PlcInfoContainer that LibraryContent returns for that family, fetched afresh on each access.
 * Version-based lookups use the content's GUID-to-node table instead. Forbidden elements come from
 * per-element feature conditions checked against the PLC's MDD: a boolean or integer condition
 * that holds, or a feature the MDD reports as unused, puts the element in the result. Type-name
 * lookup asks the content first and, for instancable parts, falls back to an absolute block
 * address.
 */
using System;
using System.Collections.Generic;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using static Siemens.Welrator.PlcLanguages.BlockLogic.LcsResourceManager;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.LibraryService;
using IPlcLibMeta = Siemens.Welrator.Lang.PlcLibrary.DOLExternal.IPlcLibMeta;
using PlcLibElementVersionId = Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId;
using LookupCriteria = Siemens.Welrator.Lang.PlcLibrary.DOLExternal.LookupCriteria;
using LookupContext = Siemens.Welrator.Lang.PlcLibrary.DOLExternal.LookupContext;
using LookupOptions = Siemens.Welrator.Lang.PlcLibrary.DOLExternal.LookupOption;
using PlcLibElementTypeId = Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementTypeId;
using PlcTypeElementId = Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementTypeId;
using IPlcLibElement = Siemens.Welrator.Lang.PlcLibrary.DOLExternal.IPlcLibElement;
using BlockClass = Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass;
using Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService;
using System.Linq;
using Siemens.Welrator.Lang.Blocks.DOLExternal;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
	internal sealed class PlcLibMeta : IPlcLibMetaInternal
	{
		/// <summary>
		/// Nothing is cached from the provider: PLC and LibraryPLCFamily are read from it on every
		/// call, so they follow its current values.
		/// </summary>
		public PlcLibMeta(IPlcLibServiceProvider serviceProvider, ILCSResourceManagerPrivate libraryContent)
		{
			m_ServiceProvider = serviceProvider;
			LibraryContent = libraryContent;
		}

		/// <summary>
		/// Only FC, UDT and FB have reserved numbers; any other class gets an empty array.
		/// </summary>
		ICollection<int> IPlcLibMeta.GetReservedLibBlockNumbers(BlockClass blockType)
		{
			switch (blockType)
			{
				case BlockClass.FunctionCall:
					// The keys of the number-to-GUID tables are the reserved numbers themselves.
					return PlcInfo.FCNumHtTypeGuidHt.Keys;
				case BlockClass.UDT:
					return PlcInfo.UDTNumHtTypeGuidHt.Keys;
				case BlockClass.FunctionBlock:
					return PlcInfo.FBNumHtTypeGuidHt.Keys;
			}
			return new int[0];
		}

		string IPlcLibMeta.GetOBHelpFile(int libraryNumber)
		{
			// If no OB info comes back for the number, null is returned instead of a help
			// reference.
			ObInfoContainer obInfoContainer = PlcInfo.ObNumHtObInfoHt.TryGetValue(libraryNumber);
			return obInfoContainer?.GetHelpReference();
		}

		MultiLanguageString IPlcLibMeta.GetOBToolTip(int libraryNumber)
		{
			ObInfoContainer obInfoContainer = PlcInfo.ObNumHtObInfoHt.TryGetValue(libraryNumber);
			MultiLanguageString result = obInfoContainer?.GetToolTip();

			// A missing OB or tooltip gives an empty MultiLanguageString, so callers never get
			// null.
			return result ?? new MultiLanguageString("");
		}

		List<IIECPLObject> IPlcLibMeta.GetInstancableBasicTypes(BlockClass type)
		{
			// Holds the version GUIDs of each block class; a class with no entry gives an empty
			// list.
			PEDictionary<BlockClass, List<Guid>> typeGuidByBlockClassHt = LibraryContent.GetPlcInfo(this.LibraryPLCFamily).BlockTypeHtVersionGuidListHt;

			List<Guid> libElementTypeList;
			if (!typeGuidByBlockClassHt.TryGetValue(type, out libElementTypeList))
			{
				return new List<IIECPLObject>();
			}

			List<IIECPLObject> result = new List<IIECPLObject>(libElementTypeList.Count);

			IDictionary<Guid, InternalElementNode> versionGuidCommonLibInfoInternalElementNodeHt = LibraryContent.VersionGuidCommonLibInfoInternalElementNodeHt;
			IPlcLibTargetAccess lookupScope = PLC.PlcLibrary;

			foreach (Guid typeGuid in libElementTypeList)
			{
				// Each listed GUID must have a node, since the indexer throws KeyNotFoundException
				// otherwise. The node's TypeGuid, not the version GUID, drives the lookup.
				InternalElementNode internalElementNode = versionGuidCommonLibInfoInternalElementNodeHt[typeGuid];
				PlcLibElementTypeId typeId = new PlcLibElementTypeId(internalElementNode.TypeGuid);
				IPlcLibElement libElementType = lookupScope.LookupInLibrary(typeId, LookupOptions.FollowUpRedirectors);
				// Several versions of one type resolve to the same element, and the Contains check
				// keeps its concrete part once: versions V1 and V2 of type T give a single entry
				// for T. Types that resolve to nothing are skipped.
				if (libElementType != null && !result.Contains(libElementType.ConcretePart))
				{
					result.Add(libElementType.ConcretePart);
				}
			}

			return result;
		}

		System.Version IPlcLibMeta.RequiredESVersion(PlcLibElementVersionId versionId)
		{
			return LibraryContent.RequiredESVersion(versionId);
		}

		PEHashSet<PlcLibElementVersionId> IPlcLibMeta.DisallowedElements()
		{
			PEHashSet<PlcLibElementVersionId> result = new PEHashSet<PlcLibElementVersionId>();
			var forbidFurthermoreUseConditionsMap = PlcInfo.FamilyVersionGuidHtForbidFurthermoreUseConditionsHt;

			foreach (var kvp in forbidFurthermoreUseConditionsMap)
			{
				// Each element's conditions are checked against the PLC's MDD, and a true result
				// adds the element's version id.
				bool disallowed = CheckForbidFurthermoreUseMddAttributes(PLC.MDD, kvp.Value);
				if (disallowed)
				{
					result.Add(kvp.Key);
				}
			}

			return result;
		}

		/// <summary>
		/// Returns true on the first condition that holds, checking boolean features before integer
		/// ones. Null collections are skipped, so an element with no conditions stays allowed.
		/// </summary>
		private static bool CheckForbidFurthermoreUseMddAttributes(IMDDService mdd, ForbidFurthermoreUseConditions forbidFurthermoreUseConditions)
		{
			if (forbidFurthermoreUseConditions.ForbidFurthermoreUseBooleanFeatures != null)
			{
				foreach (var kvp in forbidFurthermoreUseConditions.ForbidFurthermoreUseBooleanFeatures)
				{
					if (IsFeatureActive(mdd, kvp.Key, kvp.Value))
					{
						return true;
					}
				}
			}

			if (forbidFurthermoreUseConditions.ForbidFurthermoreUseIntegerFeatures != null)
			{
				foreach (var kvp in forbidFurthermoreUseConditions.ForbidFurthermoreUseIntegerFeatures)
				{
					if (IsFeatureActive(mdd, kvp.Key, kvp.Value.Relation, kvp.Value.Value))
					{
						return true;
					}
				}
			}

			return false;
		}

		private static bool IsFeatureActive(IMDDService mdd, string name, bool expected)
		{
			bool actual;
			MDDDirectAccessResult mddDirectAccessResult = mdd.BooleanDirectAccess(name, out actual);

			switch (mddDirectAccessResult)
			{
				case MDDDirectAccessResult.Success:
				{
					return actual == expected;
				}
				// A feature the MDD reports as unused counts as a match, so the element is
				// disallowed; any other return code throws NotSupportedException.
				case MDDDirectAccessResult.UnusedFeature:
				{
					return true;
				}
				default:
					throw new NotSupportedException("Unhandled return-code for BooleanDirectAccess: " + mddDirectAccessResult);
			}
		}

		private static bool IsFeatureActive(IMDDService mdd, string name, string relation, int expected)
		{
			int actual;
			MDDDirectAccessResult mddDirectAccessResult = mdd.IntegerDirectAccess(name, out actual);

			switch (mddDirectAccessResult)
			{
				case MDDDirectAccessResult.Success:
				{
					// The relation compares the device value with the expected one. For "LT" with
					// an expected 3, a device value of 2 gives 2 < 3, which is true, so the
					// element is disallowed. An unknown relation throws.
					switch (relation)
					{
						case "LT":
							return actual < expected;
						case "GT":
							return actual > expected;
						case "LE":
							return actual <= expected;
						case "GE":
							return actual >= expected;
						case "EQ":
							return actual == expected;

						default:
							throw new NotSupportedException("Unhandled relation for IntegerDirectAccess: " + relation);
					}
				}
				case MDDDirectAccessResult.UnusedFeature:
				{
					return true;
				}
				default:
					throw new NotSupportedException("Unhandled return-code for IntegerDirectAccess: " + mddDirectAccessResult);
			}
		}

		#region private properties

		private ILCSResourceManagerPrivate LibraryContent { get; }

		private IPLCInfo PLC
		{
			get { return m_ServiceProvider.PLC; }
		}

		public TypeInfoContainer LookupTypeInfoByName(string typeName, LookupContext context)
		{
			var editableObj = context.Block;

			// Classic block structure is required when the context asks for Host, when the block
			// is a code block that is an FB, or when it is an FC and only the instancable part is
			// wanted.
			bool onlyClassicBlockStructure = context.HasAny(LookupOptions.Host) ||
			       (editableObj is ICodeBlock &&
			        (editableObj.Kind == BlockKind.Fb || (context.OnlyInstancablePart && editableObj.Kind == BlockKind.Fc)));

			if (context.OnlyInstancablePart)
			{
				// The name is prepared only for instancable lookups. A classic PLC always gets it
				// prepared; a non-classic PLC leaves it as is when classic structure is required.
				if (!onlyClassicBlockStructure || PLC.IsClassicPLC)
				{
					typeName = Types.DOLInternal.TypeSystem.TypeSystemUtilities.PrepareTypeName(typeName, PLC.IsClassicPLC);
				}
			}

			TypeInfoContainer result = LibraryContent.LookupTypeInfoByName(typeName, this.LibraryPLCFamily, onlyClassicBlockStructure);

			// Only instancable lookups fall back to reading the name as an absolute block address.
			if (result == null && context.OnlyInstancablePart)
			{
				result = TryResolveAbsoluteReference(typeName);
			}

			return result;
		}

		/// <summary>
		/// Try to resolve an absolute block reference (e.g. "DB1") via the library content.
		/// </summary>
		private TypeInfoContainer TryResolveAbsoluteReference(string typeName)
		{
			BlockClass blockClass;
			ushort blockNumber;
			// Only data blocks and additional data blocks are resolved. An unparsable name, any
			// other class, or a number with no type GUID on the controller target gives null.
			if (!BlockLookupUtil.TryParseBlockAddress(typeName, out blockClass, out blockNumber))
			{
				return null;
			}

			switch (blockClass)
			{
				case BlockClass.DataBlock:
				case BlockClass.AddDataBlock:
				{
					var typeGuid = LibraryContent.GetTypeGuidByBlockTypeAndNumber(blockClass, blockNumber, PLC.ControllerTarget);
					if (typeGuid.IsNotNull)
					{
						return LibraryContent.GetTypeInfo(this.LibraryPLCFamily, (Guid)typeGuid);
					}
					break;
				}
			}

			return null;
		}

		public PlcInfoContainer PlcInfo
		{
			get
			{
				// Fetched from LibraryContent for the current family on every access, not cached.
				return LibraryContent.GetPlcInfo(this.LibraryPLCFamily);
			}
		}

		public string GetTypeName(PlcLibElementVersionId versionId)
		{
			InternalElementNode node;
			// TryGetValue leaves node null on a miss, so an unknown version id gives null.
			LibraryContent.VersionGuidCommonLibInfoInternalElementNodeHt.TryGetValue((Guid)versionId, out node);
			return node?.ArgumentValue;
		}

		private string LibraryPLCFamily => m_ServiceProvider.LibraryPLCFamily;

		#endregion private properties

		#region private values

		private readonly IPlcLibServiceProvider m_ServiceProvider;

		#endregion private values
	}
}
