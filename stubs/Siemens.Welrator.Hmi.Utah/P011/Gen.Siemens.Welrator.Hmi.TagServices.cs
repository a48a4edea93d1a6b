// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.TagServices, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.TagServices
{
    internal static partial class P011NamespaceMarker { }
}
