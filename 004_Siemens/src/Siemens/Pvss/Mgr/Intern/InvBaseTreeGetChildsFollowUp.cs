using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Siemens.Pvss.Mgr.Types;
using Siemens.Pvss.Mgr.Tree;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr.Intern
{
    internal class InvBaseTreeGetChildsFollowUp : InvBase, ICascade
    {
        public InvSrvTreeGetChilds m_InvSrv;
        public TreeNode m_Parent;
        public List<TreeNode> m_ListNoneFolder;
        public List<TreeNode> m_ListFolder;
        public List<TreeNode> m_ListConfig;
        public uint m_NumberOfHierarchies;

        public InvBaseTreeGetChildsFollowUp(InvSrvTreeGetChilds invSrvTreeGetChilds,
            TreeNode parent,
            List<TreeNode> listNoneFolder,
            List<TreeNode> listFolder,
            List<TreeNode> listConfig,
            uint numberOfHierarchies)
            : base(
            #region ownException

                "#FacadeAfterEngReady#"

            #endregion

            , null)
        {
            m_InvSrv = invSrvTreeGetChilds;
            m_Parent = parent;
            m_ListNoneFolder = listNoneFolder;
            m_ListFolder = listFolder;
            m_ListConfig = listConfig;
            m_NumberOfHierarchies = numberOfHierarchies;

            invSrvTreeGetChilds.increment(true);
        }

        /// <summary>
        /// Without a service this returns int.MinValue, as decrement does, while increment returns
        /// int.MaxValue. A caller testing the returned count can tell the missing-service case from
        /// a real value.
        /// </summary>
        public virtual int replyWhenDone([MarshalAs(UnmanagedType.U1)] bool doDecrement)
        {
            if (!ReferenceEquals(null, m_InvSrv))
            {
                return m_InvSrv.replyWhenDone(doDecrement);
            }
            return int.MinValue;
        }

        /// <summary>
        /// Without a service the abort is dropped silently, so no reply is sent for it from here.
        /// </summary>
        public virtual void replyOnAbort(PvssMgrException pmEx)
        {
            if (!ReferenceEquals(null, m_InvSrv))
            {
                m_InvSrv.replyOnAbort(pmEx);
            }

        }

        public virtual int increment([MarshalAs(UnmanagedType.U1)] bool verifyThread)
        {
            if (!ReferenceEquals(null, m_InvSrv))
            {
                return m_InvSrv.increment(verifyThread);
            }
            return int.MaxValue;
        }

        public virtual int decrement([MarshalAs(UnmanagedType.U1)] bool verifyThread)
        {
            if (!ReferenceEquals(null, m_InvSrv))
            {
                return m_InvSrv.decrement(verifyThread);
            }
            return int.MinValue;
        }

        /// <summary>
        /// Without a service, warnings and exceptions are not recorded, and null comes back instead
        /// of a text.
        /// </summary>
        public virtual string addWarning(int gmsErrorNr, params object[] arr)
        {
            if (!ReferenceEquals(null, m_InvSrv))
            {
                return m_InvSrv.addWarning(gmsErrorNr, arr);
            }
            return null;
        }

        public virtual string addException(Trace.ePrio trace, Exception inner, ClientMessageImpl cmi)
        {
            if (!ReferenceEquals(null, m_InvSrv))
            {
                return m_InvSrv.addException(trace, inner, cmi);
            }
            return null;
        }

        public virtual string addException(Trace.ePrio trace, Exception inner, int gmsErrorNr, params object[] arr)
        {
            if (!ReferenceEquals(null, m_InvSrv))
            {
                return m_InvSrv.addException(trace, inner, gmsErrorNr, arr);
            }
            return null;
        }

        /// <summary>
        /// This reads PmEx, which comes from the service. Without a service nothing is ever thrown.
        /// </summary>
        public virtual void throwOnException()
        {
            PvssMgrException pmEx = this.PmEx;
            if (!ReferenceEquals(null, pmEx))
            {
                throw pmEx;
            }
        }

        /// <summary>
        /// Only 0 is accepted, and it is ignored. Any other value throws, so this object never
        /// stores an Hlwa pointer.
        /// </summary>
        public virtual UInt64 HlwaPointer
        {
            set
            {
                if ((UInt64)0 != value)
                {
                    throw new NotImplementedException("SW should never try setting the Hlwa-pointer through InvBaseTreeGetChildsFollowUp!");
                }
            }
        }

        /// <summary>
        /// Reading this always throws, so callers must not query it on this type.
        /// </summary>
        public virtual bool HlwaDeleted
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new NotImplementedException("SW should never try verifying the Hlwa-Pointer through InvBaseTreeGetChildsFollowUp!");
            }
        }

        /// <summary>
        /// Both directions go to the service's exception. Without a service, reads give null and
        /// writes are discarded.
        /// </summary>
        public virtual PvssMgrException PmEx
        {
            get
            {
                if (!ReferenceEquals(null, m_InvSrv))
                {
                    return m_InvSrv.PmEx;
                }
                return null;
            }
            set
            {
                if (!ReferenceEquals(null, m_InvSrv))
                {
                    m_InvSrv.PmEx = value;
                }
            }
        }
    }
}
