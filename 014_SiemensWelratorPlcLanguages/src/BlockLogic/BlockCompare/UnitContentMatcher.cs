using System;
using System.Collections.Generic;
using System.Linq;

using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Compares two units.
    /// </summary>
    internal class UnitContentMatcher : UnitContentMatcherBase
    {
        /// <summary>
        /// Kept here because UnitContentMatcherBase does not pass the facade on as a field.
        /// </summary>
        private readonly IIecplFacade m_IecplFacade;

        /// <summary>
        /// Initializes a new instance of the UnitContentMatcher.
        /// </summary>
        /// <param name="leftContainer">The left object.</param>
        /// <param name="rightContainer">The right object.</param>
        /// <param name="blockFilter">The block filter.</param>
        /// <param name="isLeftPlcClassic">Flag if left object is a PLC object.</param>
        /// <param name="isOnlineCompare">Flag if the compare is an online/offline compare.</param>
        public UnitContentMatcher(IBrowsable leftContainer, IBrowsable rightContainer, BlockFilterSetting blockFilter, bool isLeftPlcClassic,
                                  bool isOnlineCompare, IIecplFacade iecplFacade, ICoreExtensionFacade coreExtensionFacade)
            : base(leftContainer, rightContainer, blockFilter, isLeftPlcClassic, isOnlineCompare, iecplFacade, coreExtensionFacade)
        {
            // Both conditions must hold to throw, so a unit on either side is enough to construct
            // the matcher.
            if (leftContainer != null && m_Helper.IsUnit((ICoreObject)leftContainer) == false &&
                m_Helper.IsUnit((ICoreObject)rightContainer) == false)
            {
                throw new ArgumentException("leftContainer must be null or Unit and rightContainer must be Unit.");
            }

            m_IecplFacade = iecplFacade;

            var leftSplUnit = coreExtensionFacade.GetUnitService<ISplSwUnit>(LeftContainerCore);
            var rightSplUnit = coreExtensionFacade.GetUnitService<ISplSwUnit>(RightContainerCore);

            // A null left container yields an empty left set, so every right object then counts as
            // unmatched.
            var left = leftContainer == null ? m_MatchingHelper.CollectObjectsFromUnit(null) : m_MatchingHelper.CollectObjectsFromUnit(leftSplUnit);
            var right = m_MatchingHelper.CollectObjectsFromUnit(rightSplUnit);
            CreateLookupTablesForBlocks(Merger, left, right);

            DocumentLookup = DocumentCompare.DocumentLookupTableBuilder.CreateLookupTableForDocument(LeftTarget, RightTarget, leftSplUnit, rightSplUnit, DocumentsForObjectId);
        }

        #region IMatcher

        /// <summary>
        /// Returns the corresponding ObjectId in the right object for the one with the specified ObjectId in the left object.
        /// If no match is found ObjectId.Null is returned.
        /// </summary>
        /// <param name="left">The browsable of the object in the left container for which a right match should be found.</param>
        /// <param name="objectType">The object type of specified object in the left container.</param>
        /// <returns>The matching object id.</returns>
        public override NameObjectIdPair GetRightMatch(IBrowsable left, ObjectType objectType)
        {
            // Resolved before the type switch; documents are resolved again with their own
            // resolver, which replaces this value.
            var tag = m_IecplFacade.GetCoreObjectFromBrowsable(left, includingIgnored: true);

            if (objectType == ObjectType.Document)
            {
                if (DocumentCompare.DocumentUtilities.TryResolveCoreObjectForDocumentBrowsable(left, out tag))
                {
                    return GetRightMatchForDocument(tag, DocumentLookup.GetRightMatch(tag.Id));
                }
                return NameObjectIdPair.Null;
            }

            if (tag == null)
            {
                return NameObjectIdPair.Null;
            }

            switch (objectType)
            {
                case ObjectType.CB:
                    return GetRightMatchForBlock(tag, CbLookup.GetRightMatch(tag.Id));

                case ObjectType.Mth:
                    // Method lookups are keyed by the parent class id; a parent with no entry
                    // makes the indexer throw KeyNotFoundException.
                    return GetRightMatchForBlock(tag, MethodLookups[tag.GetParent().Id].GetRightMatch(tag.Id));

                case ObjectType.FC:
                    return GetRightMatchForBlock(tag, FcLookup.GetRightMatch(tag.Id));

                case ObjectType.FB:
                    return GetRightMatchForBlock(tag, FbLookup.GetRightMatch(tag.Id));

                case ObjectType.OB:
                    return GetRightMatchForBlock(tag, ObLookup.GetRightMatch(tag.Id));

                case ObjectType.DB:
                    return GetRightMatchForBlock(tag, DbLookup.GetRightMatch(tag.Id));

                case ObjectType.Udt:
                    return GetRightMatchForUdt(tag, UdtLookup.GetRightMatch(tag.Id));

                case ObjectType.TagTable:
                    return GetRightMatchForTagTable(left, objectType);

                default:
                    throw new ArgumentException(string.Format("Not supported object type: {0}", objectType));
            }
        }

        /// <summary>
        /// Returns all ObjectIds in the right container that do not have a left match.
        /// </summary>
        /// <param name="leftContainer">The browsable of the left object to which the right match container (this) belongs to.
        /// With this parameter the specific container (e.g. the tags folder) can be retrieved from a unit.</param>
        /// <returns>All ObjectId's from the right container (this) that have no left match.</returns>
        public override IEnumerable<NameObjectIdPair> GetUnmatchedRights(IBrowsable leftContainer)
        {
            // A null left container means the whole unit: blocks, tag tables, data types and
            // documents are all gathered.
            if (leftContainer == null)
            {
                var result = new List<NameObjectIdPair>(GetUnmatchedBlocks(BlockFilterSetting.All));
                result.AddRange(GetUnmatchedRightForTagTable(null));
                result.AddRange(m_MatchingHelper.GetUnmatchedRights(RightContainerCore, UdtLookup, BlockFilterSetting.All));
                result.AddRange(m_MatchingHelper.GetUnmatchedRights(RightContainerCore, DocumentLookup, BlockFilterSetting.All));
                return result;
            }

            var left = (ICoreObject)leftContainer;
            if (m_Helper.IsClassData(left))
            {
                // Right-only methods are reported for the class data given; a class with no lookup
                // throws.
                return MethodLookups[left.Id].GetUnmatchedRights().Select(id => new NameObjectIdPair(m_MatchingHelper.GetBrowsableName(RightContainerCore.Context.LookupInstance(id) as IBrowsable), id));
            }

            if (m_Helper.IsProgramBlocksFolder(left))
            {
                return GetUnmatchedBlocks(BlockFilterSetting.All);
            }

            if (m_Helper.IsTagsFolder(left))
            {
                return GetUnmatchedRightForTagTable(leftContainer);
            }

            if (m_Helper.IsDataTypeFolder(left))
            {
                // Documents are reported together with data types under the data type folder.
                return m_MatchingHelper.GetUnmatchedRights(RightContainerCore, UdtLookup, BlockFilterSetting.All).Concat(
                       m_MatchingHelper.GetUnmatchedRights(RightContainerCore, DocumentLookup, BlockFilterSetting.All));
            }

            // Any other folder kind reports no right-only items.
            return new List<NameObjectIdPair>();
        }

        #endregion IMatcher
    }
}
