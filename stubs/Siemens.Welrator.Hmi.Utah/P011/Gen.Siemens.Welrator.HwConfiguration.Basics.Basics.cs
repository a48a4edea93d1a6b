// Stand-in (generated from the callers in part 011): Siemens.Welrator.HwConfiguration.Basics.Basics, only the members part 011 uses.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    internal static partial class P011NamespaceMarker { }
}
