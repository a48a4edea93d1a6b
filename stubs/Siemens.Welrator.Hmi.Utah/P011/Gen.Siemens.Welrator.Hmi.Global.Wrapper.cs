// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Global.Wrapper, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Global.Wrapper
{
    internal static partial class P011NamespaceMarker { }
}
