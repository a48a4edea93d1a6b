// Stand-in (generated from the callers in part 011): Siemens.Automation.Features, only the members part 011 uses.
namespace Siemens.Automation.Features
{
    internal static partial class P011NamespaceMarker { }
}
