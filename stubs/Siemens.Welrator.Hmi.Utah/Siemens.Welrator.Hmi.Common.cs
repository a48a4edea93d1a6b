// Stand-in: Siemens.Welrator.Hmi.Common, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Common
{
    /// <summary>Marks the namespace, which part 011 imports and whose types it does not use.</summary>
    public static partial class NamespaceMarker { }
}
