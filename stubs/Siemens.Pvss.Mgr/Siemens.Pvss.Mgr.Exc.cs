// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.Mgr.Exc); members live in the hand-written files beside.
namespace Siemens.Pvss.Mgr.Exc
{
    internal static class NamespaceMarker_Exc { }
}
