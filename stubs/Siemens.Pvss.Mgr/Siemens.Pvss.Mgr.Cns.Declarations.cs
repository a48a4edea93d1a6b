// Stand-in declarations for outside types that the engine part names (Siemens.Pvss.Mgr.Cns); members live in the hand-written files beside.
namespace Siemens.Pvss.Mgr.Cns
{
    public unsafe partial class InvSrvCnsObserve : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvCnsPersist : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvCnsResolveNodes : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvCnsResolveRelations : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSrvCnsResolveViews : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvSubCnsSetFilter : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvNotCnsObserve : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class InvNotCnsSetFilter : Siemens.Pvss.Mgr.Types.InvBase { }
    public unsafe partial class CnsRelationGroups { }
}
