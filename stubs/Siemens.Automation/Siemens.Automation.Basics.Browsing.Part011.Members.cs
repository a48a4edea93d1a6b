// Stand-in: Siemens.Automation.Basics.Browsing, only the members part 011 uses.
namespace Siemens.Automation.Basics.Browsing
{
    public partial class BrowsableCollection
    {
        public virtual bool IsDisposed { get; set; }
        public virtual void Remove(global::Siemens.Automation.Basics.Browsing.IBrowsable removeItem)
        {
            if (m_Items.Remove(removeItem)) OnChanged();
        }
    }
    public partial class BrowsableCollectionContainer : global::Siemens.Automation.Basics.Browsing.BrowsableCollection
    {
    }
    public partial interface IBrowsable
    {
    }
    public partial interface IBrowsableTypeInfo
    {
        global::Siemens.Automation.Basics.Browsing.IBrowsableTypeInfo[] GetBaseTypes();
        string GetNameOfNameAttribute();
        global::Siemens.Automation.Basics.MultiLanguageString GetLocalizedTypeName(bool plural);
        global::Siemens.Automation.Basics.MultiLanguageString GetLocalizedAttributeName(string attributeName);
        global::Siemens.Automation.Basics.ImageResource GetIcon();
    }
    public partial interface IGenericBrowserBrowsingExtension
    {
    }
}
