// Stand-in declarations for outside types that the engine part names (Siemens.Gms.IDp); members live in the hand-written files beside.
namespace Siemens.Gms.IDp
{
    internal static class NamespaceMarker_IDp { }
}
