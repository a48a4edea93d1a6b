// Stand-in: the manager framework's reply objects (InvRpl*): each carries the answer for its request and, when the
// facade delivers it, stores the answer on the request and replies to it.
using System;
using System.Collections.Generic;
using Siemens.Pvss.Mgr.Types;

namespace Siemens.Pvss.Mgr
{
    public partial class InvRplBase : InvBase
    {
        public InvBase m_Request;
        public object m_Value;
        public InvRplBase(InvBase request, object value, PvssMgrException pmEx) : base("#Reply#", request) { m_Request = request; m_Value = value; m_PmEx = pmEx; }
        /// <summary>Stores the answer on the request and replies to it.</summary>
        public void deliver()
        {
            m_Request.m_Result = m_Value;
            if (m_PmEx != null) m_Request.replyOnAbort(m_PmEx); else m_Request.replyWhenDone(false);
        }
    }
    public partial class InvRplAuthGetUserId : InvRplBase { public InvRplAuthGetUserId(InvBase request, ushort userId, PvssMgrException pmEx) : base(request, userId, pmEx) { } }
    public partial class InvRplAuthIsUserEnabled : InvRplBase { public InvRplAuthIsUserEnabled(InvBase request, bool enabled, PvssMgrException pmEx) : base(request, enabled, pmEx) { } }
    public partial class InvRplAuthCheckContext : InvRplBase { public InvRplAuthCheckContext(InvBase request, bool valid, PvssMgrException pmEx) : base(request, valid, pmEx) { } }

    /// <summary>The web sessions the facade knows (logged on).</summary>
    public partial class SessionManager
    {
        public readonly Dictionary<Guid, object> m_Sessions = new Dictionary<Guid, object>();
        public object TryGetSession(Guid id) { lock (m_Sessions) return m_Sessions.TryGetValue(id, out object s) ? s : null; }
    }
}

namespace Siemens.Pvss.Mgr.Types
{
    public partial class InvBase
    {
        /// <summary>The answer a reply object stored on this request.</summary>
        public object m_Result;
    }
    public partial class ContextOperation
    {
        public Guid SessionId;
        public string m_Signature;
        /// <summary>A context is signed when its signature is the session id's text (the facade signs the contexts it issues).</summary>
        public bool verifySignature() { return m_Signature != null && m_Signature == SessionId.ToString("N"); }
    }
}
