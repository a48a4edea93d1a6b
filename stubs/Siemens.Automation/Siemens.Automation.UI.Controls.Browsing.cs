// Stand-in: Siemens.Automation.UI.Controls.Browsing, only the members part 011 uses.
namespace Siemens.Automation.UI.Controls.Browsing
{
    /// <summary>Marks the namespace, which part 011 imports and whose types it does not use.</summary>
    public static partial class NamespaceMarker { }
}
