// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.Mgr.Alert); members live in the hand-written files beside.
namespace Siemens.Pvss.Mgr.Alert
{
    public unsafe partial class InvSrvAlertCov : Siemens.Pvss.Mgr.Types.InvBase { }
}
