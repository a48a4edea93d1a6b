// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.Mgr.Dp); members live in the hand-written files beside.
namespace Siemens.Pvss.Mgr.Dp
{
    public unsafe partial class InvSrvDp2CopyDp : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvDp2Cov : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvDp2ReadAttributes : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvDp2ReadProperties1 : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvDp2ReadRuntimeProperties : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvDp2ResolveGlobalDps : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvDp2WriteAttributes : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvDp2WriteProperties : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvDpCov : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvDpCovQuery : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvDpImport : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvDpManip : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvDpReadCnsUpwards : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvDpReadPeriod : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvDpReadTag : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvDpReadTagCnsUpwards : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvDpResolve : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSubDp2CovRemove : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSubDpCovRemove : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvNotDpCovQueryValues : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class CnsUpwardsRpl { }
}
