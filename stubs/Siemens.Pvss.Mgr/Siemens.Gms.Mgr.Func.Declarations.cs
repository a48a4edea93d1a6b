// Stand-in declarations for outside types that the engine part names (Siemens.Gms.Mgr.Func); members live in the hand-written files beside.
namespace Siemens.Gms.Mgr.Func
{
    public unsafe partial class InvSrvFuncDelete : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvFuncGetProperties : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvFuncRead : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvFuncWrite : Siemens.Pvss.Mgr.Types.InvBase { }
}
