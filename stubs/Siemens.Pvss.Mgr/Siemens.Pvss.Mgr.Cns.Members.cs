// Stand-in members (loosely typed) of outside types that the engine part calls.
namespace Siemens.Pvss.Mgr.Cns
{
    public partial class InvSrvCnsResolveViews
    {
        public dynamic m_CnsViewsResolved;
        public dynamic m_System;
    }
    public partial class InvSrvCnsPersist
    {
        public dynamic m_CnsTreeNode;
        public dynamic m_CnsViewType;
    }
    public partial class InvSrvCnsResolveNodes
    {
        public dynamic m_DpIdentifier;
        public dynamic m_DpIdentifiers;
        public dynamic m_Filter;
        public dynamic m_Kind;
        public dynamic m_Nodes;
        public dynamic m_NodesArr;
        public dynamic m_Path;
        public dynamic m_RegexAlias;
        public dynamic prepareAliasRegex(params object[] a) { return null; }
    }
    public partial class InvSrvCnsObserve
    {
        public dynamic ContCall;
        public dynamic m_ArrFilterAfterSystem;
        public dynamic m_ArrFilterFull;
    }
    public partial class InvSubCnsSetFilter
    {
        public dynamic Subscription;
        public dynamic m_ArrFilterAfterSystem;
        public dynamic m_ArrFilterFull;
    }
    public partial class InvNotCnsSetFilter
    {
        public object[] m_CtorArgs;
        public InvNotCnsSetFilter(params object[] a) { m_CtorArgs = a; }
    }
    public partial class InvSrvCnsResolveRelations
    {
        public dynamic m_Ancestor;
        public dynamic m_ArrCnsRelationGroups;
        public dynamic m_DictViewsToExclude;
        public dynamic m_ViewsToExclude;
    }
    public partial class CnsRelationGroups
    {
        public object[] m_CtorArgs;
        public CnsRelationGroups(params object[] a) { m_CtorArgs = a; }
    }
}
