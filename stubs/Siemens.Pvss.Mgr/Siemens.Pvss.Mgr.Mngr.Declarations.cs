// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.Mgr.Mngr); members live in the hand-written files beside.
namespace Siemens.Pvss.Mgr.Mngr
{
    public unsafe partial class ManagerInfo { }
    public unsafe partial class InvSrvMngrInitDesktop : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvMngrInitWeb : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvMngrTerminateWeb : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvMngrTerminateDesktop : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvMngrTriggerInternals : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvBaseReinitWeb : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvBaseSetEtmTraceLevel : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvBaseSetRunningEvent : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvBaseFacadeInject : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class LanguageDef { }
}
