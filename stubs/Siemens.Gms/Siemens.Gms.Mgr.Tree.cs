// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.Tree); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.Tree
{
    internal static class NamespaceMarker_Tree { }
}
