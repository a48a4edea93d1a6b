// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Es2rt.Broker.Scan, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Es2rt.Broker.Scan
{
    internal static partial class P011NamespaceMarker { }
}
