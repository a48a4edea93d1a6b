// Stand-in (generated from the callers in part 011): Siemens.Automation.DomainServices.SystemFolder, only the members part 011 uses.
namespace Siemens.Automation.DomainServices.SystemFolder
{
    internal static partial class P011NamespaceMarker { }
}
