// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Transfer.XmlWrapper, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Transfer.XmlWrapper
{
    internal static partial class P011NamespaceMarker { }
}
