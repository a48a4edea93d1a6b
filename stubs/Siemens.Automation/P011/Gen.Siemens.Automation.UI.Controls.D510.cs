// Stand-in (generated from the callers in part 011): Siemens.Automation.UI.Controls.D510, only the members part 011 uses.
namespace Siemens.Automation.UI.Controls.D510
{
    internal static partial class P011NamespaceMarker { }
}
