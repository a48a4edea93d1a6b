// Stand-in: Siemens.Automation.FrameApplication.DataBinding, only the members part 011 uses.
namespace Siemens.Automation.FrameApplication.DataBinding
{
    public partial class DirectoryExistsValidator
    {
        public virtual bool ValidateValue(object inputValue, global::System.ComponentModel.ITypeDescriptorContext typeContext, global::System.Globalization.CultureInfo cultureInfo, global::Siemens.Automation.Basics.DataBinding.IErrorInfo errorInfo) { return default; }
    }
    public partial class FilePathExistsValidator
    {
        public virtual bool ValidateValue(object inputValue, global::System.ComponentModel.ITypeDescriptorContext typeContext, global::System.Globalization.CultureInfo cultureInfo, global::Siemens.Automation.Basics.DataBinding.IErrorInfo errorInfo) { return default; }
    }
}
