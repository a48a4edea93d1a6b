// Stand-in (generated from the callers in part 011): Siemens.Automation.Basics.PersistentStorage, only the members part 011 uses.
namespace Siemens.Automation.Basics.PersistentStorage
{
    internal static partial class P011NamespaceMarker { }
}
