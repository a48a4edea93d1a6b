// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.Mgr.Dpt); members live in the hand-written files beside.
namespace Siemens.Pvss.Mgr.Dpt
{
    internal static class NamespaceMarker_Dpt { }
    public unsafe partial class InvSrvDpTypeWrite : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvDpTypeReadOrCreate : Siemens.Pvss.Mgr.Types.InvBase { }
}
