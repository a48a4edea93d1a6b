// Stand-in (part 012): the version among the core attributes of an object, as the IDB where statement reads it from the object above a link.
namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreAttributes
    {
        /// <summary>The version the object was saved with; empty for a new object.</summary>
        public string Version { get; set; } = string.Empty;
    }
}
