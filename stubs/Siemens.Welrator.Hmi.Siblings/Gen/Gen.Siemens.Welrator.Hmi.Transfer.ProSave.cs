// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Transfer.ProSave, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Transfer.ProSave
{
    internal static partial class P011NamespaceMarker { }
}
