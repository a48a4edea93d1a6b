// Stand-in (generated from the callers in part 011): Siemens.Automation.Utilities.ScriptCI, only the members part 011 uses.
namespace Siemens.Automation.Utilities.ScriptCI
{
    internal static partial class P011NamespaceMarker { }
}
