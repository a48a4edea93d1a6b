// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.Trace); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.Trace
{
    internal static class NamespaceMarker_Trace { }
}
