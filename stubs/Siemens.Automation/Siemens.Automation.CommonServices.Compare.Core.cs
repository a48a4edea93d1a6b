// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.Basics.Unification;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ClipboardService;
using Siemens.Automation.CommonServices.Diff.Utilities;
using Siemens.Automation.CommonServices.GenericBrowser.Extensions;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainModel.Units;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.FolderService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.AttributeId;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.NameService;
using Siemens.Automation.Platform.BrowseContext;
using Siemens.Automation.Platform.BrowseContext.Infrastructure;
using Siemens.Automation.ProjectManager.StructuredContent.Folder;
using Siemens.Automation.ReleaseManagement;
using Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider;
using Siemens.Automation.Umac.Permission;
using Siemens.Automation.UserProjectManagement.BL.PrimaryProject;
using Siemens.Automation.UserProjectManagement.BrowseContext;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace Siemens.Automation.CommonServices.Compare.Core
{
    public partial class EqualityCriteriaGroup
    {
        public EqualityCriteriaGroup(params object[] args) { }
        public EqualityCriteriaGroup() { }
        public Dictionary<string, object> EqualityCriteria { get; } = new Dictionary<string, object>();
    }

    public partial interface IClassifier
    {
    }

    public partial interface IEquality
    {
        void Initialize(IBrowsable leftRoot, IBrowsable rightRoot, string filterId, IEnumerable<string> equalityCriteria);
        bool IsResponsible(IBrowsable left);
        CompareResults ContainerEquals(IBrowsable left, object rightId, out bool needSubTreeComparison, out bool needCombinedContainerLeafState, out MultiLanguageString detailsText);
        CompareResults LeafEquals(IBrowsable left, object rightId, out MultiLanguageString detailsText);
        IBrowsableCollection GetProperties(IBrowsable left, IBrowsable right);
        Dictionary<string, EqualityCriteriaGroup> GetCriteria(IBrowsable leftRoot, IBrowsable rightRoot);
    }

    public partial interface IMatchLookupTable<T>
    {
    }

    public partial interface IMatching
    {
        void Initialize(IBrowsable leftRoot, IBrowsable rightRoot, string filterId, string strategy);
        bool IsResponsible(IBrowsable left);
        NameObjectIdPair GetRightMatch(IBrowsable left);
        IEnumerable<NameObjectIdPair> GetUnmatchedRights(IBrowsable leftContainer);
        IBrowsable GetRightBrowsable(object rightObjectId);
    }

    public partial class NameObjectIdPair
    {
        public static dynamic Null { get; set; }
        public NameObjectIdPair(params object[] args) { }
        public NameObjectIdPair() { }
        public dynamic ObjectId { get; set; }
    }

    public partial class Pair<T1, T2>
    {
        public T1 Left { get; set; }
        public T2 Right { get; set; }
        public Pair() { }
        public Pair(T1 left, T2 right) { Left = left; Right = right; }
    }

    public partial class SortedPairMergeHelper<T1, T2>
    {
    }
}
