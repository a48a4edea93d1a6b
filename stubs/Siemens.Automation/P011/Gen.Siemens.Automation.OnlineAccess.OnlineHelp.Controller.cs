// Stand-in (generated from the callers in part 011): Siemens.Automation.OnlineAccess.OnlineHelp.Controller, only the members part 011 uses.
namespace Siemens.Automation.OnlineAccess.OnlineHelp.Controller
{
    internal static partial class P011NamespaceMarker { }
}
