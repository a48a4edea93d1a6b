// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.DpType); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.DpType
{
    internal static class NamespaceMarker_DpType { }
}
