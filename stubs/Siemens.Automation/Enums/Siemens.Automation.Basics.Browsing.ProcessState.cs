// Stand-in: enum Siemens.Automation.Basics.Browsing.ProcessState.
namespace Siemens.Automation.Basics.Browsing
{
    public enum ProcessState
    {
        Cancelling,
        Interrupted,
        Ok,
        Warnings,
        Canceled,
        Canceling = Cancelling,
    }
}
