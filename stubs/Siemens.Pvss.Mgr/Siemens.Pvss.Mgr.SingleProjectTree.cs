// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.Mgr.SingleProjectTree); members live in the hand-written files beside.
namespace Siemens.Pvss.Mgr.SingleProjectTree
{
    internal static class NamespaceMarker_SingleProjectTree { }
}
