// Stand-in (generated from the callers in part 011): Siemens.Automation.CommonServices.Logging, only the members part 011 uses.
namespace Siemens.Automation.CommonServices.Logging
{
    internal static partial class P011NamespaceMarker { }
}
