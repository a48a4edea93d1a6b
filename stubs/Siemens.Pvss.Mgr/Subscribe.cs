// Stand-in: the manager framework's subscription contexts and the generic subscribe/unsubscribe reply helper.
using System.Collections.Generic;
using Siemens.Pvss.Mgr.Types;

namespace Siemens.Pvss.Mgr
{
    /// <summary>Holds the live subscriptions of one kind; the dispatcher cleans them up at its end.</summary>
    public partial class ContextSubscribeBase
    {
        public readonly List<InvBase> m_Subscriptions = new List<InvBase>();
        public virtual int dispatcherLastMinuteCleanup() { lock (m_Subscriptions) { int n = m_Subscriptions.Count; m_Subscriptions.Clear(); return n; } }
    }
    public partial class ContextIDpManipSubscribe { public static readonly ContextIDpManipSubscribe s_Singleton = new ContextIDpManipSubscribe(); }
    public partial class ContextIDp2CovSubscribe { public static readonly ContextIDp2CovSubscribe s_Singleton = new ContextIDp2CovSubscribe(); }
    public partial class ContextIDpCovSubscribe { public static readonly ContextIDpCovSubscribe s_Singleton = new ContextIDpCovSubscribe(); }
    public partial class ContextIDpCovQuerySubscribe { public static readonly ContextIDpCovQuerySubscribe s_Singleton = new ContextIDpCovQuerySubscribe(); }
    public partial class ContextICnsSubscribe { public static readonly ContextICnsSubscribe s_Singleton = new ContextICnsSubscribe(); }
    public partial class ContextIAlertSubscribe { public static readonly ContextIAlertSubscribe s_Singleton = new ContextIAlertSubscribe(); }

    /// <summary>Registers a subscription request with its context (or drops it) and replies to it.</summary>
    public static partial class InvNotifySubscribe<TReply, TService, TNotify, TSubscribe> where TSubscribe : ContextSubscribeBase
    {
        public static TSubscribe Context(InvBase inv) { return (TSubscribe)typeof(TSubscribe).GetField("s_Singleton").GetValue(null); }
        public static void onSubscribe(InvBase invSrv, object contCall, PvssMgrException pmEx)
        {
            if (pmEx != null) { invSrv.replyOnAbort(pmEx); return; }
            var ctx = Context(invSrv);
            lock (ctx.m_Subscriptions) ctx.m_Subscriptions.Add(invSrv);
            invSrv.replyWhenDone(false);
        }
        public static void onUnsubscribe(InvBase invSrv, PvssMgrException pmEx) { onUnsubscribe(invSrv, null, pmEx); }
        public static void onUnsubscribe(InvBase invSrv, object contCall, PvssMgrException pmEx)
        {
            var ctx = Context(invSrv);
            lock (ctx.m_Subscriptions) ctx.m_Subscriptions.Remove(invSrv);
            if (pmEx != null) invSrv.replyOnAbort(pmEx); else invSrv.replyWhenDone(false);
        }
    }
}
