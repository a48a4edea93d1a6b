// Stand-in (generated from the callers in part 011): Siemens.Automation.Utilities.Diagnostics, only the members part 011 uses.
namespace Siemens.Automation.Utilities.Diagnostics
{
    internal static partial class P011NamespaceMarker { }
}
