// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.Alt); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.Alt
{
    internal static class NamespaceMarker_Alt { }
}
