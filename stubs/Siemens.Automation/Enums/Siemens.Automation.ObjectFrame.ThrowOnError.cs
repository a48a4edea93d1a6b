// Stand-in enum of the host framework (used by part 013): whether a DLC load that finds nothing throws.
namespace Siemens.Automation.ObjectFrame
{
    public enum ThrowOnError { No, Yes }
}
