// Stand-in (generated from the callers in part 011): Siemens.Automation.UI.Controls.Browsing, only the members part 011 uses.
namespace Siemens.Automation.UI.Controls.Browsing
{
    internal static partial class P011NamespaceMarker { }
}
