// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Transfer.OnlineModel, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Transfer.OnlineModel
{
    internal static partial class P011NamespaceMarker { }
}
