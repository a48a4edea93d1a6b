// Stand-in (generated from the callers in part 011): Siemens.Automation.FrameApplication.BrowsableGridSupport.Filtering, only the members part 011 uses.
namespace Siemens.Automation.FrameApplication.BrowsableGridSupport.Filtering
{
    public partial class FilterPropertyAdapterFactory
    {
        public static global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter CreateBooleanPropertyAdapter(string arg0, global::Siemens.Automation.Basics.MultiLanguageString arg1) { return default; }
    }
}
