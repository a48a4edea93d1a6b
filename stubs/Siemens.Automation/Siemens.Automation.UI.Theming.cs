// Stand-in: Siemens.Automation.UI.Theming, only the members part 011 uses.
namespace Siemens.Automation.UI.Theming
{
    /// <summary>Marks the namespace, which part 011 imports and whose types it does not use.</summary>
    public static partial class NamespaceMarker { }
}
