// Stand-in (plain) members of Siemens.Automation.Basics.DataBinding that part 012 calls, generated from its build errors.
using System;

namespace Siemens.Automation.Basics.DataBinding
{
    public partial class ErrorState
    {
        public static dynamic Invalid { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public static dynamic Valid { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
        public static dynamic ErrorExists { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
    }
    public partial class PropertyAdapterUpdateEventArgs
    {
        public dynamic PropertyChangedReason { get; set; } = new global::Siemens.Automation.ObjectFrame.Private.StandInBag();
    }
    public partial class ViewAdapter
    {
        public dynamic CreateFacades(params object[] args) { return new global::Siemens.Automation.ObjectFrame.Private.StandInBag(); }
        public dynamic Dispose(params object[] args) { return new global::Siemens.Automation.ObjectFrame.Private.StandInBag(); }
    }
    public partial class PropertyAdapterUpdateEventArgs
    {
        public PropertyAdapterUpdateEventArgs(params object[] args) { }
    }
}
