// Stand-in: Siemens.Automation.UI.Controls.D510, only the members part 011 uses.
namespace Siemens.Automation.UI.Controls.D510
{
    /// <summary>Marks the namespace, which part 011 imports and whose types it does not use.</summary>
    public static partial class NamespaceMarker { }
}
