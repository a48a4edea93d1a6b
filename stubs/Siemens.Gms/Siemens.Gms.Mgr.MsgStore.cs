// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.MsgStore); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.MsgStore
{
    internal static class NamespaceMarker_MsgStore { }
}
