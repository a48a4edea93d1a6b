// Stand-in: Siemens.Welrator.HMI.Transfer.PowerServerAutomation.Core, only the members part 011 uses.
namespace Siemens.Welrator.HMI.Transfer.PowerServerAutomation.Core
{
    /// <summary>Marks the namespace, which part 011 imports and whose types it does not use.</summary>
    public static partial class NamespaceMarker { }
}
