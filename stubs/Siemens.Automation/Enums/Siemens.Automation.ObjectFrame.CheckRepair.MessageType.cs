// Stand-in (part 013): engineering host framework; the type of a check and repair message.
namespace Siemens.Automation.ObjectFrame.CheckRepair
{
    public enum MessageType
    {
        Error,
        CriticalWarning,
        Warning,
        Success,
    }
}
