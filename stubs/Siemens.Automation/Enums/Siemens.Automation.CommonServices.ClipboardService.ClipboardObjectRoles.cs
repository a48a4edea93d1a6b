// Stand-in enum of the host framework (used by part 012).
namespace Siemens.Automation.CommonServices.ClipboardService
{
    public enum ClipboardObjectRoles { None, Dragable, Copyable }
}
