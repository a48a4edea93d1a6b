// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Dp); members live in the hand-written files beside.
namespace Siemens.Gms.Dp
{
    internal static class NamespaceMarker_Dp { }
}
