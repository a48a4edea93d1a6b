// Stand-in (generated from the callers in part 011): Siemens.Automation.Prtv2.OamAccess, only the members part 011 uses.
namespace Siemens.Automation.Prtv2.OamAccess
{
    internal static partial class P011NamespaceMarker { }
}
