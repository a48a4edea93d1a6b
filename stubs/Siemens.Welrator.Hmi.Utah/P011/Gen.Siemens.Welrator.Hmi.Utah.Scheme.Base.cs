// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Utah.Scheme.Base, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Utah.Scheme.Base
{
    internal static partial class P011NamespaceMarker { }
}
