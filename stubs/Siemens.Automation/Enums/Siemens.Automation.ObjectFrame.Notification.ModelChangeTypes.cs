// Stand-in (part 014): engineering host framework; only the members part 014 calls.
namespace Siemens.Automation.ObjectFrame.Notification
{
    [System.Flags]
    public enum ModelChangeTypes
    {
        Link,
        Creation,
        Content,
        Any,
        CreatedObject,
        AttributeChange,
        All,
        ObjectAttribute,
        AttributeModified,
        ObjectDeleted,
    }
}
