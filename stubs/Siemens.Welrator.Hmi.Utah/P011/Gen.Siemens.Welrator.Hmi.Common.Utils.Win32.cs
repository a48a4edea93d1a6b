// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Common.Utils.Win32, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Common.Utils.Win32
{
    internal static partial class P011NamespaceMarker { }
}
