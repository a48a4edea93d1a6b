/*
 * Matches the objects of two PLC targets against each other for comparison. The constructor
 * collects objects by type from each side and lets unit-service results override them. It then
 * builds lookup tables for blocks, technology objects (offline only), units and documents, and
 * creates one content matcher per unit. GetRightMatch and GetUnmatchedRights first hand an object
 * to its unit's matcher when it belongs to a unit. Otherwise they dispatch by object type or
 * folder kind to the tables filled in the constructor, so those queries need the constructor to
 * have completed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.Lang.ProgUnit.MethodContainer;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DocumentCompare;
using Siemens.Welrator.PlcLanguages.OOC;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
	internal class PlcContentMatcher : UnitContentMatcherBase
	{
		private readonly IMatchLookupTable<ObjectId> m_ToLookup;
		private Dictionary<ICoreObject, UnitContentMatcher> m_MatchedUnitContentMatchers = new Dictionary<ICoreObject, UnitContentMatcher>();
		private Dictionary<ICoreObject, UnitContentMatcher> m_UnmatchedRightUnitContentMatchers = new Dictionary<ICoreObject, UnitContentMatcher>();

		private readonly IMatchLookupTable<ObjectId> m_UnitLookup;
		private readonly IIecplFacade m_IecplFacade;

		public PlcContentMatcher(IBrowsable leftContainer, IBrowsable rightContainer,
			BlockFilterSetting blockFilter, bool isLeftPlcClassic, bool isOnlineCompare,
			IIecplFacade iecplFacade, ICoreExtensionFacade coreExtensionFacade)
			: base(leftContainer, rightContainer, blockFilter, isLeftPlcClassic, isOnlineCompare, iecplFacade, coreExtensionFacade)
		{
			// The exception is raised only when both containers fail the check; one S7 controller
			// target on either side is enough to pass.
			if (!m_Helper.IsS7ControllerTarget((ICoreObject)leftContainer) && !m_Helper.IsS7ControllerTarget((ICoreObject)rightContainer))
			{
				throw new ArgumentException("leftContainer and rightContainer must be S7ControllerTarget.");
			}

			m_IecplFacade = iecplFacade;

			// The query handler must remain open throughout this method, since some matchers are lazy initialized.
			using (QueryHandler queryHandlerLeft = new QueryHandler((ICoreObject)LeftContainerBrowsable, iecplFacade))
			using (QueryHandler queryHandlerRight = new QueryHandler((ICoreObject)RightContainerBrowsable, iecplFacade))
			{
				Dictionary<ObjectType, IEnumerable<ICoreObject>> leftObjects =
					m_MatchingHelper.CollectObjectsFromPlc(queryHandlerLeft, LeftContainerBrowsable, IsOnlineCompare, false, false);
				Dictionary<ObjectType, IEnumerable<ICoreObject>> rightObjects =
					m_MatchingHelper.CollectObjectsFromPlc(queryHandlerRight, RightContainerBrowsable, IsOnlineCompare, false, false);

				var leftUnitManager = coreExtensionFacade.GetUnitService<ISplSwUnit>((ICoreObject)LeftContainerBrowsable);
				var rightUnitManager = coreExtensionFacade.GetUnitService<ISplSwUnit>((ICoreObject)RightContainerBrowsable);

				if (leftUnitManager != null)
				{
					Dictionary<ObjectType, IEnumerable<ICoreObject>> leftObjectsFromUnit = m_MatchingHelper.CollectObjectsFromUnit(leftUnitManager);

					foreach (var kvp in leftObjectsFromUnit)
					{
						// Assignment replaces the whole entry for that type, so objects collected
						// from the unit service supersede the PLC-collected list rather than being
						// appended to it.
						leftObjects[kvp.Key] = kvp.Value;
					}
				}

				if (rightUnitManager != null)
				{
					Dictionary<ObjectType, IEnumerable<ICoreObject>> rightObjectsFromUnit = m_MatchingHelper.CollectObjectsFromUnit(rightUnitManager);

					foreach (var kvp in rightObjectsFromUnit)
					{
						rightObjects[kvp.Key] = kvp.Value;
					}
				}

				// Block tables are built before the early return below, so they exist for the plc
				// program structure case as well.
				CreateLookupTablesForBlocks(Merger, leftObjects, rightObjects);

				// In an online compare m_ToLookup is left unset; the techno folder branch of
				// GetUnmatchedRights uses DbLookup filtered to technological objects instead.
				if (!IsOnlineCompare)
					m_ToLookup = CreateLookuptable(leftObjects[ObjectType.TO], rightObjects[ObjectType.TO], Merger);

		        // Returning here leaves m_UnitLookup and DocumentLookup unset, and the two unit
		        // matcher dictionaries keep their empty initial values.
		        if (LeftContainerCore == null)
		            return; // plc program structure

                var leftUnits = leftObjects[ObjectType.Unit];
                m_UnitLookup = CreateLookuptable(leftUnits, rightObjects[ObjectType.Unit], Merger);

		        // Item1 goes to the matched unit matchers and Item2 to the matchers for right
		        // units with no left partner.
		        var unitContentMatchers = m_MatchingHelper.CreateUnitContentMatchers(
		            leftUnits.Select(x => x.Id), m_UnitLookup, LeftContainerCore, RightContainerCore, BlockFilter, IsLeftPlcClassic, IsOnlineCompare);

		        m_MatchedUnitContentMatchers = unitContentMatchers.Item1;
		        m_UnmatchedRightUnitContentMatchers = unitContentMatchers.Item2;

				// The document table is built from the unit lists of both sides.
				DocumentLookup = DocumentLookupTableBuilder.CreateLookupTableForDocument(LeftContainer,
					RightContainer, LeftTarget, RightTarget, leftObjects[ObjectType.Unit], 
					rightObjects[ObjectType.Unit], DocumentsForObjectId);
			}
		}

		public override NameObjectIdPair GetRightMatch(IBrowsable left, ObjectType objectType)
		{
			// For documents this value is overwritten by the out parameter of
			// TryResolveCoreObjectForDocumentBrowsable; if that resolution fails, Null is
			// returned.
			ICoreObject leftCoreObject = m_IecplFacade.GetCoreObjectFromBrowsable(left, true);

			if (objectType == ObjectType.Document)
			{
				if(DocumentUtilities.TryResolveCoreObjectForDocumentBrowsable(left,
					out leftCoreObject))
					return GetRightMatchForDocument(leftCoreObject, 
						DocumentLookup.GetRightMatch(leftCoreObject.Id));
				else
					return NameObjectIdPair.Null;
			}

			UnitContentMatcher unitContentMatcher;
			// When the object belongs to a unit, that unit's matcher answers instead of the tables
			// below; a found but null matcher yields NameObjectIdPair.Null.
			if (m_MatchingHelper.GetUnitContentMatcher(leftCoreObject, this.LeftUnitManager, this.m_MatchedUnitContentMatchers, out unitContentMatcher))
			{
				if (unitContentMatcher == null)
					return NameObjectIdPair.Null;

				return unitContentMatcher.GetRightMatch(left, objectType);
			}

			switch (objectType)
			{
				case ObjectType.CB:
					return GetRightMatchForBlock(leftCoreObject, CbLookup.GetRightMatch(leftCoreObject.Id));
				case ObjectType.DB:
					return GetRightMatchForBlock(leftCoreObject, DbLookup.GetRightMatch(leftCoreObject.Id));
				case ObjectType.FB:
					return GetRightMatchForBlock(leftCoreObject, FbLookup.GetRightMatch(leftCoreObject.Id));
				case ObjectType.FC:
					return GetRightMatchForBlock(leftCoreObject, FcLookup.GetRightMatch(leftCoreObject.Id));
				case ObjectType.Mth:
					// Methods are matched in separate tables keyed by their parent's id, so the
					// parent id selects the table before the method's own id is looked up.
					ObjectId methodParentId = leftCoreObject.GetParent().Id;
					return GetRightMatchForBlock(leftCoreObject, MethodLookups[methodParentId].GetRightMatch(leftCoreObject.Id));
				case ObjectType.OB:
					return GetRightMatchForBlock(leftCoreObject, ObLookup.GetRightMatch(leftCoreObject.Id));
				case ObjectType.TO:
					return GetRightMatchForBlock(leftCoreObject, m_ToLookup.GetRightMatch(leftCoreObject.Id));
				case ObjectType.Udt:
					return GetRightMatchForUdt(leftCoreObject, UdtLookup.GetRightMatch(leftCoreObject.Id));
				case ObjectType.Unit:
					return m_MatchingHelper.GetRightMatch(leftCoreObject, m_UnitLookup);
				case ObjectType.Tag:
				case ObjectType.TagTable:
					// Tags and tag tables are resolved from the browsable rather than the core
					// object.
					return GetRightMatchForTagTable(left, objectType);
				case ObjectType.ControllerTarget:
					// ControllerTarget is always the root for PLC-PLC objectcompare or the root element for PLC synchronization
					return NameObjectIdPair.Null;
				default:
					// Any object type not listed above ends the lookup with an exception.
					throw new ArgumentException(string.Format("Not supported object type: {0}", objectType));
			}
		}

		public override IEnumerable<NameObjectIdPair> GetUnmatchedRights(IBrowsable leftContainer)
		{
			// A container that is not an ICoreObject has no unmatched rights.
			var coreObject = leftContainer as ICoreObject;

			if (coreObject == null)
			{
				return new List<NameObjectIdPair>();
			}

			UnitContentMatcher unitContentMatcher;
			if (m_MatchingHelper.GetUnitContentMatcher(coreObject, this.LeftUnitManager, this.m_MatchedUnitContentMatchers, out unitContentMatcher))
			{
				if (unitContentMatcher == null)
				{
					return new List<NameObjectIdPair>();
				}
                
				return unitContentMatcher.GetUnmatchedRights(leftContainer);
			}

			// Branches are tested in order and the first matching folder kind decides which table
			// supplies the result.
			if (m_Helper.IsClassData(coreObject))
			{
				// glob. Db folder
				return MethodLookups[coreObject.Id].GetUnmatchedRights().Select(a =>
					new NameObjectIdPair(this.m_MatchingHelper.GetBrowsableName(this.RightContainerCore.Context.LookupInstance(a) as IBrowsable), a));
			}
			else if (m_Helper.IsProgramUnitsFolder(coreObject) || (m_Helper.IsS7ControllerTarget(coreObject) && !m_Helper.SupportsUnit(coreObject)))
			{
				// program units folder or S7-400 target
				return this.m_MatchingHelper.GetUnmatchedRightUnitsWithContents(leftContainer, m_UnmatchedRightUnitContentMatchers);
			}
			else if (m_Helper.IsProgramBlocksFolder(coreObject))
			{
				// program blocks folder
				return GetUnmatchedBlocks(BlockFilter);
			}
			else if (m_Helper.IsTagsFolder(coreObject))
			{
				// program tags folder
				return GetUnmatchedRightForTagTable(leftContainer);
			}
			else if (m_Helper.IsDataTypeFolder(coreObject))
			{
				// program udt folder
				return m_MatchingHelper.GetUnmatchedRights(RightContainerCore, UdtLookup, BlockFilter);
			}
			else if (m_Helper.IsTechnoFolder(coreObject))
			{
				// Offline compares read the technology object table; the filter
				// BlockFilterSetting.All bypasses the configured block filter in both cases.
				if (!IsOnlineCompare)
				{
					// Technofolder in offline->TOs
					return m_MatchingHelper.GetUnmatchedRights(RightContainerCore, m_ToLookup, BlockFilterSetting.All);
				}
				else
				{
					// in online case, take DB objects with IsTechnologicalObject = true.
					return m_MatchingHelper.GetUnmatchedRights(RightContainerCore, DbLookup, BlockFilterSetting.All).Where(nop =>
						m_Helper.IsTechnologicalObject(RightContainerCore.Context.LookupInstance((ObjectId)nop.ObjectId)));
				}	
			}

			// Containers of any other kind report nothing unmatched.
			return new List<NameObjectIdPair>();
		}
	}
}
