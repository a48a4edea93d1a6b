// Stand-in (part 014): engineering host framework; only the members part 014 calls.
namespace Siemens.Automation.ObjectFrame.Notification
{
    public enum NotificationType
    {
        Model,
        Write,
        UpdateBlockList,
        Update,
        Read,
        ModelChange,
        UpdateBl,
        Do,
        Undo,
    }
}
