// Stand-in for the engineering host's thread synchronizer (part 011; host, plain): the host's main thread is one thread of its own that runs what is handed to it, in order; a job marks work handed on by one party, and waiting for a job waits until its work ran.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Synchronizer;

namespace Siemens.Welrator.Hmi.Host
{
    /// <summary>The host's main thread synchronizer: invocations run on its thread, one after the other.</summary>
    public sealed class ThreadSynchronizerStandIn : HostService, ISynchronizeInvoke, IJobbasedSynchronizeInvoke, ISynchronizer
    {
        private readonly Queue<Work> m_Queue = new Queue<Work>();
        private readonly Thread m_Thread;
        private int m_LastJobId;

        public ThreadSynchronizerStandIn()
        {
            m_Thread = new Thread(Run) { IsBackground = true, Name = "host main thread" };
            m_Thread.Start();
        }

        /// <summary>The DLC of the synchronizer, serving its three interfaces.</summary>
        public IDlc AsDlc() { return Siemens.Automation.ObjectFrame.Private.StandInProxy.Create<IDlc>(this, typeof(ISynchronizeInvoke), typeof(IJobbasedSynchronizeInvoke), typeof(ISynchronizer)); }

        public bool InvokeRequired { get { return Thread.CurrentThread != m_Thread; } }

        public IAsyncResult BeginInvoke(Delegate method, object[] args) { return Enqueue(method, args, 0); }

        public object EndInvoke(IAsyncResult result) { var work = (Work)result; work.AsyncWaitHandle.WaitOne(); if (work.Error != null) throw work.Error; return work.AsyncState; }

        public object Invoke(Delegate method, object[] args) { return InvokeRequired ? EndInvoke(Enqueue(method, args, 0)) : method.DynamicInvoke(args); }

        public void Invoke(object method, object[] args, int jobID) { if (InvokeRequired) EndInvoke(Enqueue((Delegate)method, args, jobID)); else ((Delegate)method).DynamicInvoke(args); }

        public void BeginInvoke(object method, object[] args, int jobID) { Enqueue((Delegate)method, args, jobID); }

        public void BeginJob(int jobID) { }

        public void EndJob(int jobID) { }

        public int? CreateJobId() { return Interlocked.Increment(ref m_LastJobId); }

        /// <summary>Waits until the work handed on under the job ran.</summary>
        public void WaitForJob(int jobID)
        {
            if (!InvokeRequired) return;
            EndInvoke(Enqueue(new Action(() => { }), null, jobID));
        }

        private Work Enqueue(Delegate method, object[] args, int jobID)
        {
            var work = new Work { Method = method, Args = args };
            lock (m_Queue)
            {
                m_Queue.Enqueue(work);
                Monitor.Pulse(m_Queue);
            }
            return work;
        }

        private void Run()
        {
            while (true)
            {
                Work work;
                lock (m_Queue)
                {
                    while (m_Queue.Count == 0) Monitor.Wait(m_Queue);
                    work = m_Queue.Dequeue();
                }
                try
                {
                    work.AsyncState = work.Method.DynamicInvoke(work.Args);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    work.Error = ex.InnerException;
                }
                work.Done.Set();
            }
        }

        private sealed class Work : IAsyncResult
        {
            public Delegate Method;
            public object[] Args;
            public Exception Error;
            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public object AsyncState { get; set; }
            public WaitHandle AsyncWaitHandle { get { return Done; } }
            public bool CompletedSynchronously { get { return false; } }
            public bool IsCompleted { get { return Done.WaitOne(0); } }
        }
    }
}
