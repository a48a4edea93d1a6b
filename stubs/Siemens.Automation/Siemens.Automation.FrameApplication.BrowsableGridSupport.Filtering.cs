// Stand-in: Siemens.Automation.FrameApplication.BrowsableGridSupport.Filtering, only the members part 011 uses.
namespace Siemens.Automation.FrameApplication.BrowsableGridSupport.Filtering
{
    public partial class FilterPropertyAdapterFactory
    {
        /// <summary>An adapter of a yes/no value of that name, holding its value (at first no).</summary>
        public static global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter CreateBooleanPropertyAdapter(string arg0, global::Siemens.Automation.Basics.MultiLanguageString arg1)
        {
            object value = false;
            return global::Siemens.Automation.ObjectFrame.Private.StandInPropertyAdapter.Create(arg0, () => value, v => value = v, typeof(bool));
        }
    }
}
