/*
 * Matches tags between two tag tables. In an online compare, the constructor reads the right
 * table's online tags into the base dictionaries and records the left tag ids. Otherwise it builds
 * TagLookup from the offline tags of both tables. GetRightMatch accepts only tags, and
 * GetUnmatchedRights picks the online or offline way by IsOnlineCompare.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online.Browsables;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal class TagTableContentMatcher : TagContainerContentMatcherBase
    {
        public TagTableContentMatcher(IBrowsable leftContainer, IBrowsable rightContainer, BlockFilterSetting blockFilter, bool isLeftPlcClassic,
                                      bool isOnlineCompare, IIecplFacade iecplFacade, ICoreExtensionFacade coreExtensionFacade)
            : base(leftContainer, rightContainer, blockFilter, isLeftPlcClassic, isOnlineCompare, iecplFacade, coreExtensionFacade)
        {
            if ((leftContainer != null || m_Helper.IsTagTable((ICoreObject)leftContainer) == false) &&
                m_Helper.IsTagTable((ICoreObject)rightContainer) == false)
            {
                throw new ArgumentException("leftContainer and rightContainer must be TagTable.");
            }

            // Initialize all fields that have to be set before GetRightMatch or GetUnmatchedRights is called
            OfflineTags = null;
            OnlineTags = null;
            OnlineTagBrowsables = null;

            if (IsOnlineCompare)
            {
                // The online tag cache is loaded by its type name from the right container's
                // working context and cast to IOnlineTagTableBrowsableCache.
                var tagTableProvider = (IOnlineTagTableBrowsableCache)RightContainerCore.GetWorkingContext().DlcManager.Load("Siemens.Welrator.PlcLanguages.BlockLogic.Online.Browsables.OnlineTagTableBrowsableCache");
                var onlineTags = tagTableProvider.ReadOnlineTags(RightContainerCore);

                // The dictionaries must exist before AddOnlineTags, which adds to them; because
                // they are non-null, GetRightMatchForTag also takes its online branch.
                OnlineTags = new Dictionary<string, Automation.DomainServices.IBLTag>();
                OnlineTagBrowsables = new Dictionary<string, IBrowsable>();

                AddOnlineTags(onlineTags);
                // Select is deferred, so the ids are projected again each time OfflineTags is
                // enumerated.
                OfflineTags = GetOfflineTags(LeftContainerCore).Select(tag => tag.Id);
            }
            else
            {
                // OnlineTags stays null here, so matching uses the TagLookup built by this call.
                MergeOfflineTags(LeftContainerBrowsable, RightContainerBrowsable);
            }
        }

        public override NameObjectIdPair GetRightMatch(IBrowsable left, ObjectType objectType)
        {
            if (objectType == ObjectType.Tag)
            {
                return GetRightMatchForTag(left);
            }

            // Any object type other than Tag throws.
            throw new ArgumentException(string.Format("Not supported object type: {0}", objectType));
        }

        public override IEnumerable<NameObjectIdPair> GetUnmatchedRights(IBrowsable leftContainer)
        {
            if (IsOnlineCompare == false)
            {
                // Returns the right tags left without a partner in TagLookup, with no block
                // filtering.
                return m_MatchingHelper.GetUnmatchedRights(RightContainerCore, TagLookup, BlockFilterSetting.All);
            }
            else
            {
                // Returns the online tags whose names match no left tag, ignoring case.
                return GetUnmatchedRightOnlineTags();
            }
        }
    }
}
