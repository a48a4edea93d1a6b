// Stand-in (generated from the callers in part 011): Siemens.Automation.UI.Theming, only the members part 011 uses.
namespace Siemens.Automation.UI.Theming
{
    internal static partial class P011NamespaceMarker { }
}
