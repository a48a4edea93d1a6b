// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hwcn, only the members part 011 uses.
namespace Siemens.Welrator.Hwcn
{
    internal static partial class P011NamespaceMarker { }
}
