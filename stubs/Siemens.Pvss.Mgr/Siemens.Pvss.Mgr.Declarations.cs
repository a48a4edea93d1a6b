// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.Mgr); members live in the hand-written files beside.
namespace Siemens.Pvss.Mgr
{
    public unsafe partial class CmdLineArgs { }
    public unsafe partial class DispStat { }
    public unsafe partial class InvTimerBase { }
    public unsafe partial interface IPvssMgrEngine { }
    public unsafe partial interface ICascade { }
    public unsafe partial interface IInvCascadeServer { }
    public unsafe partial class ResolveFilter { }
    public unsafe partial interface IException { }
    public unsafe partial class InvNotDpManipCreate : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvNotDpManipDelete : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial interface IDpReply { }
    public unsafe partial interface IDp2Reply { }
    public unsafe partial interface ICnsReply { }
    public unsafe partial interface IAlertReply { }
    public unsafe partial interface IDpManipNotify { }
    public unsafe partial interface IDp2CovNotify { }
    public unsafe partial interface IDpCovNotify { }
    public unsafe partial interface IDpCovQueryNotify { }
    public unsafe partial interface ICnsNotify { }
    public unsafe partial interface IAlertNotify { }
    public unsafe partial class ContextIDpService { }
    public unsafe partial class ContextIDp2Service { }
    public unsafe partial class ContextICnsService { }
    public unsafe partial class ContextIAlertService { }
    public unsafe partial class ContextIDpManipSubscribe : ContextSubscribeBase { }
    public unsafe partial class ContextIDp2CovSubscribe : ContextSubscribeBase { }
    public unsafe partial class ContextIDpCovSubscribe : ContextSubscribeBase { }
    public unsafe partial class ContextIDpCovQuerySubscribe : ContextSubscribeBase { }
    public unsafe partial class ContextICnsSubscribe : ContextSubscribeBase { }
    public unsafe partial class ContextIAlertSubscribe : ContextSubscribeBase { }
    public unsafe partial class SystemLookup { }
    public unsafe partial class HelperFormat { }
    public unsafe partial class DirtyRemover { }
    public unsafe partial class TrcStatic { }
    public unsafe partial class Trc_ { }
    public unsafe partial class TrcExt { }
}
