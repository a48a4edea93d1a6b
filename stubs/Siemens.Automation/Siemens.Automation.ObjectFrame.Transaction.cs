// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame.Transaction): only the members the parts call.
namespace Siemens.Automation.ObjectFrame.Transaction
{
    public partial interface IProgramInformationDataBL
    {
    }

    public partial class PropertyAdapterExtensions
    {
        public static global::Siemens.Automation.Basics.DataBinding.PropertyAdapterUpdateEventArgs EmptyUpdateArgs { get; set; }
    }

}
