// Stand-in (generated from the callers in part 011): Siemens.Welrator.HMI.Transfer.PowerServerAutomation.Old, only the members part 011 uses.
namespace Siemens.Welrator.HMI.Transfer.PowerServerAutomation.Old
{
    internal static partial class P011NamespaceMarker { }
}
