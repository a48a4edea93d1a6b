// Stand-in declarations for outside types that the engine part names (Siemens.Gms.FilterResolution); members live in the hand-written files beside.
namespace Siemens.Gms.FilterResolution
{
    internal static class NamespaceMarker_FilterResolution { }
}
