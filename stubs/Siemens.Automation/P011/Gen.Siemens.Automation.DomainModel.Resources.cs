// Stand-in (generated from the callers in part 011): Siemens.Automation.DomainModel.Resources, only the members part 011 uses.
namespace Siemens.Automation.DomainModel.Resources
{
    internal static partial class P011NamespaceMarker { }
}
