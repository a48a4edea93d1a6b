// Stand-in: the facade that hands requests (Inv*) to the engine: queues them, and the dispatcher thread executes them.
using System;
using System.Collections.Generic;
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

        public void enqueue(InvBase inv) { lock (m_Queue) m_Queue.Enqueue(inv); }
        public void enqueueNotify(InvBase inv) { lock (m_Notified) m_Notified.Add(inv); }

        /// <summary>Executes the queued requests for at most maxMs; returns how many ran.</summary>
        public int dispatchQueues(double maxMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(maxMs);
            int n = 0;
            while (DateTime.Now < end)
            {
                InvBase inv;
                lock (m_Queue) { if (m_Stopped || m_Queue.Count == 0) break; inv = m_Queue.Dequeue(); }
                try { inv.executeBusinessLogic(); }
                catch (PvssMgrException e) { inv.replyOnAbort(e); }
                catch (Exception e) { inv.replyOnAbort(PvssMgrException.Create(e, e.Message)); }
                n++;
            }
            return n;
        }

        /// <summary>Whether a session counts towards the licence's web-client count (sessions count unless marked otherwise).</summary>
        public bool VerifySessionLicenseCounting(Guid session) { return !m_UncountedSessions.Contains(session); }
        public void stopQueues(bool wait) { lock (m_Queue) m_Stopped = true; }
        public void disposeOrch() { }
    }
}
