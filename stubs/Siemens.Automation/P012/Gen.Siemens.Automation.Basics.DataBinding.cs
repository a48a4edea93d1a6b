// Stand-in (plain) members of Siemens.Automation.Basics.DataBinding that part 012 calls, generated from its build errors.
using System;

namespace Siemens.Automation.Basics.DataBinding
{
    public partial class ErrorState
    {
        public static dynamic Invalid { get; set; }
        public static dynamic Valid { get; set; }
        public static dynamic ErrorExists { get; set; }
    }
    public partial class PropertyAdapterUpdateEventArgs
    {
        public dynamic PropertyChangedReason { get; set; }
    }
    public partial class ViewAdapter
    {
        public dynamic CreateFacades(params object[] args) { return null; }
        public dynamic Dispose(params object[] args) { return null; }
    }
    public partial class TextBoxFacade
    {
        public dynamic Adapter { get; set; }
    }
    public partial class CheckBoxFacade
    {
        public dynamic Adapter { get; set; }
    }
    public partial class CheckBoxFacade
    {
        public CheckBoxFacade(params object[] args) { }
    }
    public partial class PropertyAdapterUpdateEventArgs
    {
        public PropertyAdapterUpdateEventArgs(params object[] args) { }
    }
    public partial class TextBoxFacade
    {
        public TextBoxFacade(params object[] args) { }
    }
    public partial class ComboBoxFacade
    {
        public ComboBoxFacade(params object[] args) { }
        public dynamic Adapter { get; set; }
    }
}
