// Stand-in (generated from the callers in part 011): Siemens.Automation.ObjectFrame.Storage, only the members part 011 uses.
namespace Siemens.Automation.ObjectFrame.Storage
{
    internal static partial class P011NamespaceMarker { }
}
