// Stand-in enum of the host framework (used by part 012).
namespace Siemens.Automation.Basics.DataBinding
{
    public enum PropertyChangedReason { ValueChanged,
        All,
        Everything,
    }
}
