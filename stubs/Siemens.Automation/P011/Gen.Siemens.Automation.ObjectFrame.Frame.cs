// Stand-in (generated from the callers in part 011): Siemens.Automation.ObjectFrame.Frame, only the members part 011 uses.
namespace Siemens.Automation.ObjectFrame.Frame
{
    internal static partial class P011NamespaceMarker { }
}
