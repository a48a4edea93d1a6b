// Stand-in (part 014): engineering host framework; only the members part 014 calls.
namespace Siemens.Automation.ObjectFrame.Notification
{
    [System.Flags]
    public enum ModelChangeTypes
    {
        Link = 0x1,
        Creation = 0x2,
        Content = 0x4,
        Any = 0xFF,
        CreatedObject = 0x8,
        AttributeChange = 0x10,
        All = 0xFF,
        ObjectAttribute = 0x20,
        AttributeModified = 0x40,
        ObjectDeleted = 0x80,
    }
}
