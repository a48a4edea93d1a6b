// Stand-in (generated from the callers in part 011): Siemens.Automation.FrameApplication.ViewManager, only the members part 011 uses.
namespace Siemens.Automation.FrameApplication.ViewManager
{
    internal static partial class P011NamespaceMarker { }
}
