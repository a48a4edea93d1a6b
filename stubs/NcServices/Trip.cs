// Stands for the NC device's trip recorder: registered users, the trip causes it watches, and its trip and crash logs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NcServices
{
    public static partial class NcDevice
    {
        public static readonly TripLog Trips = new TripLog();
    }

    /// <summary>The trip recorder; trip causes are the device's codes (1..46).</summary>
    public class TripLog
    {
        private readonly Dictionary<int, string> m_Users = new Dictionary<int, string>();
        private readonly HashSet<int> m_Suspended = new HashSet<int>();
        private int m_NextUser = 1;
        public byte[] ActiveTrips = new byte[0];
        public readonly List<string> Lines = new List<string>();
        public readonly List<string> Crashes = new List<string>();

        private void Add(string line) { lock (Lines) Lines.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + line); }

        public int Register(string user) { lock (m_Users) { m_Users[m_NextUser] = user; Add("register " + user); return m_NextUser++; } }

        public bool Unregister(int id) { lock (m_Users) { string u; if (!m_Users.TryGetValue(id, out u)) return false; m_Users.Remove(id); m_Suspended.Remove(id); Add("unregister " + u); return true; } }

        public bool Suspend(int id, bool suspend)
        {
            lock (m_Users)
            {
                if (!m_Users.ContainsKey(id)) return false;
                if (suspend) m_Suspended.Add(id); else m_Suspended.Remove(id);
                return true;
            }
        }

        /// <summary>Writes a user's line; lines of suspended users are dropped.</summary>
        public bool Trace(int id, int level, string text)
        {
            lock (m_Users)
            {
                if (!m_Users.ContainsKey(id)) return false;
                if (!m_Suspended.Contains(id)) Add("[" + m_Users[id] + "/" + level + "] " + text);
                return true;
            }
        }

        public void Activate(byte[] trips) { ActiveTrips = trips.Where(t => t != 0).ToArray(); Add("activate " + string.Join(",", ActiveTrips)); }

        public void Deactivate() { ActiveTrips = new byte[0]; Add("deactivate"); }

        public void WriteLog(string file, bool overwrite, bool crash)
        {
            string[] lines;
            lock (Lines) lines = (crash ? Crashes : Lines).ToArray();
            if (overwrite) File.WriteAllLines(file, lines); else File.AppendAllLines(file, lines);
        }
    }
}
