/*
 * Starts a multi-system alias lookup for CNS nodes. The caller's list collects the found node
 * arrays, and m_SystemsDone records the system ids already handled.
 */
using System.Collections.Generic;

using Siemens.Pvss.Mgr.Types;
using Siemens.Pvss.Mgr.Cns;
using Siemens.Pvss.Mgr.Dp;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr.Intern
{
    internal partial class InvBaseCnsGetNodesAliasMultiSystem : InvBase
    {
        public InvSrvCnsResolveNodes m_InvSrv;
        public List<DpIdentifier> m_SystemsDone;
        public List<CnsTreeNode[]> m_List;
        public string m_Alias;

        public InvBaseCnsGetNodesAliasMultiSystem(InvSrvCnsResolveNodes invSrv, List<CnsTreeNode[]> list, string alias)
            : base("#FacadeAfterEngReady#", null)
        {
            m_InvSrv = invSrv;
            m_SystemsDone = null;
            m_List = list;
            m_Alias = alias;

            m_SystemsDone = new List<DpIdentifier>();

            // The service's increment runs before nextSystem, so this object is counted as
            // outstanding before its first step begins.
            invSrv.increment(true);

            nextSystem();
        }
    }
}
