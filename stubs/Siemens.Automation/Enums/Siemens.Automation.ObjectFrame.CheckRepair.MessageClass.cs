// Stand-in enum of the host framework (used by parts 013, 015).
namespace Siemens.Automation.ObjectFrame.CheckRepair
{
    public enum MessageClass
    {
        Abort,
        Log,
        Warning,
        Exclamation,
        ApplicationError,
        KnownProblem,
        System,
        Title,
        Run,
        Message,
        Detail,
        CriticalWarning,
    }
}
