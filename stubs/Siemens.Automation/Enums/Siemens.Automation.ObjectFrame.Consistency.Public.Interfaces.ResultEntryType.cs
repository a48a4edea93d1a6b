// Stand-in enum of the host framework (used by parts 013, 015).
namespace Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces
{
    public enum ResultEntryType
    {
        CriticalWarning,
        Error,
        Info,
        Warning,
        CheckFinishedWithError,
    }
}
