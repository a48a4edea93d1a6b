// Stand-in (generated from the callers in part 011): Siemens.Automation.Release, only the members part 011 uses.
namespace Siemens.Automation.Release
{
    internal static partial class P011NamespaceMarker { }
}
