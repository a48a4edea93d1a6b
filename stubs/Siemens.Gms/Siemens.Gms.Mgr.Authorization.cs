// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.Authorization); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.Authorization
{
    internal static class NamespaceMarker_Authorization { }
}
