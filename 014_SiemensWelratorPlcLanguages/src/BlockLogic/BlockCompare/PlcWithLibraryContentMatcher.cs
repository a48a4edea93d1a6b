/*
 * Matches the contents of an S7 controller (left) against a library (right) by building one match
 * lookup table per object kind up front and then answering compare queries from those tables. The
 * constructor checks both containers and collects objects from each side. MergeObjects pairs
 * PLC-only left objects with the library's master copies, and pairs all left typed instances,
 * ordered by type GUID, with the library's typed FB, FC, UDT and Document objects. GetRightMatch
 * maps a single left object to its right partner. GetUnmatchedRights lists the right objects that
 * have no partner in the folder being asked about. Objects inside software units are handed to
 * per-unit matchers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainModel.Units;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.AttributeId;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ProjectManager.StructuredContent.Folder;
using Siemens.Welrator.Lang.Infrastructure.Impl;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.Lang.Online.Impl;
using Siemens.Welrator.Lang.OnlinePeripheralAddress;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.PlcLanguages.OCCommon;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using ISplCbClassDataInstance = Siemens.Welrator.Lang.Model.OOP.ISplCbClassDataInstance;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
	/// <summary>
	/// Both queries read lookup tables that the constructor fills through MergeObjects, so every
	/// table is set before any query can run.
	/// </summary>
	internal class PlcWithLibraryContentMatcher : ContainerContentMatcherBase
	{
		/// <summary>
		/// Typed lookup, in the same family as the UDT and Document lookups below. Its left side is
		/// all left instances that have a type GUID, including those collected with getSiePlc set,
		/// and its right side is the library's typed objects.
		/// </summary>
		private IMatchLookupTable<ObjectId> m_FbLookup;

		private IMatchLookupTable<ObjectId> m_FcLookup;

		private IMatchLookupTable<ObjectId> m_UdtLookup;

		private IMatchLookupTable<ObjectId> m_DocumentLookup;

		/// <summary>
		/// Master-copy lookups, down to the document one. Each pairs left objects collected without
		/// getSiePlc with one master-copy kind of the library.
		/// </summary>
		private IMatchLookupTable<ObjectId> m_ObMasterCopyLookup;

		private IMatchLookupTable<ObjectId> m_FbMasterCopyLookup;

		private IMatchLookupTable<ObjectId> m_FcMasterCopyLookup;

		private IMatchLookupTable<ObjectId> m_CbMasterCopyLookup;

		private IMatchLookupTable<ObjectId> m_DbMasterCopyLookup;

		private IMatchLookupTable<ObjectId> m_ToMasterCopyLookup;

		private IMatchLookupTable<ObjectId> m_UdtMasterCopyLookup;

		private IMatchLookupTable<ObjectId> m_TagTableMasterCopyLookup;

		private IMatchLookupTable<ObjectId> m_UnitMasterCopyLookup;

		private IMatchLookupTable<ObjectId> m_DocumentMasterCopyLookup;

		/// <summary>
		/// Keyed by the ObjectId of a CB. GetRightMatch looks a method up under its parent's Id,
		/// and GetUnmatchedRights looks one up under a class-data container or a right CB master
		/// copy. A key that is missing makes the indexer throw KeyNotFoundException.
		/// </summary>
		private Dictionary<ObjectId, IMatchLookupTable<ObjectId>> m_MethodMasterCopyLookups;

		/// <summary>
		/// Starts empty and is replaced in MergeObjects with the matchers for units that matched a
		/// master copy. GetUnitContentMatcher reads it to route unit contents.
		/// </summary>
		private Dictionary<ICoreObject, UnitContentMatcher> m_MatchedUnitContentMatchers = new Dictionary<ICoreObject, UnitContentMatcher>();

		/// <summary>
		/// Starts empty and is replaced in MergeObjects. It feeds the unit listing in
		/// GetUnmatchedRights.
		/// </summary>
		private Dictionary<ICoreObject, UnitContentMatcher> m_UnmatchedRightUnitContentMatchers = new Dictionary<ICoreObject, UnitContentMatcher>();

		private readonly IIecplFacade m_IecplFacade;

		private readonly ICoreExtensionFacade m_CoreExtensionFacade;

		public PlcWithLibraryContentMatcher(IBrowsable leftContainer, IBrowsable rightContainer, BlockFilterSetting blockFilter, bool isLeftPlcClassic, bool isOnlineCompare, IIecplFacade iecplFacade, ICoreExtensionFacade coreExtensionFacade)
			: base(leftContainer, rightContainer, blockFilter, isLeftPlcClassic, isOnlineCompare, iecplFacade, coreExtensionFacade)
		{
			// Both checks run before any query handler is created, so a wrong container fails
			// without collecting anything.
			if (!m_Helper.IsS7ControllerTarget((ICoreObject)leftContainer))
			{
				throw new ArgumentException("leftContainer must be S7ControllerTarget.");
			}
			if (!m_Helper.IsLibraryData((ICoreObject)rightContainer))
			{
				throw new ArgumentException("rightContainer must be LibraryData.");
			}
			m_IecplFacade = iecplFacade;
			m_CoreExtensionFacade = coreExtensionFacade;
			using QueryHandler queryHandlerLeft = new QueryHandler((ICoreObject)LeftContainerBrowsable, iecplFacade);
			using QueryHandler queryHandlerRight = new QueryHandler((ICoreObject)RightContainerBrowsable, iecplFacade);
			// The left side is collected twice. This PLC-only set feeds the master-copy merges,
			// and the set with getSiePlc feeds the typed-instance merges.
			Dictionary<ObjectType, IEnumerable<ICoreObject>> leftOnlyPlcObjects = m_MatchingHelper.CollectObjectsFromPlc(queryHandlerLeft, LeftContainerBrowsable, IsOnlineCompare, getAllTechnoObjects: true, getSiePlc: false);
			Dictionary<ObjectType, IEnumerable<ICoreObject>> leftAllObjects = m_MatchingHelper.CollectObjectsFromPlc(queryHandlerLeft, LeftContainerBrowsable, IsOnlineCompare, getAllTechnoObjects: true, getSiePlc: true);
			// The library is read through the left container's package container service, not the
			// right one's.
			Dictionary<ObjectType, IEnumerable<ICoreObject>> rightObjects = m_MatchingHelper.CollectObjectsFromLibrary(queryHandlerRight, RightContainerBrowsable, LeftContainerCore.GetCommonService<IPackageContainerService>());
			MergeObjects(leftOnlyPlcObjects, leftAllObjects, rightObjects);
		}

		public override NameObjectIdPair GetRightMatch(IBrowsable left, ObjectType objectType)
		{
			// A left object that cannot be resolved gets NameObjectIdPair.Null instead of an
			// exception.
			ICoreObject coreObjectFromBrowsable = m_IecplFacade.GetCoreObjectFromBrowsable(left, isOnline: true);
			if (coreObjectFromBrowsable == null)
			{
				return NameObjectIdPair.Null;
			}
			ObjectId objectId = Siemens.Automation.ObjectFrame.ObjectId.Null;
			// A true result means the object belongs to a unit. A non-null matcher answers the
			// whole query. With a null matcher, only FB, FC, UDT and Document are tried against
			// the typed tables, and anything still unmatched falls through to the general switch
			// below.
			if (m_MatchingHelper.GetUnitContentMatcher(coreObjectFromBrowsable, LeftUnitManager, m_MatchedUnitContentMatchers, out var unitContentMatcher))
			{
				if (unitContentMatcher != null)
				{
					return unitContentMatcher.GetRightMatch(left, objectType);
				}
				switch (objectType)
				{
				case ObjectType.FB:
					objectId = m_FbLookup.GetRightMatch(coreObjectFromBrowsable.Id);
					break;
				case ObjectType.FC:
					objectId = m_FcLookup.GetRightMatch(coreObjectFromBrowsable.Id);
					break;
				case ObjectType.Udt:
					objectId = m_UdtLookup.GetRightMatch(coreObjectFromBrowsable.Id);
					break;
				case ObjectType.Document:
					objectId = m_DocumentLookup.GetRightMatch(coreObjectFromBrowsable.Id);
					break;
				}
			}
			// A typed match found in the unit branch wins, so the master-copy tables are never
			// consulted for it.
			if (objectId != Siemens.Automation.ObjectFrame.ObjectId.Null)
			{
				return new NameObjectIdPair(m_MatchingHelper.GetBrowsableName(left), objectId);
			}
			// For FB, FC, UDT and Document the typed table is tried first and the master-copy
			// table second. For example, an FB with no typed partner but with a matching FB master
			// copy returns that master copy's Id.
			switch (objectType)
			{
			case ObjectType.CB:
				objectId = m_CbMasterCopyLookup.GetRightMatch(coreObjectFromBrowsable.Id);
				break;
			// A controller target maps to the library container itself. It stays unmatched only
			// when RightContainerCore is null.
			case ObjectType.ControllerTarget:
				if (RightContainerCore != null)
				{
					objectId = RightContainerCore.Id;
				}
				break;
			case ObjectType.DB:
				objectId = m_DbMasterCopyLookup.GetRightMatch(coreObjectFromBrowsable.Id);
				break;
			case ObjectType.FB:
				objectId = m_FbLookup.GetRightMatch(coreObjectFromBrowsable.Id);
				if (objectId == Siemens.Automation.ObjectFrame.ObjectId.Null)
				{
					objectId = m_FbMasterCopyLookup.GetRightMatch(coreObjectFromBrowsable.Id);
				}
				break;
			case ObjectType.FC:
				objectId = m_FcLookup.GetRightMatch(coreObjectFromBrowsable.Id);
				if (objectId == Siemens.Automation.ObjectFrame.ObjectId.Null)
				{
					objectId = m_FcMasterCopyLookup.GetRightMatch(coreObjectFromBrowsable.Id);
				}
				break;
			case ObjectType.Mth:
				// A method is looked up in the table of its parent CB, which GetMethodLookupTables
				// built during the CB merge.
				objectId = m_MethodMasterCopyLookups[coreObjectFromBrowsable.GetParent().Id].GetRightMatch(coreObjectFromBrowsable.Id);
				break;
			case ObjectType.OB:
				objectId = m_ObMasterCopyLookup.GetRightMatch(coreObjectFromBrowsable.Id);
				break;
			case ObjectType.TO:
				objectId = m_ToMasterCopyLookup.GetRightMatch(coreObjectFromBrowsable.Id);
				break;
			case ObjectType.Udt:
				objectId = m_UdtLookup.GetRightMatch(coreObjectFromBrowsable.Id);
				if (objectId == Siemens.Automation.ObjectFrame.ObjectId.Null)
				{
					objectId = m_UdtMasterCopyLookup.GetRightMatch(coreObjectFromBrowsable.Id);
				}
				break;
			case ObjectType.Unit:
				objectId = m_UnitMasterCopyLookup.GetRightMatch(coreObjectFromBrowsable.Id);
				break;
			case ObjectType.TagTable:
				objectId = m_TagTableMasterCopyLookup.GetRightMatch(coreObjectFromBrowsable.Id);
				break;
			case ObjectType.Document:
				objectId = m_DocumentLookup.GetRightMatch(coreObjectFromBrowsable.Id);
				if (objectId == Siemens.Automation.ObjectFrame.ObjectId.Null)
				{
					objectId = m_DocumentMasterCopyLookup.GetRightMatch(coreObjectFromBrowsable.Id);
				}
				break;
			default:
				// Every kind not listed above, for example DB instances tied to other kinds, is
				// rejected with an ArgumentException.
				throw new ArgumentException($"Not supported object type: {objectType}");
			}
			if (!(objectId == Siemens.Automation.ObjectFrame.ObjectId.Null))
			{
				return new NameObjectIdPair(m_MatchingHelper.GetBrowsableName(left), objectId);
			}
			return NameObjectIdPair.Null;
		}

		/// <summary>
		/// Decides which right-only objects to show from the kind of left folder passed in. An
		/// unresolvable folder, or a folder that fits no case, yields an empty list.
		/// </summary>
		public override IEnumerable<NameObjectIdPair> GetUnmatchedRights(IBrowsable leftContainer)
		{
			ICoreObject coreObjectFromBrowsable = m_IecplFacade.GetCoreObjectFromBrowsable(leftContainer, isOnline: true);
			if (coreObjectFromBrowsable == null)
			{
				return new List<NameObjectIdPair>();
			}
			// Unit contents are answered by their own matcher. A unit without a matcher reports
			// nothing.
			if (m_MatchingHelper.GetUnitContentMatcher(coreObjectFromBrowsable, LeftUnitManager, m_MatchedUnitContentMatchers, out var unitContentMatcher))
			{
				if (unitContentMatcher == null)
				{
					return new List<NameObjectIdPair>();
				}
				return unitContentMatcher.GetUnmatchedRights(leftContainer);
			}
			// For class data, the unmatched methods of that CB's table are named through the right
			// context's instances.
			if (m_Helper.IsClassData(coreObjectFromBrowsable))
			{
				return from a in m_MethodMasterCopyLookups[((ICoreObject)leftContainer).Id].GetUnmatchedRights()
					select new NameObjectIdPair(m_MatchingHelper.GetBrowsableName(RightContainerCore.Context.LookupInstance(a) as IBrowsable), a);
			}
			// Outside the default unit, the folder checks below are skipped, so folders of
			// non-default units list no library objects here.
			ISplSwUnit splSwUnit = m_CoreExtensionFacade.GetUnitService<ISplSwUnit>(Siemens.Automation.DomainServices.ProgUnit.UnitUtilities.GetContainingProgramUnit((ICoreObject)leftContainer));
			if (splSwUnit != null && !splSwUnit.IsDefaultUnit)
			{
				return new List<NameObjectIdPair>();
			}
			// The program blocks folder collects unmatched typed FBs and FCs, then OB, FB, FC and
			// DB master copies. DB master copies whose visible part is a technological object are
			// left out, because the techno folder lists them.
			if (m_Helper.IsProgramBlocksFolder(coreObjectFromBrowsable))
			{
				List<NameObjectIdPair> resultsArray = GetResultsArray(typeof(IECPLByCopyTypeObject), m_FbLookup);
				resultsArray.AddRange(GetResultsArray(typeof(IECPLByCopyTypeObject), m_FcLookup));
				resultsArray.AddRange(GetResultsArray(typeof(LibraryMasterCopyData), m_ObMasterCopyLookup));
				resultsArray.AddRange(GetResultsArray(typeof(LibraryMasterCopyData), m_FbMasterCopyLookup));
				resultsArray.AddRange(GetResultsArray(typeof(LibraryMasterCopyData), m_FcMasterCopyLookup));
				resultsArray.AddRange(from nameObjectIdPair in GetResultsArray(typeof(LibraryMasterCopyData), m_DbMasterCopyLookup)
					where !m_Helper.IsTechnologicalObject(IecplLibraryTypeHelper.GetVisiblePartOfMonoMasterCopy(RightContainerCore.Context.LookupInstance((ObjectId)nameObjectIdPair.ObjectId)))
					select nameObjectIdPair);
				// Each unmatched CB master copy is followed directly by its own unmatched methods,
				// which keeps a class and its methods together in the result.
				List<NameObjectIdPair> resultsArray2 = GetResultsArray(typeof(LibraryMasterCopyData), m_CbMasterCopyLookup);
				if (resultsArray2 != null)
				{
					foreach (NameObjectIdPair nameObjectIdPair in resultsArray2)
					{
						resultsArray.Add(nameObjectIdPair);
						resultsArray.AddRange(GetResultsArray(typeof(Siemens.Welrator.Lang.Model.OOP.MethodData), m_MethodMasterCopyLookups[(ObjectId)nameObjectIdPair.ObjectId]));
					}
				}
				return resultsArray;
			}
			if (m_Helper.IsTagsFolder(coreObjectFromBrowsable))
			{
				return GetResultsArray(typeof(LibraryMasterCopyData), m_TagTableMasterCopyLookup);
			}
			// The data types folder lists typed UDTs and Documents first, then their master
			// copies.
			if (m_Helper.IsDataTypeFolder(coreObjectFromBrowsable))
			{
				List<NameObjectIdPair> resultsArray3 = GetResultsArray(typeof(IECPLByCopyTypeObject), m_UdtLookup);
				resultsArray3.AddRange(GetResultsArray(typeof(IECPLByCopyTypeObject), m_DocumentLookup));
				resultsArray3.AddRange(GetResultsArray(typeof(LibraryMasterCopyData), m_UdtMasterCopyLookup));
				resultsArray3.AddRange(GetResultsArray(typeof(LibraryMasterCopyData), m_DocumentMasterCopyLookup));
				return resultsArray3;
			}
			// Mirrors the DB filter above, keeping only master copies whose visible part is a
			// technological object.
			if (m_Helper.IsTechnoFolder(coreObjectFromBrowsable))
			{
				return (from nameObjectIdPair in GetResultsArray(typeof(LibraryMasterCopyData), m_ToMasterCopyLookup)
					where m_Helper.IsTechnologicalObject(IecplLibraryTypeHelper.GetVisiblePartOfMonoMasterCopy(RightContainerCore.Context.LookupInstance((ObjectId)nameObjectIdPair.ObjectId)))
					select nameObjectIdPair).ToList();
			}
			// A controller target without unit support is treated like a program units folder, and
			// unmatched right units are listed together with their contents.
			if (m_Helper.IsProgramUnitsFolder(coreObjectFromBrowsable) || (m_Helper.IsS7ControllerTarget(coreObjectFromBrowsable) && !m_Helper.SupportsUnit(coreObjectFromBrowsable)))
			{
				return m_MatchingHelper.GetUnmatchedRightUnitsWithContents(leftContainer, m_UnmatchedRightUnitContentMatchers);
			}
			if (m_Helper.IsClassData(coreObjectFromBrowsable))
			{
				return from a in m_MethodMasterCopyLookups[((ICoreObject)leftContainer).Id].GetUnmatchedRights()
					select new NameObjectIdPair(m_MatchingHelper.GetBrowsableName(RightContainerCore.Context.LookupInstance(a) as IBrowsable), a);
			}
			return new List<NameObjectIdPair>();
		}

		/// <summary>
		/// Turns a table's unmatched right IDs into named pairs, keeping only objects of the given
		/// type. IECPLByCopyTypeObject selects typed objects and LibraryMasterCopyData selects
		/// master copies. A null table gives null, not an empty list.
		/// </summary>
		private List<NameObjectIdPair> GetResultsArray(Type type, IMatchLookupTable<ObjectId> lookUpTable)
		{
			if (lookUpTable == null)
			{
				return null;
			}
			// Computed once per call from the right container's LibraryType attribute compared
			// with the Global root type. It decides whether the fallback lookup below may run.
			bool isLibraryData = m_MatchingHelper.DeterminePropertyValue<ICoreLibAttributes, CoreLibraryRootType>(RightContainerCore, CoreLibraryRootType.Global, "LibraryType");
			List<NameObjectIdPair> list = new List<NameObjectIdPair>();
			foreach (ObjectId unmatchedRight in lookUpTable.GetUnmatchedRights())
			{
				ICoreObject coreObject = RightContainerCore.Context.LookupInstance(unmatchedRight);
				// When that flag is false and an ID is not found in the right context, it is
				// looked up in the left project's library context.
				if (!isLibraryData && coreObject == null)
				{
					coreObject = LeftContainerCore.Context.Persistence.LibraryContext.LookupInstance(unmatchedRight);
				}
				// IDs that resolve nowhere, or that resolve to another type, are dropped without
				// an error.
				if (coreObject != null && coreObject.GetObjectType().IsTypeOf(type))
				{
					list.Add(new NameObjectIdPair(m_MatchingHelper.GetBrowsableName(coreObject as IBrowsable), coreObject.Id));
				}
			}
			return list;
		}

		/// <summary>
		/// Reuses one merge helper and calls Clear between kinds. Each kind adds left pairs, then
		/// right pairs, and Merge yields its table. Every kind indexed here must be a key in the
		/// collected dictionaries, otherwise the indexer throws.
		/// </summary>
		private void MergeObjects(Dictionary<ObjectType, IEnumerable<ICoreObject>> leftOnlyPlcObjects, Dictionary<ObjectType, IEnumerable<ICoreObject>> leftAllObjects, Dictionary<ObjectType, IEnumerable<ICoreObject>> rightObjects)
		{
			IECPLLibraryElementComparer comparer = new IECPLLibraryElementComparer(m_Helper);
			SortedPairMergeHelper<ObjectId, ICoreObject> sortedPairMergeHelper = new MasterCopyMergeHelper<ObjectId, ICoreObject>(comparer);
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: true, leftOnlyPlcObjects[ObjectType.CB]);
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: false, rightObjects[ObjectType.CBMasterCopy]);
			m_CbMasterCopyLookup = sortedPairMergeHelper.Merge();
			// Must run before Clear, because the method tables are derived from the helper's CB
			// state and from the CB table that was just merged.
			m_MethodMasterCopyLookups = m_MatchingHelper.GetMethodLookupTables(sortedPairMergeHelper, m_CbMasterCopyLookup, LeftContainerCore.Context, RightContainerCore.Context);
			sortedPairMergeHelper.Clear();
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: true, leftOnlyPlcObjects[ObjectType.OB]);
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: false, rightObjects[ObjectType.OBMasterCopy]);
			m_ObMasterCopyLookup = sortedPairMergeHelper.Merge();
			sortedPairMergeHelper.Clear();
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: true, leftOnlyPlcObjects[ObjectType.FB]);
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: false, rightObjects[ObjectType.FBMasterCopy]);
			m_FbMasterCopyLookup = sortedPairMergeHelper.Merge();
			sortedPairMergeHelper.Clear();
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: true, leftOnlyPlcObjects[ObjectType.FC]);
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: false, rightObjects[ObjectType.FCMasterCopy]);
			m_FcMasterCopyLookup = sortedPairMergeHelper.Merge();
			sortedPairMergeHelper.Clear();
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: true, leftOnlyPlcObjects[ObjectType.DB]);
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: false, rightObjects[ObjectType.DBMasterCopy]);
			m_DbMasterCopyLookup = sortedPairMergeHelper.Merge();
			sortedPairMergeHelper.Clear();
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: true, leftOnlyPlcObjects[ObjectType.TO]);
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: false, rightObjects[ObjectType.TOMasterCopy]);
			m_ToMasterCopyLookup = sortedPairMergeHelper.Merge();
			sortedPairMergeHelper.Clear();
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: true, leftOnlyPlcObjects[ObjectType.Udt]);
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: false, rightObjects[ObjectType.UdtMasterCopy]);
			m_UdtMasterCopyLookup = sortedPairMergeHelper.Merge();
			sortedPairMergeHelper.Clear();
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: true, leftOnlyPlcObjects[ObjectType.TagTable]);
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: false, rightObjects[ObjectType.TagTableMasterCopy]);
			m_TagTableMasterCopyLookup = sortedPairMergeHelper.Merge();
			sortedPairMergeHelper.Clear();
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: true, leftOnlyPlcObjects[ObjectType.Document]);
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: false, rightObjects[ObjectType.DocumentMasterCopy]);
			m_DocumentMasterCopyLookup = sortedPairMergeHelper.Merge();
			sortedPairMergeHelper.Clear();
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: true, leftOnlyPlcObjects[ObjectType.Unit]);
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: false, rightObjects[ObjectType.UnitMasterCopy]);
			m_UnitMasterCopyLookup = sortedPairMergeHelper.Merge();
			// Unit matchers are built from the left keys of the unit merge while that state is
			// still in the helper. This is why no Clear follows, because the helper is replaced
			// right after.
			var (source, dictionary) = m_MatchingHelper.CreateUnitContentMatchers(sortedPairMergeHelper.LeftList.Select((KeyValuePair<ObjectId, ICoreObject> x) => x.Key), m_UnitMasterCopyLookup, LeftContainerCore, RightContainerCore, BlockFilter, IsLeftPlcClassic, IsOnlineCompare);
			m_MatchedUnitContentMatchers = source;
			m_UnmatchedRightUnitContentMatchers = dictionary;
			// Typed objects use a LibraryTypeMergeHelper, and their left side is taken from the
			// full left collection ordered by type GUID.
			sortedPairMergeHelper = new LibraryTypeMergeHelper<ObjectId, ICoreObject>(new IECPLLibraryElementComparer(m_Helper));
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: true, GetGuidSortedTypeInstances(leftAllObjects[ObjectType.FB]));
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: false, rightObjects[ObjectType.FB]);
			m_FbLookup = sortedPairMergeHelper.Merge();
			sortedPairMergeHelper.Clear();
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: true, GetGuidSortedTypeInstances(leftAllObjects[ObjectType.FC]));
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: false, rightObjects[ObjectType.FC]);
			m_FcLookup = sortedPairMergeHelper.Merge();
			sortedPairMergeHelper.Clear();
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: true, GetGuidSortedTypeInstances(leftAllObjects[ObjectType.Udt]));
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: false, rightObjects[ObjectType.Udt]);
			m_UdtLookup = sortedPairMergeHelper.Merge();
			sortedPairMergeHelper.Clear();
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: true, GetGuidSortedTypeInstances(leftAllObjects[ObjectType.Document]));
			m_MatchingHelper.AddToMerger(sortedPairMergeHelper, pairsShouldBeOnTheLeft: false, rightObjects[ObjectType.Document]);
			m_DocumentLookup = sortedPairMergeHelper.Merge();
			sortedPairMergeHelper.Clear();
		}

		/// <summary>
		/// Pairs each block with the type GUID of its type object, drops blocks whose GUID is
		/// Guid.Empty, and sorts by GUID. For example, A(g2), B(empty), C(g1) gives C, A. The query
		/// is deferred and is evaluated when it is enumerated.
		/// </summary>
		private IEnumerable<ICoreObject> GetGuidSortedTypeInstances(IEnumerable<ICoreObject> blocks)
		{
			return from entry in (from block in blocks
					select new KeyValuePair<ICoreObject, Guid>(block, m_Helper.GetTypeGuidOfTypeObjectOfInstanceObject(block)) into entry
					where entry.Value != Guid.Empty
					orderby entry.Value
					select entry).Select((KeyValuePair<ICoreObject, Guid> entry) => entry.Key)
				select entry;
		}
	}
}
