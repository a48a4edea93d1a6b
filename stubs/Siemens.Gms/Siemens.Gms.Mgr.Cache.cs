// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.Cache); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.Cache
{
    internal static class NamespaceMarker_GCache { }
}
