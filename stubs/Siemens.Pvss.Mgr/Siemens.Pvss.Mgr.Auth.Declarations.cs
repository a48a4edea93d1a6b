// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.Mgr.Auth); members live in the hand-written files beside.
namespace Siemens.Pvss.Mgr.Auth
{
    public unsafe partial class InvSrvAuthCheckContext : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvAuthGetUserId : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvAuthIsUserEnabled : Siemens.Pvss.Mgr.Types.InvBase { }
}
