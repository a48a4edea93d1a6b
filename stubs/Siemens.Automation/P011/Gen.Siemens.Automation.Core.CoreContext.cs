// Stand-in (generated from the callers in part 011): Siemens.Automation.Core.CoreContext, only the members part 011 uses.
namespace Siemens.Automation.Core.CoreContext
{
    internal static partial class P011NamespaceMarker { }
}
