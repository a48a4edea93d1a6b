// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Transfer.TransferProxies, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Transfer.TransferProxies
{
    internal static partial class P011NamespaceMarker { }
}
