// Stand-in: Siemens.Automation.CommonServices.Logging, only the members part 011 uses.
namespace Siemens.Automation.CommonServices.Logging
{
    /// <summary>Marks the namespace, which part 011 imports and whose types it does not use.</summary>
    public static partial class NamespaceMarker { }
}
