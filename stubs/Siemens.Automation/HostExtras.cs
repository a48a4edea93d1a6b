// Stand-in members of the engineering host framework that part 011 uses and the generated partials cannot infer.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Automation.Basics
{
    public partial class MultiLanguageString
    {
        /// <summary>A text from the resources of a type, with its format arguments.</summary>
        public MultiLanguageString(string resourceId, Type resourceType, params object[] arguments)
        {
            ResourceId = resourceId;
            ResourceType = resourceType;
            Arguments = arguments ?? new object[0];
        }

        public string ResourceId { get; private set; }

        public Type ResourceType { get; private set; }

        public object[] Arguments { get; private set; }
    }
}

namespace Siemens.Automation.CommonServices
{
    /// <summary>A category of a device type.</summary>
    public partial class DeviceCategory
    {
        public global::Siemens.Automation.Basics.MultiLanguageString OfficalCategoryName { get; set; }
    }

    public partial interface IDeviceTypeInfo
    {
        List<DeviceCategory> Categories { get; }
    }
}

namespace Siemens.Automation.FrameApplication
{
    /// <summary>A group of frames the view manager shows a view in.</summary>
    public partial interface IFrameGroup
    {
        object Show(object meta, object content);
    }

    public partial interface IViewManager
    {
        IFrameGroup CreateFrameGroup(object owner);
    }
}

namespace Siemens.Automation.OMSPlus.Managed
{
    public partial class Value
    {
        public virtual Error GetValue(ref string value) { if (Text != null) value = Text; return StandInPlcSession.Result(Text == null ? "OMS_VALUE_NOT_AVAILABLE" : null); }

        public virtual Error GetValue(ref bool value) { value = Text == bool.TrueString; return StandInPlcSession.Result(Text == null ? "OMS_VALUE_NOT_AVAILABLE" : null); }

        public virtual Error GetValue(ref Value value) { value = this; return StandInPlcSession.Result(null); }

        /// <summary>The value as the device sent it, as a text.</summary>
        public string Text { get { return Content as string; } set { Content = value; } }
    }
}

namespace Siemens.Automation.UI.Controls
{
    /// <summary>The help of a dialog.</summary>
    public partial interface IHelpProviderManager
    {
        bool ShowContextHelp(global::Siemens.Automation.OnlineHelp.HelpTopicReference reference);
    }
}

namespace Siemens.Automation.Basics.Browsing
{
    /// <summary>A browsable collection that gathers the items of other collections.</summary>
    public partial class BrowsableCollectionContainer
    {
        public BrowsableCollectionContainer()
        {
        }

        /// <summary>A container for the collection the browser asked for.</summary>
        public BrowsableCollectionContainer(object targetCollection)
        {
            TargetCollection = targetCollection;
        }

        public object TargetCollection { get; private set; }

        /// <summary>
        /// Adds the items of a collection; the collection is disposed afterwards when asked, else the container keeps it and
        /// follows its changes (items added to it or removed from it).
        /// </summary>
        public virtual void AddCollection(BrowsableCollection collection, bool disposeCollection)
        {
            if (collection == null)
            {
                return;
            }
            var gathered = new List<IBrowsable>(collection);
            foreach (IBrowsable item in gathered)
            {
                Add(item);
            }
            if (disposeCollection)
            {
                collection.Dispose();
                return;
            }
            m_Gathered.Add(collection);
            collection.CollectionChangedEvent += (sender, e) =>
            {
                foreach (IBrowsable item in gathered.Where(i => !collection.Contains(i)).ToList())
                {
                    gathered.Remove(item);
                    Remove(item);
                }
                foreach (IBrowsable item in collection.Where(i => !gathered.Contains(i)).ToList())
                {
                    gathered.Add(item);
                    Add(item);
                }
            };
        }

        private readonly List<BrowsableCollection> m_Gathered = new List<BrowsableCollection>();
    }
}
