// Stand-in (generated from the callers in part 011): enum Siemens.Automation.Basics.Browsing.ProcessState.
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
