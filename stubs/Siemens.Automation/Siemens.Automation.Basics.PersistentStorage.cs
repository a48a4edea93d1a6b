// Stand-in: Siemens.Automation.Basics.PersistentStorage, only the members part 011 uses.
namespace Siemens.Automation.Basics.PersistentStorage
{
    /// <summary>Marks the namespace, which part 011 imports and whose types it does not use.</summary>
    public static partial class NamespaceMarker { }
}
