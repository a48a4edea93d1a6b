// Stand-in: Siemens.Welrator.HwConfiguration.Basics, only the members part 011 uses.
namespace Siemens.Welrator.HwConfiguration.Basics
{
    /// <summary>Marks the namespace, which part 011 imports and whose types it does not use.</summary>
    public static partial class NamespaceMarker { }
}
