// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.Cns); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.Cns
{
    internal static class NamespaceMarker_Cns { }
}
