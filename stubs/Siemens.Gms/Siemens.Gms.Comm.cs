// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Comm); members live in the hand-written files beside.
namespace Siemens.Gms.Comm
{
    internal static class NamespaceMarker_Comm { }
}
