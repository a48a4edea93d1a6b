// Stand-in (generated from the callers in part 011): Siemens.Automation.DomainHandling, only the members part 011 uses.
namespace Siemens.Automation.DomainHandling
{
    internal static partial class P011NamespaceMarker { }
}
