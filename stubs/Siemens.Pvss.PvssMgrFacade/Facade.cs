// Stand-in: the facade that hands requests (Inv*) to the engine: queues them, and the dispatcher thread executes them.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Pvss.Mgr.Types;

namespace Siemens.Pvss.Mgr
{
    public partial class Facade
    {
        public static readonly Facade Singleton = new Facade();
        readonly Queue<InvBase> m_Queue = new Queue<InvBase>();
        public readonly List<InvBase> m_Notified = new List<InvBase>();
        public bool m_Stopped;
        public readonly HashSet<Guid> m_UncountedSessions = new HashSet<Guid>();

        /// <summary>The engine the requests go to; the manager host sets it.</summary>
        public IPvssMgrEngine m_Engine;

        public void enqueue(InvBase inv) { lock (m_Queue) m_Queue.Enqueue(inv); }

        /// <summary>Queues a request for its interface; the dispatcher thread hands it to the engine.</summary>
        public void enqueue(eInvInterface e1, InvBase inv) { enqueue(new InvRoute(m_Engine, e1, inv)); }

        sealed class InvRoute : InvBase
        {
            readonly IPvssMgrEngine m_Eng; readonly eInvInterface m_E1; readonly InvBase m_Inv;
            public InvRoute(IPvssMgrEngine eng, eInvInterface e1, InvBase inv) : base("#Route#" + e1, inv) { m_Eng = eng; m_E1 = e1; m_Inv = inv; }
            public override void executeBusinessLogic()
            {
                try { m_Eng.pmeBl(m_E1, m_Inv); }
                catch (PvssMgrException e) { m_Inv.replyOnAbort(e); }
                catch (Exception e) when (!(e is System.Threading.ThreadAbortException)) { TrcWrp.Exc(e, m_Inv, "{0}", e.StackTrace); m_Inv.replyOnAbort(PvssMgrException.Create(e, e.Message)); }
            }
        }
        /// <summary>Queues a notification; it reaches the subscription it was made for.</summary>
        public void enqueueNotify(InvBase inv) { lock (m_Notified) m_Notified.Add(inv); (inv.m_Owner as InvBase)?.notify(inv); }
        /// <summary>
        /// Runs a datapoint query (see DpStore.Query) against the runtime; the request waits for its answer (one more
        /// pending step), which is handed back later, on the dispatcher thread, by routing the request to the engine
        /// again with the selected elements and their values. Returns whether the runtime accepted the query.
        /// </summary>
        public bool doIDpReadQuery(InvBase inv, string query)
        {
            string[] elements = DpStore.Query(query);
            if (elements == null) return false;
            inv.increment(false);
            string[] values = elements.Select(n => Convert.ToString(DpStore.Get(n), System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            Siemens.Pvss.Types.DpIdentifier[] ids = elements.Select(n => new Siemens.Pvss.Types.DpIdentifier(n)).ToArray();
            enqueue(new InvContinue(inv, () => { ((dynamic)inv).m_Strings = values; ((dynamic)inv).m_DpIdentifiers = ids; m_Engine.pmeBl(eInvInterface.IMngrTriggerInternals, inv); }));
            return true;
        }

        sealed class InvContinue : InvBase
        {
            readonly Action m_Action;
            public InvContinue(InvBase inv, Action action) : base("#Continue#", inv) { m_Action = action; }
            public override void executeBusinessLogic() { m_Action(); }
        }

        /// <summary>Delivers a reply to its request.</summary>
        public void enqueueReply1(InvRplBase rpl) { rpl.deliver(); }
        /// <summary>Whether requests come through the signed communication stack (web sessions) rather than the desktop.</summary>
        public bool IncludeCcomStackServer;
        public readonly SessionManager SessionManager = new SessionManager();

        /// <summary>How many requests each slice executed (slices that executed none are left out).</summary>
        public readonly List<int> m_Slices = new List<int>();

        /// <summary>Executes the queued requests for at most maxMs, each only while moreAllowed agrees; returns how many ran.</summary>
        public int dispatchQueues(double maxMs, Func<bool> moreAllowed)
        {
            DateTime end = DateTime.Now.AddMilliseconds(maxMs);
            int n = 0;
            while (DateTime.Now < end)
            {
                InvBase inv;
                lock (m_Queue) { if (m_Stopped || m_Queue.Count == 0) break; }
                if (!moreAllowed()) break;
                lock (m_Queue) inv = m_Queue.Dequeue();
                try { inv.executeBusinessLogic(); }
                catch (PvssMgrException e) { inv.replyOnAbort(e); }
                catch (Exception e) { inv.replyOnAbort(PvssMgrException.Create(e, e.Message)); }
                n++;
            }
            if (n > 0) lock (m_Slices) m_Slices.Add(n);
            return n;
        }

        /// <summary>Dumps the facade's sessions (counted or not), its queued requests and the live subscriptions of each kind.</summary>
        public void dumpSessionConnectionSubscription(System.IO.TextWriter tw)
        {
            lock (SessionManager.m_Sessions)
            {
                tw.WriteLine("Sessions: {0}", SessionManager.m_Sessions.Count);
                foreach (Guid g in SessionManager.m_Sessions.Keys) tw.WriteLine("  {0} {1}", g, VerifySessionLicenseCounting(g) ? "counted" : "not counted");
            }
            lock (m_Queue) tw.WriteLine("Queued requests: {0}", m_Queue.Count);
            foreach (ContextSubscribeBase ctx in new ContextSubscribeBase[] { ContextIDpCovSubscribe.s_Singleton, ContextIDp2CovSubscribe.s_Singleton, ContextIDpCovQuerySubscribe.s_Singleton,
                ContextIDpManipSubscribe.s_Singleton, ContextICnsSubscribe.s_Singleton, ContextIAlertSubscribe.s_Singleton })
                lock (ctx.m_Subscriptions)
                {
                    tw.WriteLine("Subscriptions {0}: {1}", ctx.GetType().Name, ctx.m_Subscriptions.Count);
                    foreach (InvBase s in ctx.m_Subscriptions) tw.WriteLine("  {0}, connections={1}, notifications={2}", s, s.m_Handles.Count, s.m_Notifications.Count);
                }
        }

        /// <summary>Whether a session counts towards the licence's web-client count (sessions count unless marked otherwise).</summary>
        public bool VerifySessionLicenseCounting(Guid session) { return !m_UncountedSessions.Contains(session); }
        public void stopQueues(bool wait) { lock (m_Queue) m_Stopped = true; }
        public void disposeOrch() { }
    }
}
