// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.Def); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.Def
{
    internal static class NamespaceMarker_Def { }
}
