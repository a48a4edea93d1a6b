/*
 * Matches the tag tables, not the tags, of two controller tags folders. The constructor collects
 * the tag tables of each side and builds one lookup table with a merge helper chosen by compare
 * mode. GetRightMatch and GetUnmatchedRights both answer from that table. The base class's tag
 * dictionaries and TagLookup are not set here.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Compares the tag tables of two tag folders.
    /// </summary>
    internal class TagsFolderContentTagTableMatcher : TagContainerContentMatcherBase
    {
        /// <summary>
        /// Pairing of left and right tag table ids, fixed at construction.
        /// </summary>
        private readonly IMatchLookupTable<ObjectId> m_TagTableLookup;

        public TagsFolderContentTagTableMatcher(IBrowsable leftContainer, IBrowsable rightContainer, BlockFilterSetting blockFilter, bool isLeftPlcClassic,
                                                bool isOnlineCompare, IIecplFacade iecplFacade, ICoreExtensionFacade coreExtensionFacade)
            : base(leftContainer, rightContainer, blockFilter, isLeftPlcClassic, isOnlineCompare, iecplFacade, coreExtensionFacade)
        {
            // Left may be null or a tags folder; right must be a tags folder.
            if ((leftContainer != null && m_Helper.IsTagsFolder((ICoreObject)leftContainer) == false) ||
                m_Helper.IsTagsFolder((ICoreObject)rightContainer) == false)
            {
                throw new ArgumentException("leftContainer and rightContainer must be ControllerTagsFolder.");
            }

            // Tables are collected from the containing unit's core object, or from the target when
            // there is no unit.
            var leftTagTables = m_MatchingHelper.CollectTagTables(LeftContainingUnit == null ? (IBrowsable)LeftTarget : (IBrowsable)LeftContainingUnit.CoreObject);
            var rightTagTables = m_MatchingHelper.CollectTagTables(RightContainingUnit == null ? (IBrowsable)RightTarget : (IBrowsable)RightContainingUnit.CoreObject);

            // An online compare uses an OfflineOnlineMergeHelper created for the right container;
            // an offline compare pairs table names ignoring case.
            var mergeHelper = IsOnlineCompare
                ? (SortedPairMergeHelper<ObjectId, string>)new OfflineOnlineMergeHelper(RightContainerBrowsable)
                : new SortedPairMergeHelper<ObjectId, string>(StringComparer.InvariantCultureIgnoreCase);

            m_TagTableLookup = CreateLookuptable(leftTagTables, rightTagTables, mergeHelper);
        }

        public override NameObjectIdPair GetRightMatch(IBrowsable left, ObjectType objectType)
        {
            if (objectType == ObjectType.TagTable)
            {
                // Only tag tables are matched; other types throw below.
                return m_MatchingHelper.GetRightMatch(left, m_TagTableLookup);
            }

            throw new ArgumentException(string.Format("Not supported object type: {0}", objectType));
        }

        public override IEnumerable<NameObjectIdPair> GetUnmatchedRights(IBrowsable leftContainer)
        {
            // Returns the right tag tables with no left partner, with no block filtering.
            return m_MatchingHelper.GetUnmatchedRights(RightContainerCore, m_TagTableLookup, BlockFilterSetting.All);
        }
    }
}
