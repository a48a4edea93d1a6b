// Stands for the NC device's trace service: a trace session that samples the variables of its setup until it is stopped.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml;

namespace NcServices
{
    public static partial class NcDevice
    {
        public static readonly TraceSession Trace = new TraceSession();
    }

    /// <summary>
    /// A trace session. Setup XML: any elements dataSignal with attribute name (a variable path); optional attributes
    /// period (ms, default 10) and samples (stop after so many records) on the root.
    /// States: 0 idle, 1 set up, 3 waiting for trigger, 4 recording, 5 finished, 8 aborted.
    /// </summary>
    public class TraceSession
    {
        public const int Idle = 0, SetUp = 1, Waiting = 3, Recording = 4, Finished = 5, Aborted = 8;
        public string[] Signals = new string[0];
        public int Period = 10, MaxSamples;
        public int State;
        public int Error;
        public string ErrorText = "";
        public readonly List<double> Times = new List<double>();
        public readonly List<object[]> Records = new List<object[]>();
        public readonly List<KeyValuePair<double, int>> Errors = new List<KeyValuePair<double, int>>();
        private readonly List<Action<int, int>> m_Listeners = new List<Action<int, int>>();
        private Timer m_Timer;
        private DateTime m_Start;

        public void Advise(Action<int, int> listener) { lock (m_Listeners) m_Listeners.Add(listener); }
        public void Unadvise(Action<int, int> listener) { lock (m_Listeners) m_Listeners.Remove(listener); }

        private void SetState(int state, int error)
        {
            State = state;
            Error = error;
            Action<int, int>[] listeners;
            lock (m_Listeners) listeners = m_Listeners.ToArray();
            foreach (var l in listeners) l(state, error);
        }

        public int Setup(string xml)
        {
            if (State == Recording || State == Waiting) return NcError.Busy;
            var doc = new XmlDocument { XmlResolver = null };
            try { doc.LoadXml(xml); }
            catch (XmlException ex) { ErrorText = ex.Message; return NcError.WrongType; }
            var signals = doc.GetElementsByTagName("dataSignal").Cast<XmlElement>().Select(e => e.GetAttribute("name")).ToArray();
            object v;
            foreach (string s in signals)
                if (NcDevice.Variables.Read(s, out v) != NcError.None) { ErrorText = "unknown signal " + s; return NcError.NotFound; }
            if (signals.Length == 0) { ErrorText = "no signal"; return NcError.NotFound; }
            Signals = signals;
            int n;
            Period = int.TryParse(doc.DocumentElement.GetAttribute("period"), out n) && n > 0 ? n : 10;
            MaxSamples = int.TryParse(doc.DocumentElement.GetAttribute("samples"), out n) ? n : 0;
            ErrorText = "";
            SetState(SetUp, 0);
            return NcError.None;
        }

        public int Start()
        {
            if (State != SetUp && State != Finished && State != Aborted) return NcError.Failed;
            lock (Records) { Times.Clear(); Records.Clear(); Errors.Clear(); }
            SetState(Waiting, 0);
            m_Start = DateTime.Now;
            SetState(Recording, 0);
            m_Timer = new Timer(Sample, null, 0, Period);
            return NcError.None;
        }

        private void Sample(object state)
        {
            if (State != Recording) return;
            double t = (DateTime.Now - m_Start).TotalSeconds;
            var values = new object[Signals.Length];
            for (int i = 0; i < Signals.Length; i++)
                if (NcDevice.Variables.Read(Signals[i], out values[i]) != NcError.None)
                    lock (Records) Errors.Add(new KeyValuePair<double, int>(t, NcError.NotFound));
            int count;
            lock (Records)
            {
                // Timer ticks may overlap: a tick that finds the samples complete records nothing.
                if (MaxSamples > 0 && Records.Count >= MaxSamples) return;
                Times.Add(t); Records.Add(values); count = Records.Count;
            }
            if (MaxSamples > 0 && count >= MaxSamples) Stop();
        }

        public int Stop()
        {
            if (State != Recording && State != Waiting) return NcError.Failed;
            if (m_Timer != null) m_Timer.Dispose();
            m_Timer = null;
            SetState(Finished, 0);
            return NcError.None;
        }

        public int Reset()
        {
            Stop();
            lock (Records) { Times.Clear(); Records.Clear(); Errors.Clear(); }
            Signals = new string[0];
            SetState(Idle, 0);
            return NcError.None;
        }
    }
}
