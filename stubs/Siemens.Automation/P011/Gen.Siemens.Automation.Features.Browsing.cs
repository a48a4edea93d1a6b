// Stand-in (generated from the callers in part 011): Siemens.Automation.Features.Browsing, only the members part 011 uses.
namespace Siemens.Automation.Features.Browsing
{
    internal static partial class P011NamespaceMarker { }
}
