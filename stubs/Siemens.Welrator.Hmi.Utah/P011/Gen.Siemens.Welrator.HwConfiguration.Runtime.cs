// Stand-in (generated from the callers in part 011): Siemens.Welrator.HwConfiguration.Runtime, only the members part 011 uses.
namespace Siemens.Welrator.HwConfiguration.Runtime
{
    internal static partial class P011NamespaceMarker { }
}
