// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.Security); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.Security
{
    internal static class NamespaceMarker_Security { }
}
