// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.DpConn); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.DpConn
{
    internal static class NamespaceMarker_DpConn { }
}
