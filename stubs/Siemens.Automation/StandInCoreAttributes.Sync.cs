// Stand-in (part 014 sync): the deletion protection among the core attributes of an object, as the compare sync reads it.
namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreAttributes
    {
        public bool IsUndeletable { get; set; }
    }
}
