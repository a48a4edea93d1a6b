// Stand-in: Siemens.Automation.Prtv2, only the members part 011 uses.
namespace Siemens.Automation.Prtv2
{
    /// <summary>Marks the namespace, which part 011 imports and whose types it does not use.</summary>
    public static partial class NamespaceMarker { }
}
