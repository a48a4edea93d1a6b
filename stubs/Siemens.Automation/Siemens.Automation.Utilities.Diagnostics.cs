// Stand-in: Siemens.Automation.Utilities.Diagnostics, only the members part 011 uses.
namespace Siemens.Automation.Utilities.Diagnostics
{
    /// <summary>Marks the namespace, which part 011 imports and whose types it does not use.</summary>
    public static partial class NamespaceMarker { }
}
