// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.Mgr.Trace); members live in the hand-written files beside.
namespace Siemens.Pvss.Mgr.Trace
{
    internal static class NamespaceMarker_Trace { }
}
