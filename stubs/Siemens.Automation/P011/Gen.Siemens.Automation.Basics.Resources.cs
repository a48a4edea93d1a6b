// Stand-in (generated from the callers in part 011): Siemens.Automation.Basics.Resources, only the members part 011 uses.
namespace Siemens.Automation.Basics.Resources
{
    internal static partial class P011NamespaceMarker { }
}
