/*
 * Matches tags between two controller tags folders, across all of their tag tables. In an online
 * compare, the constructor finds the right side's tag tables through the SPL tag service, reads
 * their online tags in one batch and adds them all to the base dictionaries. It also collects the
 * left tag ids from the matching target or unit. Otherwise it merges offline tags into TagLookup.
 * GetRightMatch and GetUnmatchedRights then work as they do for a single tag table.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online.Browsables;
using Siemens.Welrator.PlcLanguages.SplTagService;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal class TagsFolderContentTagMatcher : TagContainerContentMatcherBase
    {
        public TagsFolderContentTagMatcher(IBrowsable leftContainer, IBrowsable rightContainer, BlockFilterSetting blockFilter, bool isLeftPlcClassic,
                                           bool isOnlineCompare, IIecplFacade iecplFacade, ICoreExtensionFacade coreExtensionFacade)
            : base(leftContainer, rightContainer, blockFilter, isLeftPlcClassic, isOnlineCompare, iecplFacade, coreExtensionFacade)
        {
            // The left container may be null, but if given it must be a tags folder; the right
            // must always be one.
            if ((leftContainer != null && m_Helper.IsTagsFolder((ICoreObject)leftContainer) == false) ||
                m_Helper.IsTagsFolder((ICoreObject)rightContainer) == false)
            {
                throw new ArgumentException("leftContainer and rightContainer must be ControllerTagsFolder.");
            }

            // Initialize all fields that have to be set before GetRightMatch or GetUnmatchedRights is called
            OfflineTags = null;
            OnlineTags = null;
            OnlineTagBrowsables = null;

            if (IsOnlineCompare)
            {
                // The parent of the right tags folder serves as the target whose working context
                // supplies the services.
                var target = RightContainerCore.GetParent();
                var tagService = (ISplTagService)target.GetWorkingContext().DlcManager.Load("Siemens.Welrator.PlcLanguages.SplTagService");

                OnlineTags = new Dictionary<string, IBLTag>();
                OnlineTagBrowsables = new Dictionary<string, IBrowsable>();

                ICollection<ICoreObject> onlineTagTables;
                // With no containing unit, or with the default unit, tables and tags come from the
                // targets; otherwise they come from the right unit and the left unit.
                if (RightContainingUnit == null || RightContainingUnit.IsDefaultUnit == true)
                {
                    onlineTagTables = tagService.GetTagTables(target);
                    OfflineTags = GetOfflineTags(LeftTarget).Select(tag => tag.Id);
                }
                else
                {
                    onlineTagTables = tagService.GetTagTables(RightContainingUnit);
                    OfflineTags = GetOfflineTags(LeftContainingUnit.CoreObject).Select(tag => tag.Id);
                }

                // With no online tag tables the dictionaries stay empty, so every left tag gets no
                // match and no right tag is reported unmatched.
                if (onlineTagTables.Count != 0)
                {
                    var onlineTagTableProvider = (IOnlineTagTableBrowsableCache)target.GetWorkingContext().DlcManager.Load("Siemens.Welrator.PlcLanguages.BlockLogic.Online.Browsables.OnlineTagTableBrowsableCache");
                    // The table collection is copied into a list for the batch read; a null result
                    // adds nothing.
                    var onlineTagTableBrowsableCollections = onlineTagTableProvider.ReadOnlineTagsForMultipleTagTables(new List<ICoreObject>(onlineTagTables));
                    if (onlineTagTableBrowsableCollections != null)
                    {
                        foreach (var onlineTagTableBrowsable in onlineTagTableBrowsableCollections)
                        {
                            // Tags of all tables share one pair of dictionaries, so a name
                            // repeated in two tables, ignoring case, makes AddOnlineTags throw.
                            AddOnlineTags(onlineTagTableBrowsable);
                        }
                    }
                }
            }
            else
            {
                // Offline: the tags are gathered through the units or targets, because the
                // containers are folders, not tag tables.
                MergeOfflineTags(LeftContainerBrowsable, RightContainerBrowsable);
            }
        }

        public override NameObjectIdPair GetRightMatch(IBrowsable left, ObjectType objectType)
        {
            if (objectType == ObjectType.Tag)
            {
                return GetRightMatchForTag(left);
            }

            // Only Tag is supported by this matcher.
            throw new ArgumentException(string.Format("Not supported object type: {0}", objectType));
        }

        public override IEnumerable<NameObjectIdPair> GetUnmatchedRights(IBrowsable leftContainer)
        {
            if (IsOnlineCompare == false)
            {
                // Returns the right tags without a left partner in TagLookup, with no filtering.
                return m_MatchingHelper.GetUnmatchedRights(RightContainerCore, TagLookup, BlockFilterSetting.All);
            }
            else
            {
                // Returns the online tags from all tables whose names match no left tag.
                return GetUnmatchedRightOnlineTags();
            }
        }
    }
}
