// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Device.TransferStore, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Device.TransferStore
{
    internal static partial class P011NamespaceMarker { }
}
