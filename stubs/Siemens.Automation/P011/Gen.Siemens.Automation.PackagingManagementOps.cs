// Stand-in (generated from the callers in part 011): Siemens.Automation.PackagingManagementOps, only the members part 011 uses.
namespace Siemens.Automation.PackagingManagementOps
{
    internal static partial class P011NamespaceMarker { }
}
