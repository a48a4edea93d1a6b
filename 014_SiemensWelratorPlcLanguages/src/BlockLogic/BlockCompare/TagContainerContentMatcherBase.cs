/*
 * Shared tag matching between a left (offline) container and a right container, used by the
 * tag-table and tags-folder matchers. In an offline compare, MergeOfflineTags pairs left and right
 * tags by name into TagLookup, ignoring case, and GetRightMatchForTag then resolves and checks
 * each pair. In an online compare, subclasses fill OnlineTags and OnlineTagBrowsables through
 * AddOnlineTags, keyed by lowercased name, and set OfflineTags to the left tag ids. Matching and
 * the unmatched list then go by name. Whether OnlineTags is null selects the branch, so a subclass
 * must create it, or leave it null, before any match is requested.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online.Browsables;
using Siemens.Welrator.PlcLanguages.SplTagService;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

using IIecplNavigationFacade = Siemens.Welrator.PlcLanguages.Utilities.IIecplNavigationFacade;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal abstract class TagContainerContentMatcherBase : ContainerContentMatcherBase
    {
        /// <summary>
        /// Facade used to turn browsables into core objects and to run the tag queries in
        /// GetOfflineTags.
        /// </summary>
        private readonly IIecplFacade m_IecplFacade;

        /// <summary>
        /// Decided once from the right container, or from the left when the right is null; the
        /// constructor rejects an online compare without this support.
        /// </summary>
        protected bool SupportsOnlineTagComparison { get; }

        /// <summary>
        /// Ids of the left tags, set only in an online compare; GetUnmatchedRightOnlineTags removes
        /// their names from the online set.
        /// </summary>
        protected IEnumerable<ObjectId> OfflineTags { get; set; }

        /// <summary>
        /// Online tags keyed by lowercased name. It is null in an offline compare, which makes
        /// GetRightMatchForTag use TagLookup instead.
        /// </summary>
        protected IDictionary<string, IBLTag> OnlineTags { get; set; }

        /// <summary>
        /// Browsables of the same online tags, stored under the same lowercased keys as OnlineTags.
        /// </summary>
        protected IDictionary<string, IBrowsable> OnlineTagBrowsables { get; set; }

        /// <summary>
        /// Name-based pairing of left and right tag ids, produced by MergeOfflineTags.
        /// </summary>
        protected IMatchLookupTable<ObjectId> TagLookup { get; set; }

        protected TagContainerContentMatcherBase(IBrowsable leftContainer, IBrowsable rightContainer, BlockFilterSetting blockFilter, bool isLeftPlcClassic,
                                                 bool isOnlineCompare, IIecplFacade iecplFacade, ICoreExtensionFacade coreExtensionFacade)
            : base(leftContainer, rightContainer, blockFilter, isLeftPlcClassic, isOnlineCompare, iecplFacade, coreExtensionFacade)
        {
            m_IecplFacade = iecplFacade;

            SupportsOnlineTagComparison = m_Helper.SupportsOnlineTags(RightContainerBrowsable ?? LeftContainerBrowsable);

            if (IsOnlineCompare && SupportsOnlineTagComparison == false)
            {
                throw new ArgumentException("ControllerTagsFolder must support online tag comparison in online scenario.");
            }
        }

        /// <summary>
        /// Returns the browsable for an online tag
        /// </summary>
        /// <param name="onlineTag">the online tag</param>
        /// <returns>the browsable</returns>
        internal IBrowsable GetOnlineTagBrowsable(IBLTag onlineTag)
        {
            IBrowsable value;
            // The key is lowercased to match how AddOnlineTags stored it; when the name is absent,
            // TryGetValue leaves value null, so null is returned.
            OnlineTagBrowsables.TryGetValue(onlineTag.Name.ToLowerInvariant(), out value);
            return value;
        }

        protected void AddOnlineTags(IBrowsable onlineTagTable)
        {
            // Both the PlcTags and UserConstants relations are read, so user constants are matched
            // like tags; objects without an IBLTag service are skipped. Both dictionaries must
            // already exist.
            foreach (IBrowsable tag in onlineTagTable.GetRelatedObjects(new string[] { "PlcTags", "UserConstants" }))
            {
                var tagBLObject = tag.GetService<IBLTag>();
                if (tagBLObject != null)
                {
                    // Add throws ArgumentException if another tag already produced the same
                    // lowercased name, e.g. "Start" and "START".
                    OnlineTags.Add(tagBLObject.Name.ToLowerInvariant(), tagBLObject);
                    OnlineTagBrowsables.Add(tagBLObject.Name.ToLowerInvariant(), tag);
                }
            }
        }

        protected NameObjectIdPair GetRightMatchForTag(IBrowsable left)
        {
            if (OnlineTags != null)
            {
                var tag = m_IecplFacade.GetCoreObjectFromBrowsable(left);
                IBLTag onlineTag;
                // Online branch: the offline tag's name is lowercased and looked up, and the pair
                // carries the online tag's own name and object.
                if (OnlineTags.TryGetValue(tag.GetName().ToLowerInvariant(), out onlineTag))
                {
                    return new NameObjectIdPair(onlineTag.Name, onlineTag);
                }
            }
            else
            {
                // Offline branch: ignored objects are included so they can still be matched; no
                // core object means no match.
                var tag = m_IecplFacade.GetCoreObjectFromBrowsable(left, includingIgnored: true);
                if (tag == null)
                {
                    return NameObjectIdPair.Null;
                }

                // A right id of ObjectId.Null, or an id whose instance is not found in the right
                // context, gives no match.
                var id = TagLookup.GetRightMatch(tag.Id);
                ICoreObject right = null;
                if (id != ObjectId.Null)
                {
                    right = RightContainerCore.Context.LookupInstance(id);
                }
                if (right == null)
                {
                    return NameObjectIdPair.Null;
                }
                IAttributeSet leftAttributeSet;
                IAttributeSet rightAttributeSet;

                m_MatchingHelper.GetPairAttributes<ICoreAttributes>(tag, right, out leftAttributeSet, out rightAttributeSet);

                if (leftAttributeSet == null || rightAttributeSet == null)
                {
                    return NameObjectIdPair.Null;
                }

                // The merge paired the tags ignoring case; this final check compares the Name
                // attributes of both sides, and only when they are equal is the left browsable
                // name returned with the right id.
                if (((ICoreAttributes)leftAttributeSet).Name.Equals(((ICoreAttributes)rightAttributeSet).Name))
                {
                    return new NameObjectIdPair(m_MatchingHelper.GetBrowsableName(left), id);
                }
            }

            return NameObjectIdPair.Null;
        }

        protected List<NameObjectIdPair> GetUnmatchedRightOnlineTags()
        {
            var unmatchedTags = new List<NameObjectIdPair>();

            // Working on a copy keeps OnlineTags intact for later GetRightMatchForTag calls. This
            // needs the online path to have set both OnlineTags and OfflineTags.
            var onlineTags = new Dictionary<string, IBLTag>(OnlineTags);

            foreach (ObjectId tagId in OfflineTags)
            {
                var tag = LeftContainerCore.Context.LookupInstance(tagId);
                var tagName = tag.GetName().ToLowerInvariant();
                // Example: online keys "a", "b" and "c" with offline names "A" and "c" leave only
                // "b", which is reported as unmatched.
                if (onlineTags.ContainsKey(tagName))
                {
                    onlineTags.Remove(tagName);
                }
            }

            foreach (var onlineTag in onlineTags)
            {
                // The lowercased key is used as the name, not the tag's original spelling.
                unmatchedTags.Add(new NameObjectIdPair(onlineTag.Key, onlineTag.Value));
            }

            return unmatchedTags;
        }

        protected IEnumerable<ICoreObject> GetOfflineTags(ICoreObject unit)
        {
            // A missing unit yields an empty list instead of a query.
            if (unit == null)
            {
                return new List<ICoreObject>();
            }

            using (var queryManager = new QueryHandler(unit, m_IecplFacade))
            {
                var queryParams = new QueryParams();
                // Only objects of type Tag are requested below the given unit or tag table.
                queryParams.ObjectType = QueryObjectType.Tag;

                var availableObjects = queryManager.ExecuteQuery(queryParams);

                return availableObjects;
            }
        }

        protected void MergeOfflineTags(IBrowsable leftContainer, IBrowsable rightContainer)
        {
            var left = (ICoreObject)leftContainer;
            IEnumerable<ICoreObject> leftTags, rightTags;
            if (m_Helper.IsTagTable(left))
            {
                // In a tag table matcher the given overall containers are the tag tables, so we get the tags from those
                leftTags = GetOfflineTags(left);
                rightTags = GetOfflineTags((ICoreObject)rightContainer);
            }
            else
            {
                // In a unit matcher the given containers are the units containing the actual parent tag tables,
                // so we need to retrieve the tags via the tag tables in this case
                leftTags = LeftContainingUnit == null || LeftContainingUnit.IsDefaultUnit == true ? GetOfflineTags(LeftTarget) : GetOfflineTags(LeftContainingUnit.CoreObject);
                // Same choice for the right side: use the target when there is no unit or it is
                // the default unit, otherwise the unit's core object.
                rightTags = RightContainingUnit == null || RightContainingUnit.IsDefaultUnit == true ? GetOfflineTags(RightTarget) : GetOfflineTags(RightContainingUnit.CoreObject);
            }

            // Names are compared with the invariant culture, ignoring case, so left "Motor_On"
            // pairs with right "MOTOR_ON"; the tag ids are the paired values.
            var mergeHelper = new SortedPairMergeHelper<ObjectId, string>(StringComparer.InvariantCultureIgnoreCase);

            foreach (var tag in leftTags)
            {
                mergeHelper.AddLeft(tag.Id, tag.GetName());
            }

            foreach (var tag in rightTags)
            {
                mergeHelper.AddRight(tag.Id, tag.GetName());
            }

            // The result replaces TagLookup, which GetRightMatchForTag and the subclasses' offline
            // GetUnmatchedRights read.
            TagLookup = mergeHelper.Merge();
        }
    }
}
