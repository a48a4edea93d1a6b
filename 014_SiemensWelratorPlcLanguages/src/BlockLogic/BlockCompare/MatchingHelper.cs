/*
 * Left and right objects are fed into SortedPairMergeHelper instances keyed by ObjectId, and the
 * merged IMatchLookupTable is read back as NameObjectIdPair values. Right ids are resolved through
 * the right container's context and can be dropped by a BlockFilterSetting. The collect methods
 * take the objects of a PLC, unit or library and sort them into one list per ObjectType through
 * TypeOf. Unit content matchers are built per matched and per unmatched right unit, and
 * GetUnitContentMatcher finds a matcher again by the unit that contains an object. The only state
 * is the IHelper given to the constructor, which makes every kind check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.FingerprintInfrastructure;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// The matching steps the content matchers share: merging left and right objects by name, reading the
    /// matches back as name/id pairs, filtering blocks and collecting the objects of a PLC, unit or library.
    /// </summary>
    internal sealed class MatchingHelper : IMatchingHelper
    {
        private readonly IHelper m_Helper;

        public MatchingHelper(IHelper helper)
        {
            m_Helper = helper;
        }

        public Dictionary<ObjectId, IMatchLookupTable<ObjectId>> GetMethodLookupTables<TMatchKey>(
            SortedPairMergeHelper<ObjectId, TMatchKey> merger, IMatchLookupTable<ObjectId> cbLookup,
            ICoreContext leftCoreContext, ICoreContext rightCoreContext)
        {
            // One lookup table of methods per matched class.
            var result = new Dictionary<ObjectId, IMatchLookupTable<ObjectId>>();
            // Every left class of the class merger gets a method table, even one with no right
            // partner.
            foreach (KeyValuePair<ObjectId, TMatchKey> left in merger.LeftList)
            {
                ObjectId right = cbLookup.GetRightMatch(left.Key);
                // Method names pair ignoring case under the invariant culture, so "Init" and
                // "INIT" match.
                var methodMerger = new SortedPairMergeHelper<ObjectId, string>(StringComparer.InvariantCultureIgnoreCase);
                FillClassMerger(left.Key, methodMerger, true, leftCoreContext, rightCoreContext);
                // ObjectId.Null from the class table means the class has no partner, so only left
                // methods go into the merge.
                if (right != ObjectId.Null)
                    FillClassMerger(right, methodMerger, false, leftCoreContext, rightCoreContext);
                result[left.Key] = methodMerger.Merge();
            }
            return result;
        }

        /// <summary>
        /// A core object gives its name and any other browsable its ToString; null gives null.
        /// </summary>
        public string GetBrowsableName(IBrowsable browsable) => (browsable as ICoreObject)?.GetName() ?? browsable?.ToString();

        public bool GetPairAttributes<T>(ICoreObject left, ICoreObject right, out IAttributeSet attrsLeft, out IAttributeSet attrsRight)
        {
            // Both out values are set even when the result is false; true needs an attribute set
            // of type T on both sides.
            attrsLeft = left?.GetAttributeSet(typeof(T)) as IAttributeSet;
            attrsRight = right?.GetAttributeSet(typeof(T)) as IAttributeSet;
            return attrsLeft != null && attrsRight != null;
        }

        public NameObjectIdPair GetRightMatch(IBrowsable left, IMatchLookupTable<ObjectId> lookupTable) => GetRightMatch(left as ICoreObject, lookupTable);

        public NameObjectIdPair GetRightMatch(ICoreObject left, IMatchLookupTable<ObjectId> lookupTable)
        {
            if (left == null || lookupTable == null)
                return NameObjectIdPair.Null;
            ObjectId right = lookupTable.GetRightMatch(left.Id);
            // The pair carries the left object's name with the right id; no match gives
            // NameObjectIdPair.Null.
            return right == ObjectId.Null ? NameObjectIdPair.Null : new NameObjectIdPair(left.GetName(), right);
        }

        public IEnumerable<NameObjectIdPair> GetUnmatchedRights(ICoreObject rightContainer, IMatchLookupTable<ObjectId> lookupTable, BlockFilterSetting blockFilter = BlockFilterSetting.All)
        {
            if (rightContainer == null || lookupTable == null)
                yield break;
            foreach (ObjectId id in lookupTable.GetUnmatchedRights())
            {
                // An id the right context cannot resolve is skipped silently, as is a block the
                // filter leaves out.
                ICoreObject right = rightContainer.Context.LookupInstance(id);
                if (right != null && !IsBlockFiltered(right, blockFilter))
                    yield return new NameObjectIdPair(right.GetName(), id);
            }
        }

        /// <summary>True when the filter leaves the block out: fail-safe blocks need the F filter, others the standard one.</summary>
        public bool IsBlockFiltered(ICoreObject coreObject, BlockFilterSetting blockFilter)
        {
            // The All filter, a null object and anything that is not a block are never filtered
            // out.
            if (blockFilter == BlockFilterSetting.All || coreObject == null || !m_Helper.IsBlock(coreObject))
                return false;
            // An unknown answer from IsFailsafeBlock counts as a standard block.
            bool isFailsafe = IecplUtilitiesFacade.Instance.IsFailsafeBlock(coreObject) == true;
            // With a filter holding Standard bits and none of AllFailsafe, a fail-safe block is
            // left out and a standard block is kept.
            return isFailsafe ? (blockFilter & BlockFilterSetting.AllFailsafe) == 0 : (blockFilter & BlockFilterSetting.Standard) == 0;
        }

        /// <summary>True when the attribute <paramref name="propertyName"/> of the attribute set equals the value.</summary>
        public bool DeterminePropertyValue<TAttributeSet, TAttribute>(ICoreObject element, TAttribute propertyValueToCheck, string propertyName)
        {
            object attributeSet = element?.GetAttributeSet(typeof(TAttributeSet));
            // The property is read by reflection on the attribute-set type. A missing set or
            // property gives null, and a null value never counts as a match.
            object value = attributeSet == null ? null : typeof(TAttributeSet).GetProperty(propertyName)?.GetValue(attributeSet);
            return value != null && Equals(value, propertyValueToCheck);
        }

        public void AddToMerger(SortedPairMergeHelper<ObjectId, ICoreObject> merger, bool pairsShouldBeOnTheLeft, IEnumerable<ICoreObject> coreObjects)
        {
            // A null sequence adds nothing; the object's Id is the merge key and the object itself
            // is the value.
            foreach (ICoreObject coreObject in coreObjects ?? Enumerable.Empty<ICoreObject>())
            {
                if (pairsShouldBeOnTheLeft)
                    merger.AddLeft(coreObject.Id, coreObject);
                else
                    merger.AddRight(coreObject.Id, coreObject);
            }
        }

        public Tuple<Dictionary<ICoreObject, UnitContentMatcher>, Dictionary<ICoreObject, UnitContentMatcher>> CreateUnitContentMatchers(
            IEnumerable<ObjectId> leftUnitIds, IMatchLookupTable<ObjectId> unitLookupTable, ICoreObject leftContainer,
            ICoreObject rightContainer, BlockFilterSetting blockFilter, bool isLeftClassic, bool isOnlineCompare)
        {
            var matched = new Dictionary<ICoreObject, UnitContentMatcher>();
            var unmatchedRights = new Dictionary<ICoreObject, UnitContentMatcher>();
            // leftContainer, rightContainer and unitLookupTable are dereferenced here and must not
            // be null; null leftUnitIds gives an empty result.
            foreach (ObjectId leftId in leftUnitIds ?? Enumerable.Empty<ObjectId>())
            {
                ICoreObject leftUnit = leftContainer.Context.LookupInstance(leftId);
                ObjectId rightId = unitLookupTable.GetRightMatch(leftId);
                ICoreObject rightUnit = rightId == ObjectId.Null ? null : rightContainer.Context.LookupInstance(rightId);
                // A left unit its context cannot resolve gets no matcher; an unmatched left unit
                // gets one with a null right side.
                if (leftUnit != null)
                    matched[leftUnit] = new UnitContentMatcher(leftUnit as IBrowsable, rightUnit as IBrowsable, blockFilter, isLeftClassic, isOnlineCompare, IecplUtilitiesFacade.Instance, null);
            }
            // Right units without a partner get a matcher with a null left side and go into a
            // separate dictionary.
            foreach (ObjectId rightId in unitLookupTable.GetUnmatchedRights())
            {
                ICoreObject rightUnit = rightContainer.Context.LookupInstance(rightId);
                if (rightUnit != null)
                    unmatchedRights[rightUnit] = new UnitContentMatcher(null, rightUnit as IBrowsable, blockFilter, isLeftClassic, isOnlineCompare, IecplUtilitiesFacade.Instance, null);
            }
            return Tuple.Create(matched, unmatchedRights);
        }

        public bool GetUnitContentMatcher(ICoreObject leftObject, ISplSwUnitManager leftUnitManager,
            Dictionary<ICoreObject, UnitContentMatcher> matchedUnitContentMatchers, out UnitContentMatcher unitContentMatcher)
        {
            unitContentMatcher = null;
            ICoreObject unit = leftUnitManager?.GetContainingUnit(leftObject) as ICoreObject;
            // Only matched units are searched, keyed by the unit object that contains leftObject;
            // a missing unit manager or unit gives false.
            return unit != null && matchedUnitContentMatchers != null && matchedUnitContentMatchers.TryGetValue(unit, out unitContentMatcher);
        }

        public Dictionary<ObjectType, IEnumerable<ICoreObject>> CollectObjectsFromUnit(ISplSwUnit unit)
            => Classify(ChildrenOf(unit as ICoreObject));

        /// <summary>
        /// The query handler's result is used when it is a sequence of core objects; otherwise the
        /// PLC's direct children are used.
        /// </summary>
        public Dictionary<ObjectType, IEnumerable<ICoreObject>> CollectObjectsFromPlc(QueryHandler queryHandler, IBrowsable plc, bool isOnlineCompare, bool getAllTechnoObjects, bool getSiePlc)
        {
            // The technology objects stay listed either way: callers read their list in both cases.
            return Classify(queryHandler?.Query(plc as ICoreObject) as IEnumerable<ICoreObject> ?? ChildrenOf(plc as ICoreObject));
        }

        public Dictionary<ObjectType, IEnumerable<ICoreObject>> CollectObjectsFromLibrary(QueryHandler queryHandler, IBrowsable container,
            Automation.CommonServices.ReleaseManagement.IPackageContainerService packageContainerService)
        {
            // A master copy is listed under the master-copy kind of the object it shows (an FC master copy as FCMasterCopy).
            var objects = (queryHandler?.Query(container as ICoreObject) as IEnumerable<ICoreObject> ?? ChildrenOf(container as ICoreObject)).ToList();
            // Master copies are kept out of normal classification and filed separately below.
            Dictionary<ObjectType, IEnumerable<ICoreObject>> result = Classify(objects.Where(o => !m_Helper.IsMasterCopy(o)));
            foreach (ICoreObject masterCopy in objects.Where(o => m_Helper.IsMasterCopy(o)))
            {
                ICoreObject visiblePart = IecplLibraryTypeHelper.GetVisiblePartOfMonoMasterCopy(masterCopy);
                // The kind comes from the master copy's visible part; for example, a visible FC
                // gives the name "FCMasterCopy".
                ObjectType? type = visiblePart == null ? null : TypeOf(visiblePart);
                // A kind with no master-copy value in ObjectType fails the parse, and that master
                // copy is left out. The cast works because Classify keeps a List behind every
                // entry.
                if (type != null && Enum.TryParse(type + "MasterCopy", out ObjectType masterCopyType))
                    ((List<ICoreObject>)result[masterCopyType]).Add(masterCopy);
            }
            return result;
        }

        /// <summary>
        /// Only the unit's direct children that the helper calls tag tables are kept, copied into a
        /// list.
        /// </summary>
        public IEnumerable<ICoreObject> CollectTagTables(IBrowsable unit)
            => (ChildrenOf(unit as ICoreObject)).Where(c => m_Helper.IsTagTable(c)).ToList();

        /// <summary>
        /// Yields the names and ids of the unmatched right units; a null dictionary gives an empty
        /// list.
        /// </summary>
        public IEnumerable<NameObjectIdPair> GetUnmatchedRightUnitsWithContents(IBrowsable leftContainer, Dictionary<ICoreObject, UnitContentMatcher> unmatchedRightUnitContentMatchers)
            => (unmatchedRightUnitContentMatchers ?? new Dictionary<ICoreObject, UnitContentMatcher>()).Keys.Select(unit => new NameObjectIdPair(unit.GetName(), unit.Id)).ToList();

        public void FillClassMerger(ObjectId classId, SortedPairMergeHelper<ObjectId, string> merger, bool isOnLeftSide, ICoreContext leftCoreContext, ICoreContext rightCoreContext)
        {
            // The class is looked up in its own side's context; a missing context or class adds no
            // methods.
            ICoreObject classObject = (isOnLeftSide ? leftCoreContext : rightCoreContext)?.LookupInstance(classId);
            foreach (ICoreObject method in ChildrenOf(classObject).Where(c => m_Helper.IsMethodData(c)))
            {
                if (isOnLeftSide)
                    merger.AddLeft(method.Id, method.GetName());
                else
                    merger.AddRight(method.Id, method.GetName());
            }
        }

        /// <summary>
        /// A null object, or children that are not a sequence of core objects, gives an empty
        /// sequence.
        /// </summary>
        private static IEnumerable<ICoreObject> ChildrenOf(ICoreObject coreObject)
            => (coreObject?.GetChildren() as IEnumerable<ICoreObject>) ?? Enumerable.Empty<ICoreObject>();

        /// <summary>A code block is a function block by its subtype (as OBs are told apart).</summary>
        private static bool IsFunctionBlock(ICoreObject coreObject)
        {
            // A missing subtype makes the block an FC; the prefix test ignores case, so "fb"
            // counts as well.
            string subtype = (coreObject.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes)?.Subtype;
            return subtype != null && subtype.StartsWith("FB", StringComparison.OrdinalIgnoreCase);
        }

        private ObjectType? TypeOf(ICoreObject coreObject)
        {
            // The first check that passes wins, so the order decides the kind: OB before code
            // block, and class before method. An object that fits no check gives null.
            return m_Helper.IsOB(coreObject) ? ObjectType.OB
                : m_Helper.IsClassData(coreObject) ? ObjectType.CB
                : m_Helper.IsMethodData(coreObject) ? ObjectType.Mth
                : m_Helper.IsDataBlockData(coreObject) ? ObjectType.DB
                : m_Helper.IsCodeBlockData(coreObject) ? (IsFunctionBlock(coreObject) ? ObjectType.FB : ObjectType.FC)
                : m_Helper.IsUdt(coreObject) ? ObjectType.Udt
                : m_Helper.IsTagTable(coreObject) ? ObjectType.TagTable
                : m_Helper.IsTechnologicalObject(coreObject) ? ObjectType.TO
                : (ObjectType?)null;
        }

        private Dictionary<ObjectType, IEnumerable<ICoreObject>> Classify(IEnumerable<ICoreObject> objects)
        {
            // Every object type has its list, empty where the container holds none of that type.
            var result = Enum.GetValues(typeof(ObjectType)).Cast<ObjectType>().ToDictionary(type => type, type => new List<ICoreObject>());
            foreach (ICoreObject coreObject in objects)
            {
                ObjectType? type = TypeOf(coreObject);
                // Objects of no known kind are dropped from every list.
                if (type == null)
                    continue;
                // Adds a list when the kind has none, so the Add below always has a list.
                if (!result.TryGetValue(type.Value, out List<ICoreObject> list))
                    result[type.Value] = list = new List<ICoreObject>();
                list.Add(coreObject);
            }
            // The values are typed as IEnumerable but stay List instances, which
            // CollectObjectsFromLibrary relies on when it adds master copies.
            return result.ToDictionary(pair => pair.Key, pair => (IEnumerable<ICoreObject>)pair.Value);
        }
    }
}
