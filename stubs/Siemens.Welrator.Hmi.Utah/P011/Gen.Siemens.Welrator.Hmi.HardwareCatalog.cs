// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.HardwareCatalog, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.HardwareCatalog
{
    internal static partial class P011NamespaceMarker { }
}
