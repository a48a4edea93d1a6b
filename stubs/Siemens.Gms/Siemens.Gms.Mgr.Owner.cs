// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.Owner); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.Owner
{
    internal static class NamespaceMarker_Owner { }
}
