// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.Sem); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.Sem
{
    internal static class NamespaceMarker_Sem { }
}
