// Stand-in (generated from the callers in part 011): Siemens.Automation.BrowseOmsLib, only the members part 011 uses.
namespace Siemens.Automation.BrowseOmsLib
{
    internal static partial class P011NamespaceMarker { }
}
