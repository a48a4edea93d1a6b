// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr
{
    internal static class NamespaceMarker_Mgr { }
    public unsafe partial class ScopeFilter { }
}
