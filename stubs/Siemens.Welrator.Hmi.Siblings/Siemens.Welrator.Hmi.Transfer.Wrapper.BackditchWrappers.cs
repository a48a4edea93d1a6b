// Stand-in: Siemens.Welrator.Hmi.Transfer.Wrapper.BackditchWrappers, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Transfer.Wrapper.BackditchWrappers
{
    /// <summary>Marks the namespace, which part 011 imports and whose types it does not use.</summary>
    public static partial class NamespaceMarker { }
}
