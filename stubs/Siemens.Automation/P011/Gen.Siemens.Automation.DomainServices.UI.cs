// Stand-in (generated from the callers in part 011): Siemens.Automation.DomainServices.UI, only the members part 011 uses.
namespace Siemens.Automation.DomainServices.UI
{
    internal static partial class P011NamespaceMarker { }
}
