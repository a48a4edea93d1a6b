// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.Mgr.Types); members live in the hand-written files beside.
namespace Siemens.Pvss.Mgr.Types
{
    public unsafe partial interface IInv { }
    public unsafe partial class InvBase { }
    public unsafe partial class InvTraceTrace : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvTraceMark : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvCacheCompleteMaster : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class ContextOperation { }
    public unsafe partial interface IDropper { }
    public unsafe partial class PvssMgrException : System.Exception { }
}
