// Stand-in: the manager framework's request objects (Inv*) with their reply protocol, as the engine calls it.
using System;
using System.Collections.Generic;
using System.Threading;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr
{
    public partial interface ICascade
    {
        int replyWhenDone(bool doDecrement);
        string addWarning(int gmsErrorNr, params object[] arr);
    }
    public partial interface IException
    {
        string addException(Siemens.Pvss.Mgr.Trace.ePrio trace, Exception inner, ClientMessageImpl cmi);
        string addException(Siemens.Pvss.Mgr.Trace.ePrio trace, Exception inner, int gmsErrorNr, params object[] arr);
    }
    public partial interface IInvCascadeServer : ICascade, IException
    {
        int increment(bool verifyThread);
        int decrement(bool verifyThread);
        void replyOnAbort(Siemens.Pvss.Mgr.Types.PvssMgrException pmEx);
        Siemens.Pvss.Mgr.Types.PvssMgrException PmEx { get; set; }
        Siemens.Pvss.Mgr.TrcExt TrcExt { get; }
        Siemens.Pvss.Mgr.Types.ContextOperation ContOperation { get; }
        void notifyProgress(params object[] args);
    }
    /// <summary>A non-generic progress sink of a long request (a dropper reports its batches to it).</summary>
    public partial class Progress
    {
        public int m_Max;
        public int m_Count;
        public readonly System.Collections.Generic.List<string> m_Notified = new System.Collections.Generic.List<string>();
        public virtual void notifyProgress(IInvCascadeServer invSrv)
        {
            m_Notified.Add(m_Count + "/" + m_Max);
            invSrv.notifyProgress(m_Count, m_Max);
        }
    }
}

namespace Siemens.Pvss.Mgr.Types
{
    public partial interface IInv
    {
        string Name { get; }
        string ClientName { get; }
    }

    /// <summary>The operation context a request carries (language, workstation, user).</summary>
    public partial class ContextOperation
    {
        public int IndexLangText;
        public string m_Workstation;
        public ushort m_UserId;
        public string m_UserName;
    }

    /// <summary>
    /// Base of every request: counts the pending asynchronous steps (increment/decrement), and
    /// replies once when they are done (replyWhenDone) or aborted (replyOnAbort).
    /// </summary>
    public partial class InvBase : IInv, IInvCascadeServer
    {
        public string m_Name;
        public object m_Owner;
        public int m_Pending;
        public int m_Registered;
        public bool m_Replied;
        public bool m_OnHotlink;
        public PvssMgrException m_PmEx;
        public readonly List<string> m_Warnings = new List<string>();
        public readonly List<Exception> m_Exceptions = new List<Exception>();
        public readonly List<string> m_Progress = new List<string>();
        public readonly ManualResetEvent m_EventDone = new ManualResetEvent(false);
        public event Action<InvBase> Replied;

        public InvBase() { m_Name = GetType().Name; }
        public InvBase(string name, object owner) { m_Name = name; m_Owner = owner; }

        public virtual string Name { get { return m_Name; } }
        public ContextOperation ContOperation { get; set; } = new ContextOperation();
        public TrcExt TrcExt { get; set; }
        public string ClientName { get; set; } = "client";
        public PvssMgrException PmEx { get { return m_PmEx; } set { m_PmEx = value; } }

        public virtual void executeBusinessLogic() { }

        /// <summary>Runtime connections (subscriptions) of this request and the notifications they delivered.</summary>
        public readonly List<ulong> m_Handles = new List<ulong>();
        public readonly List<object> m_Notifications = new List<object>();
        public virtual void notify(object notification) { lock (m_Notifications) m_Notifications.Add(notification); }

        /// <summary>Registers one more pending step; returns the count.</summary>
        public virtual int increment(bool bRegister)
        {
            if (bRegister) Interlocked.Increment(ref m_Registered);
            return Interlocked.Increment(ref m_Pending);
        }
        public virtual int decrement(bool verifyThread) { return Interlocked.Decrement(ref m_Pending); }
        /// <summary>Ends one pending step; the request replies when none is left. Returns the count left.</summary>
        public virtual int replyWhenDone(bool onHotlink)
        {
            m_OnHotlink = onHotlink;
            int left = Interlocked.Decrement(ref m_Pending);
            if (left <= 0 && !m_Replied) reply();
            return left;
        }
        public virtual void replyOnAbort(PvssMgrException pmEx)
        {
            m_PmEx = pmEx;
            m_Pending = 0;
            reply();
        }
        void reply()
        {
            m_Replied = true;
            m_EventDone.Set();
            Replied?.Invoke(this);
        }
        /// <summary>Blocks until the request replied or the timeout passed.</summary>
        public bool waitDone(TimeSpan timeout) { return m_EventDone.WaitOne(timeout); }

        public virtual string addWarning(int gmsErrorNr, params object[] arr) { string t = "#" + gmsErrorNr + " " + string.Join(", ", arr); m_Warnings.Add(t); return t; }
        public virtual string addException(Siemens.Pvss.Mgr.Trace.ePrio trace, Exception inner, ClientMessageImpl cmi) { if (inner != null) m_Exceptions.Add(inner); string t = trace + ": " + cmi; m_Warnings.Add(t); return t; }
        public virtual string addException(Siemens.Pvss.Mgr.Trace.ePrio trace, Exception inner, int gmsErrorNr, params object[] arr) { if (inner != null) m_Exceptions.Add(inner); string t = trace + ": #" + gmsErrorNr + " " + string.Join(", ", arr); m_Warnings.Add(t); return t; }
        public virtual void notifyProgress(params object[] args) { m_Progress.Add(string.Join(" ", args)); }
        public virtual void stspCall(string format, params object[] args) { TrcWrp.Deb(format, args); }
        public virtual void stspDeb(string text) { TrcWrp.Deb("{0}", text); }
        public virtual void VisitOverride(VisitFmt vf, string title) { if (vf != null) vf.Append(title); }
        public override string ToString() { return m_Name; }
    }
}
