// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Transfer.Wrapper.BackditchWrappers, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Transfer.Wrapper.BackditchWrappers
{
    internal static partial class P011NamespaceMarker { }
}
