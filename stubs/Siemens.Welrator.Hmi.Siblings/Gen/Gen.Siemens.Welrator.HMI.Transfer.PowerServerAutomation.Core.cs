// Stand-in (generated from the callers in part 011): Siemens.Welrator.HMI.Transfer.PowerServerAutomation.Core, only the members part 011 uses.
namespace Siemens.Welrator.HMI.Transfer.PowerServerAutomation.Core
{
    internal static partial class P011NamespaceMarker { }
}
