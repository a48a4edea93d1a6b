// Stand-in: Siemens.Automation.Basics.DataBinding, only the members part 011 uses.
namespace Siemens.Automation.Basics.DataBinding
{
    public partial interface IErrorInfo
    {
        global::Siemens.Automation.Basics.DataBinding.ErrorState ErrorState { get; set; }
        string ErrorDescription { get; set; }
    }
    public partial interface IPropertyAdapter : global::System.IServiceProvider
    {
    }
    public partial interface IPropertyContainer
    {
        event global::System.EventHandler ObjectChanged;
        global::System.Collections.Generic.IList<string> Properties { get; }
    }
    public partial interface IPropertyContainerMerger
    {
    }
    public partial interface IPropertyValidateValue
    {
        bool ValidateValue(object inputValue, global::System.ComponentModel.ITypeDescriptorContext typeContext, global::System.Globalization.CultureInfo cultureInfo, global::Siemens.Automation.Basics.DataBinding.IErrorInfo errorInfo);
    }
}
