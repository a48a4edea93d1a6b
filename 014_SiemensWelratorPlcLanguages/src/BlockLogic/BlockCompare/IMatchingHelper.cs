/*
 * Declares the matching operations that pair objects from a left and a right side. They cover
 * building lookup tables from a sorted pair merger, finding the right-side partner of a left
 * object, and listing right-side objects left unmatched. They also collect objects from
 * controllers, libraries and units grouped by ObjectType, and build per-unit content matchers. The
 * interface holds no state, so lookup tables, mergers and core contexts are passed into each call.
 */
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.ObjectFrame;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Lang.FingerprintInfrastructure;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal interface IMatchingHelper
    {
        /// <summary>
        /// Returns one lookup table per ObjectId key, built from the merger and the cbLookup table
        /// across the left and right core contexts.
        /// </summary>
        Dictionary<ObjectId, IMatchLookupTable<ObjectId>> GetMethodLookupTables<TMatchKey>(
            SortedPairMergeHelper<ObjectId, TMatchKey> merger,
            IMatchLookupTable<ObjectId> cbLookup,
            ICoreContext leftCoreContext,
            ICoreContext rightCoreContext);
        string GetBrowsableName(IBrowsable browsable);

        /// <summary>
        /// The bool result comes with both attribute sets, which are returned as out parameters.
        /// </summary>
        bool GetPairAttributes<T>(ICoreObject left, ICoreObject right, out IAttributeSet attrsLeft, out IAttributeSet attrsRight);
        /// <summary>
        /// The two overloads take the left side either as a browsable or as a core object, and both
        /// resolve against the same lookup table type.
        /// </summary>
        NameObjectIdPair GetRightMatch(IBrowsable left, IMatchLookupTable<ObjectId> lookupTable);
        NameObjectIdPair GetRightMatch(ICoreObject left, IMatchLookupTable<ObjectId> lookupTable);
        /// <summary>
        /// When blockFilter is omitted it defaults to BlockFilterSetting.All.
        /// </summary>
        IEnumerable<NameObjectIdPair> GetUnmatchedRights(ICoreObject rightContainer, IMatchLookupTable<ObjectId> lookupTable, BlockFilterSetting blockFilter = BlockFilterSetting.All);
        bool IsBlockFiltered(ICoreObject coreObject, BlockFilterSetting blockFilter);
        /// <summary>
        /// The value to check and the property name are plain arguments. The attribute set type is
        /// given only as a type argument.
        /// </summary>
        bool DeterminePropertyValue<TAttributeSet, TAttribute>(
            ICoreObject element,
            TAttribute propertyValueToCheck,
            string propertyName);

        void AddToMerger(SortedPairMergeHelper<ObjectId, ICoreObject> merger, bool isLeftSide, IEnumerable<ICoreObject> coreObjects);

        /// <summary>
        /// Returns a pair of separate dictionaries from core objects to UnitContentMatcher. The
        /// classic and online-compare flags are passed in by the caller.
        /// </summary>
        System.Tuple<Dictionary<ICoreObject,UnitContentMatcher>, Dictionary<ICoreObject, UnitContentMatcher>>
            CreateUnitContentMatchers(
            IEnumerable<Automation.ObjectFrame.ObjectId> leftUnitIds,
            IMatchLookupTable<Automation.ObjectFrame.ObjectId> unitLookupTable,
            ICoreObject leftContainer,
            ICoreObject rightContainer,
            BlockFilterSetting blockFilter,
            bool isLeftClassic,
            bool isOnlineCompare);

        /// <summary>
        /// Has a try-style shape: the bool result goes with an out matcher taken from
        /// matchedUnitContentMatchers.
        /// </summary>
        bool GetUnitContentMatcher(
            ICoreObject leftObject,
            ISplSwUnitManager leftUnitManager,
            Dictionary<ICoreObject, UnitContentMatcher> matchedUnitContentMatchers,
            out UnitContentMatcher unitContentMatcher);

        Dictionary<ObjectType, IEnumerable<ICoreObject>> CollectObjectsFromUnit(ISplSwUnit unit);

        /// <summary>
        /// The includeTagTables and includeObjectsInUnits flags control what is collected beyond
        /// the controller's own objects.
        /// </summary>
        Dictionary<ObjectType, IEnumerable<ICoreObject>> CollectObjectsFromPlc(QueryHandler queryHandler, IBrowsable plc, bool isOnlineCompare, bool includeTagTables, bool includeObjectsInUnits);

        Dictionary<ObjectType, IEnumerable<ICoreObject>> CollectObjectsFromLibrary(
                    QueryHandler queryHandler,
                    IBrowsable container,
                    Automation.CommonServices.ReleaseManagement.IPackageContainerService packageContainerService);

        IEnumerable<ICoreObject> CollectTagTables(IBrowsable unit);

        IEnumerable<NameObjectIdPair> GetUnmatchedRightUnitsWithContents(
            IBrowsable leftContainer,
            Dictionary<ICoreObject,UnitContentMatcher> unmatchedRightUnitContentMatchers);

        /// <summary>
        /// Takes an ObjectId and a string-keyed merger together with both core contexts.
        /// </summary>
        void FillClassMerger(
            ObjectId classId,
            SortedPairMergeHelper<ObjectId, string> merger,
            bool isOnLeftSide,
            ICoreContext leftCoreContext,
            ICoreContext rightCoreContext);
    }
}
