// Stands for the NC device's alarm service: the active alarm list with its sources, and the event list of alarm changes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NcServices
{
    public static partial class NcDevice
    {
        public static readonly AlarmList Alarms = new AlarmList();
    }

    /// <summary>One alarm as the alarm service keeps it.</summary>
    public class AlarmRecord
    {
        public int Id, SourceId, Instance, State, Priority, Quality = 192, Location, Category, CancelGroup, ClearInfo;
        public bool IsWarning;
        public string Message, Comment = "", HelpFile = "";
        public string[] Params = new string[0];
        public DateTime TimeStamp;

        public AlarmRecord Copy() { return (AlarmRecord)MemberwiseClone(); }
    }

    /// <summary>The alarm list, its sources and the event list.</summary>
    public partial class AlarmList
    {
        public const int StateActive = 0x01, StateAcked = 0x02, StateEnabled = 0x04, ChangeActive = 0x10, ChangeAcked = 0x20, AckRequired = 0x80;

        public readonly List<KeyValuePair<int, string>> Sources = new List<KeyValuePair<int, string>>
        {
            new KeyValuePair<int, string>(0, "NCK"), new KeyValuePair<int, string>(1, "PLC"),
            new KeyValuePair<int, string>(2, "HMI"), new KeyValuePair<int, string>(3, "DRIVE"),
        };

        private readonly List<AlarmRecord> m_Active = new List<AlarmRecord>();
        private readonly List<AlarmRecord> m_Events = new List<AlarmRecord>();
        private readonly List<Action> m_ListListeners = new List<Action>();
        private readonly List<Action<AlarmRecord[]>> m_EventListeners = new List<Action<AlarmRecord[]>>();
        public int EventListLength = 100;

        public AlarmRecord[] Active { get { lock (m_Active) return m_Active.Select(a => a.Copy()).ToArray(); } }
        public AlarmRecord[] Events { get { lock (m_Active) return m_Events.Select(a => a.Copy()).ToArray(); } }

        /// <summary>Raises an alarm of a known source in the given state; returns null for an unknown source.</summary>
        public AlarmRecord Set(int id, int sourceId, string[] parameters, int state, bool isWarning)
        {
            if (!Sources.Any(s => s.Key == sourceId))
                return null;
            AlarmRecord alarm;
            lock (m_Active)
            {
                int instance = m_Active.Where(a => a.Id == id && a.SourceId == sourceId).Select(a => a.Instance).DefaultIfEmpty(0).Max() + 1;
                parameters = parameters ?? new string[0];
                alarm = new AlarmRecord
                {
                    Id = id, SourceId = sourceId, Instance = instance, State = state, IsWarning = isWarning, Params = parameters,
                    TimeStamp = DateTime.Now, Priority = isWarning ? 0 : 1,
                    Message = (isWarning ? "Warning " : "Alarm ") + id + (parameters.Length > 0 ? ": " + string.Join(", ", parameters) : ""),
                };
                m_Active.Add(alarm);
            }
            Changed(alarm);
            return alarm.Copy();
        }

        /// <summary>Acknowledges an alarm; one that has already gone leaves the list.</summary>
        public bool Acknowledge(int id, int sourceId, int instance)
        {
            AlarmRecord alarm;
            lock (m_Active)
            {
                alarm = m_Active.FirstOrDefault(a => a.Id == id && a.SourceId == sourceId && a.Instance == instance);
                if (alarm == null) return false;
                alarm.State = (alarm.State & ~ChangeActive) | StateAcked | ChangeAcked;
                if ((alarm.State & StateActive) == 0)
                    m_Active.Remove(alarm);
            }
            Changed(alarm);
            return true;
        }

        /// <summary>Resets an alarm or warning: it goes, and leaves the list unless it still waits for its acknowledgement.</summary>
        public bool Reset(int id, int sourceId, int instance, bool isWarning)
        {
            AlarmRecord alarm;
            lock (m_Active)
            {
                alarm = m_Active.FirstOrDefault(a => a.Id == id && a.SourceId == sourceId && a.Instance == instance && a.IsWarning == isWarning);
                if (alarm == null) return false;
                alarm.State = (alarm.State & ~(StateActive | ChangeAcked)) | ChangeActive;
                if ((alarm.State & AckRequired) == 0 || (alarm.State & StateAcked) != 0)
                    m_Active.Remove(alarm);
            }
            Changed(alarm);
            return true;
        }

        private void Changed(AlarmRecord alarm)
        {
            AlarmRecord ev = alarm.Copy();
            ev.TimeStamp = DateTime.Now;
            Action[] lists;
            Action<AlarmRecord[]>[] events;
            lock (m_Active)
            {
                m_Events.Add(ev);
                while (m_Events.Count > EventListLength)
                    m_Events.RemoveAt(0);
                lists = m_ListListeners.ToArray();
                events = m_EventListeners.ToArray();
            }
            foreach (var l in lists) l();
            foreach (var e in events) e(new[] { ev.Copy() });
        }

        public void AdviseList(Action listener) { lock (m_Active) m_ListListeners.Add(listener); }
        public void UnadviseList(Action listener) { lock (m_Active) m_ListListeners.Remove(listener); }
        public void AdviseEvents(Action<AlarmRecord[]> listener) { lock (m_Active) m_EventListeners.Add(listener); }
        public void UnadviseEvents(Action<AlarmRecord[]> listener) { lock (m_Active) m_EventListeners.Remove(listener); }
    }
}
