// Stand-in (generated from the callers in part 011): Siemens.Automation.DomainServices.Enhance, only the members part 011 uses.
namespace Siemens.Automation.DomainServices.Enhance
{
    internal static partial class P011NamespaceMarker { }
}
