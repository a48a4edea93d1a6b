// Stand-in: Siemens.Automation.Features, only the members part 011 uses.
namespace Siemens.Automation.Features
{
    /// <summary>Marks the namespace, which part 011 imports and whose types it does not use.</summary>
    public static partial class NamespaceMarker { }
}
