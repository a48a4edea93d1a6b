// Stand-in (plain) members of Siemens.Automation.Basics.DataBinding that part 012 calls.
using System;

namespace Siemens.Automation.Basics.DataBinding
{
    /// <summary>The state a validation leaves in its error info (the members that parts 011 and 012 name).</summary>
    public enum ErrorState
    {
        NoError,
        Error,
        ErrorWithoutPropertyRollback,
        Valid,
        Invalid,
        ErrorExists
    }
    public partial class PropertyAdapterUpdateEventArgs
    {
        public PropertyChangedReason PropertyChangedReason { get; set; }
    }
    public partial class PropertyAdapterUpdateEventArgs
    {
        public PropertyAdapterUpdateEventArgs(params object[] args) { }
    }
}
