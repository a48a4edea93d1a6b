// Stand-in (generated from the callers in part 011): Siemens.Automation.Frame, only the members part 011 uses.
namespace Siemens.Automation.Frame
{
    internal static partial class P011NamespaceMarker { }
}
