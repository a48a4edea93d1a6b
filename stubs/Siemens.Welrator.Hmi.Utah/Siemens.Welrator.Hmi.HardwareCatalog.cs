// Stand-in: Siemens.Welrator.Hmi.HardwareCatalog, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.HardwareCatalog
{
    /// <summary>Marks the namespace, which part 011 imports and whose types it does not use.</summary>
    public static partial class NamespaceMarker { }
}
