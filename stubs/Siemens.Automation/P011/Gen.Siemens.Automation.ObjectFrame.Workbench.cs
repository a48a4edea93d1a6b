// Stand-in (generated from the callers in part 011): Siemens.Automation.ObjectFrame.Workbench, only the members part 011 uses.
namespace Siemens.Automation.ObjectFrame.Workbench
{
    internal static partial class P011NamespaceMarker { }
}
