// Stand-in: Siemens.Automation.Features.Browsing, only the members part 011 uses.
namespace Siemens.Automation.Features.Browsing
{
    /// <summary>Marks the namespace, which part 011 imports and whose types it does not use.</summary>
    public static partial class NamespaceMarker { }
}
