// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.DevicesItf.Impl, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.DevicesItf.Impl
{
    internal static partial class P011NamespaceMarker { }
}
