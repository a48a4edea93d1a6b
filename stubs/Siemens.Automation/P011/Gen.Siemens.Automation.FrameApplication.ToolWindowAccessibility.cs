// Stand-in (generated from the callers in part 011): Siemens.Automation.FrameApplication.ToolWindowAccessibility, only the members part 011 uses.
namespace Siemens.Automation.FrameApplication.ToolWindowAccessibility
{
    internal static partial class P011NamespaceMarker { }
}
