// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hwcn.Itf, only the members part 011 uses.
namespace Siemens.Welrator.Hwcn.Itf
{
    internal static partial class P011NamespaceMarker { }
}
