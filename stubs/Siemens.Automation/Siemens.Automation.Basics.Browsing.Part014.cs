// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.Basics.Unification;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ClipboardService;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.GenericBrowser.Extensions;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.FolderService;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Filter;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.NameService;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Automation.ObjectFrame.Relations;
using Siemens.Automation.OnlineAccess.DataClientInterface;
using Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider;
using Siemens.Automation.UserProjectManagement.BL.PrimaryProject;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Siemens.Automation.Basics.Browsing
{
    public partial class BrowsableCollection
    {
    }

    public partial class BrowsableCollectionChangedEventArgs : System.EventArgs
    {
        public bool HasHints { get; set; }
    }

    public partial class BrowsingAttributeReference
    {
        public dynamic Evaluate(params object[] args) => null;
        public dynamic Name { get; set; }
        public BrowsingAttributeReference(params object[] args) { }
        public BrowsingAttributeReference() { }
    }

    public partial interface IBrowsable
    {
        IBrowsableTypeInfo GetBrowsableType();
        bool IsDeleted { get; }
        bool IsLink { get; }
        bool SupportsMultiRelationQuery { get; }
        IBrowsableCollection GetRelatedObjects(string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, string[] preloadAttributes, BrowsableCollectionBehavior collectionBehavior);
    }

    public partial interface IBrowsableCollection
    {
    }

    public partial interface IBrowsableCollectionEvents
    {
        event EventHandler<BrowsableCollectionChangedEventArgs> CollectionChangedEvent;
    }

    public partial interface IBrowsableTypeInfo
    {
    }

    public partial interface IBrowsingFilter
    {
        bool MatchesFilter(IBrowsable browsable);
    }

    public partial interface IBrowsingSorter
    {
    }

    public partial interface IGenericBrowserBrowsingExtension
    {
        bool SupportsMultiRelationQuery { get; }
        IBrowsableCollection GetAdditionalChildren(IBrowsable navigationObject, string[] relationNames, Siemens.Automation.Basics.Browsing.IBrowsingFilter filter, Siemens.Automation.Basics.Browsing.IBrowsingSorter sorter, IBrowsableCollection targetCollection);
        IBrowsableCollection GetChildren(IBrowsable navigationObject, string[] relationNames, Siemens.Automation.Basics.Browsing.IBrowsingFilter filter, Siemens.Automation.Basics.Browsing.IBrowsingSorter sorter, BrowsableCollectionBehavior collectionBehavior);
    }

    public partial class PropertyBrowsable : IBrowsable
    {
        public PropertyBrowsable(params object[] args) { }
        public PropertyBrowsable() { }
        IBrowsableTypeInfo global::Siemens.Automation.Basics.Browsing.IBrowsable.GetBrowsableType() { return default; }
        IBrowsableCollection global::Siemens.Automation.Basics.Browsing.IBrowsable.GetRelatedObjects(string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, string[] preloadAttributes, BrowsableCollectionBehavior collectionBehavior) { return default; }
        bool global::Siemens.Automation.Basics.Browsing.IBrowsable.IsDeleted { get => default; }
        bool global::Siemens.Automation.Basics.Browsing.IBrowsable.IsLink { get => default; }
        bool global::Siemens.Automation.Basics.Browsing.IBrowsable.SupportsMultiRelationQuery { get => default; }
    }
}
