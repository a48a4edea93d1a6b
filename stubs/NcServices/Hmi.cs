// Stands for the NC device's HMI system manager (areas, channel, NCU, shutdown and restart of the HMI host), its tool management
// and its machine control panel (AST) service.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NcServices
{
    public static partial class NcDevice
    {
        public static readonly SystemManager Hmi = new SystemManager();
        public static readonly ToolList Tools = new ToolList();
        public static readonly ControlPanel Panel = new ControlPanel();
    }

    /// <summary>State of the HMI system manager.</summary>
    public class SystemManager
    {
        public string Ncu = "NCU1";
        public int Channel = 1;
        public string Area = "AreaMachine", Dialog = "";
        public string Args = "";
        public bool Running = true;
        public readonly List<string> Log = new List<string>();
        public readonly string[] Ncus = { "NCU1" };
        public int Channels = 2;

        public int SwitchToArea(string area, string dialog, string args)
        {
            if (string.IsNullOrEmpty(area)) return NcError.NotFound;
            Area = area; Dialog = dialog ?? ""; Args = args ?? "";
            lock (Log) Log.Add("area " + area + " " + Dialog);
            return NcError.None;
        }

        public int SetChannel(int channel)
        {
            if (channel < 1 || channel > Channels) return NcError.NotFound;
            Channel = channel;
            return NcDevice.Variables.Write("DB19.DBB22", channel);
        }

        public int SwitchToNc(string ncu, int channel)
        {
            if (!Ncus.Contains(ncu)) return NcError.NotFound;
            Ncu = ncu;
            return SetChannel(channel);
        }

        /// <summary>Ends the HMI host program.</summary>
        public void Shutdown(bool force) { Running = false; lock (Log) Log.Add("shutdown force=" + force); HmiHost.Stop(); }

        /// <summary>Ends the HMI host program and starts it again.</summary>
        public void Restart() { lock (Log) Log.Add("restart"); HmiHost.Restart(); Running = true; }
    }

    /// <summary>One tool action at the magazine: what was done with which tool.</summary>
    public class ToolEvent
    {
        public int Action, DuploNo, TNo;
        public string Ident;
    }

    /// <summary>The tool management of a TO area: it reports each tool action to its listeners.</summary>
    public class ToolList
    {
        private readonly List<KeyValuePair<int, Action<ToolEvent[]>>> m_Listeners = new List<KeyValuePair<int, Action<ToolEvent[]>>>();
        public readonly int[] Areas = { 1 };

        public bool Advise(int toArea, Action<ToolEvent[]> listener)
        {
            if (!Areas.Contains(toArea)) return false;
            lock (m_Listeners) m_Listeners.Add(new KeyValuePair<int, Action<ToolEvent[]>>(toArea, listener));
            return true;
        }

        public void Unadvise(Action<ToolEvent[]> listener) { lock (m_Listeners) m_Listeners.RemoveAll(l => l.Value == listener); }

        /// <summary>A tool action done at the machine (load, unload, ...).</summary>
        public void Act(int toArea, params ToolEvent[] events)
        {
            Action<ToolEvent[]>[] listeners;
            lock (m_Listeners) listeners = m_Listeners.Where(l => l.Key == toArea).Select(l => l.Value).ToArray();
            foreach (var l in listeners) l(events);
        }
    }

    /// <summary>The machine control panel: keys pressed on it reach the AST listeners as requests with the channel.</summary>
    public class ControlPanel
    {
        private readonly List<Action<int, int>> m_Listeners = new List<Action<int, int>>();

        public void Advise(Action<int, int> listener) { lock (m_Listeners) m_Listeners.Add(listener); }
        public void Unadvise(Action<int, int> listener) { lock (m_Listeners) m_Listeners.Remove(listener); }

        public void Press(int request, int channel)
        {
            Action<int, int>[] listeners;
            lock (m_Listeners) listeners = m_Listeners.ToArray();
            foreach (var l in listeners) l(request, channel);
        }
    }
}
