/*
 * Follows up one entry of an upward tag CNS read. It keeps the reply slot index, the owning
 * service and the native node vector for later use.
 */
using Siemens.Pvss.Mgr.Types;
using Siemens.Pvss.Mgr.Cns;
using Siemens.Pvss.Mgr.Dp;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr.Intern
{
    internal class InvBaseReadTagCnsUpwardsFollowUp : InvBase
    {
        internal int m_Indx;
        unsafe internal InvSrvDpReadTagCnsUpwards m_InvSrv;
        unsafe internal std.CnsNodeVector* m_pCNSNodeVector;

        unsafe public InvBaseReadTagCnsUpwardsFollowUp(InvSrvDpReadTagCnsUpwards invSrv, int indx, std.CnsNodeVector* pCNSNodeVector)
            : base("#FacadeAfterEngReady#", null)
        {
            m_Indx = indx;
            m_InvSrv = invSrv;
            m_pCNSNodeVector = pCNSNodeVector;
            
            // The constructor registers this follow-up with the service's counter at creation,
            // with thread verification on.
            invSrv.increment(true);    // ctor
        }
    }
}
