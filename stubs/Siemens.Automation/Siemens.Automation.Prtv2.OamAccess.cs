// Stand-in: Siemens.Automation.Prtv2.OamAccess, only the members part 011 uses.
namespace Siemens.Automation.Prtv2.OamAccess
{
    /// <summary>Marks the namespace, which part 011 imports and whose types it does not use.</summary>
    public static partial class NamespaceMarker { }
}
