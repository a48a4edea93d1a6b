// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.Types); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.Types
{
    internal static class NamespaceMarker_Types { }
}
