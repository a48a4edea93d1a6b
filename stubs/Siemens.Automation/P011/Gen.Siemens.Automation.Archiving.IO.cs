// Stand-in (generated from the callers in part 011): Siemens.Automation.Archiving.IO, only the members part 011 uses.
namespace Siemens.Automation.Archiving.IO
{
    internal static partial class P011NamespaceMarker { }
}
