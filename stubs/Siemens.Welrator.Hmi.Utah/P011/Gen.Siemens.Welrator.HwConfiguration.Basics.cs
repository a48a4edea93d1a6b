// Stand-in (generated from the callers in part 011): Siemens.Welrator.HwConfiguration.Basics, only the members part 011 uses.
namespace Siemens.Welrator.HwConfiguration.Basics
{
    internal static partial class P011NamespaceMarker { }
}
