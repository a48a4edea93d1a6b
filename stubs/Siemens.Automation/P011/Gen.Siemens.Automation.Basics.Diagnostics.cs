// Stand-in (generated from the callers in part 011): Siemens.Automation.Basics.Diagnostics, only the members part 011 uses.
namespace Siemens.Automation.Basics.Diagnostics
{
    internal static partial class P011NamespaceMarker { }
}
