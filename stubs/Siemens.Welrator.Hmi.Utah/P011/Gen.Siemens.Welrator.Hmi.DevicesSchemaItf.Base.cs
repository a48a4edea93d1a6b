// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.DevicesSchemaItf.Base, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.DevicesSchemaItf.Base
{
    internal static partial class P011NamespaceMarker { }
}
