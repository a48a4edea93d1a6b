/*
 * Follows up one entry of an upward CNS read. It remembers the slot index in the service's reply
 * array, the service's max age, and a native node vector. done() stores the reply, frees the
 * vector and asks the service to reply if all work is finished.
 */
using Siemens.Pvss.Mgr.Types;
using Siemens.Pvss.Mgr.Cns;
using Siemens.Pvss.Mgr.Dp;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr.Intern
{
    internal class InvBaseReadCnsUpwardsFollowUp : InvBase
    {
        internal int m_Indx;
        internal InvSrvDpReadCnsUpwards m_InvSrv;
        internal int m_MaxAge;
        unsafe internal std.CnsNodeVector* m_pCNSNodeVector;
        internal CnsTreeNode m_CnsTreeNode;
        internal DpReadBag m_Bag;

        unsafe public InvBaseReadCnsUpwardsFollowUp(InvSrvDpReadCnsUpwards invSrv, int indx, std.CnsNodeVector* pCNSNodeVector)
            : base("#FacadeAfterEngReady#", null)
        {
            m_Indx = indx;
            m_InvSrv = invSrv;
            m_MaxAge = invSrv.m_MaxAge;
            m_pCNSNodeVector = pCNSNodeVector;
            m_CnsTreeNode = null;
            m_Bag = null;

            invSrv.increment(true);
        }

        /// <summary>
        /// The order matters here. The tree node is attached to the reply first, and only then is
        /// the reply stored in slot m_Indx. The native vector is destroyed and its memory released
        /// with its struct size before replyWhenDone, so the service may complete only after this
        /// entry's resources are gone. A null vector skips the release.
        /// </summary>
        unsafe internal void done(CnsUpwardsRpl cur)
        {
            cur.m_CnsTreeNode = m_CnsTreeNode;
            InvSrvDpReadCnsUpwards outer = m_InvSrv;
            outer.m_ArrRpl[m_Indx] = cur;

            std.CnsNodeVector* pV = m_pCNSNodeVector;
            if (null != pV)
            {
                NativeHalf.DestroyCnsNodeVector(pV);
                NativeHalf.delete(pV, (ulong)(sizeof(std.CnsNodeVector)));
            }

            outer.replyWhenDone(true);
        }
    }
}
