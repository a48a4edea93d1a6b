// Stand-in (generated from the callers in part 011): Siemens.Automation.OMSPlus, only the members part 011 uses.
namespace Siemens.Automation.OMSPlus
{
    internal static partial class P011NamespaceMarker { }
}
