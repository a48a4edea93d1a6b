// Stand-in: Siemens.Automation.Release, only the members part 011 uses.
namespace Siemens.Automation.Release
{
    /// <summary>Marks the namespace, which part 011 imports and whose types it does not use.</summary>
    public static partial class NamespaceMarker { }
}
