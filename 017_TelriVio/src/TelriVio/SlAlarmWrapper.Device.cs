/*
 * Wraps the device's alarm store for two clients. SlAlarmWrapper hands out the active alarms of
 * the sources this server reports, filtered through SlAlarmHelper, and raises, acknowledges and
 * resets alarms, throwing AlarmSvcException when the device rejects a call. SlEventListWrapper
 * hands out the newest events, cut to a set length, and passes each new batch of events on. When
 * subscribed, both advise a listener on NcDevice.Alarms and later unadvise that same listener
 * instance, and each guards its reads with its own mutexes.
 */
using System;
using System.Linq;
using NcServices;

namespace TelriVio
{
	/// <summary>
	/// Alarm list of the alarm service: sources, the active alarms and raising, acknowledging and resetting alarms.
	/// </summary>
	public partial class SlAlarmWrapper
	{
		private readonly string m_sLanguage;
		/// <summary>
		/// The exact delegate handed to AdviseList, kept so that UnadviseList gets the same
		/// instance; null while no subscription is active.
		/// </summary>
		private Action m_ListListener;

		public SlAlarmWrapper(string language, string server)
		{
			m_sLanguage = language;
			m_Server = server ?? "";
			m_Mutex = new System.Threading.Mutex();
			m_AlarmHelper = new SlAlarmHelper();
			// The source list is taken once here. GetSourceIds and GetSourceNames both read it, so
			// the id and the name at the same index belong to the same source.
			m_Sources = NcDevice.Alarms.Sources.Select(s => new SlSource { id = s.Key, name = s.Value }).ToArray();
		}

		internal static SlAlarm ToSlAlarm(AlarmRecord a)
		{
			return new SlAlarm
			{
				id = a.Id, message = a.Message, timeStamp = a.TimeStamp, sourceId = a.SourceId, instance = a.Instance,
				alarmState = a.State, priority = a.Priority, quality = a.Quality, @params = a.Params, location = a.Location,
				comment = a.Comment, helpFile = a.HelpFile, category = a.Category, cancelGroup = a.CancelGroup, clearInfo = a.ClearInfo
			};
		}

		/// <summary>True when the alarm comes from one of the sources this server reports.</summary>
		internal static unsafe bool Complies(SlAlarmHelper helper, AlarmRecord a)
		{
			// Only the source id is filled in, so the server check sees the alarm's source and
			// nothing else of it.
			SlAeEvent e = new SlAeEvent { lSource = a.SourceId };
			return helper.CompliesToServerSpec(&e);
		}

		public int[] GetSourceIds() { return m_Sources.Select(s => s.id).ToArray(); }

		public string[] GetSourceNames() { return m_Sources.Select(s => s.name).ToArray(); }

		public SlAlarm[] GetAlarmlist()
		{
			// Serialises alarm-list reads of this instance; the finally releases the mutex even
			// when the filter or the conversion throws.
			m_Mutex.WaitOne();
			try
			{
				return NcDevice.Alarms.Active.Where(a => Complies(m_AlarmHelper, a)).Select(ToSlAlarm).ToArray();
			}
			finally
			{
				m_Mutex.ReleaseMutex();
			}
		}

		public void Subscribe(SlAlarmlistChanged callback)
		{
			m_Delegate = callback;
			m_OnAlarmlistChangedDelegate = OnAlarmlistChanged;
			// The listener reads m_OnAlarmlistChangedDelegate at each call, and that forwards to
			// whatever m_Delegate holds at that moment.
			m_ListListener = () => m_OnAlarmlistChangedDelegate();
			NcDevice.Alarms.AdviseList(m_ListListener);
			// Called once right away, so the subscriber learns the current list without waiting
			// for the first change.
			OnAlarmlistChanged();
		}

		public void UnSubscribe()
		{
			CleanUp();
		}

		private void OnAlarmlistChanged()
		{
			// Local copy, so a CleanUp that clears m_Delegate between the null test and the call
			// cannot make the call throw.
			SlAlarmlistChanged callback = m_Delegate;
			if (callback != null)
				callback();
		}

		/// <summary>Raises an alarm or warning in the given state and returns it as the list holds it.</summary>
		public SlAlarm SetAlarm(int id, int sourceId, string[] parameters, int state, bool isWarning)
		{
			AlarmRecord a = NcDevice.Alarms.Set(id, sourceId, parameters, state, isWarning);
			// A null record means the device does not know the source.
			if (a == null)
				throw new AlarmSvcException("Unknown alarm source " + sourceId, (int)SlCapErrorEnum.SL_CAP_ERROR_INVALID_TARGET);
			return ToSlAlarm(a);
		}

		public void AcknowledgeAlarm(int id, int sourceId, int instance)
		{
			if (!NcDevice.Alarms.Acknowledge(id, sourceId, instance))
				throw new AlarmSvcException("Alarm " + id + " (source " + sourceId + ", instance " + instance + ") is not in the alarm list", (int)SlCapErrorEnum.SL_CAP_ERROR_INVALID_TARGET);
		}

		public void ResetAlarm(int id, int sourceId, int instance, bool isWarning)
		{
			if (!NcDevice.Alarms.Reset(id, sourceId, instance, isWarning))
				throw new AlarmSvcException((isWarning ? "Warning " : "Alarm ") + id + " (source " + sourceId + ", instance " + instance + ") is not in the alarm list", (int)SlCapErrorEnum.SL_CAP_ERROR_INVALID_TARGET);
		}

		private void CleanUp()
		{
			if (m_ListListener != null)
				NcDevice.Alarms.UnadviseList(m_ListListener);
			// Cleared after unadvising, so a second CleanUp or UnSubscribe does nothing.
			m_ListListener = null;
			m_Delegate = null;
		}
	}

	/// <summary>
	/// Event list of the alarm service: the last alarm changes, and each new change as it comes.
	/// </summary>
	public partial class SlEventListWrapper
	{
		private readonly string m_sLanguage;
		private readonly int m_nEventListLength;
		private Action m_ListListener;
		private Action<AlarmRecord[]> m_EventsListener;
		private SlAlarm[] m_NewEvents;

		public SlEventListWrapper(string language, string server, int eventListLength)
		{
			m_sLanguage = language;
			m_Server = server ?? "";
			m_nEventListLength = eventListLength;
			m_EventListMutex = new System.Threading.Mutex();
			m_EventsMutex = new System.Threading.Mutex();
			m_AlarmHelper = new SlAlarmHelper();
		}

		/// <summary>The newest events of this server's sources, at most the event list length.</summary>
		public SlAlarm[] GetEventList()
		{
			m_EventListMutex.WaitOne();
			try
			{
				SlAlarm[] events = NcDevice.Alarms.Events.Where(a => SlAlarmWrapper.Complies(m_AlarmHelper, a)).Select(SlAlarmWrapper.ToSlAlarm).ToArray();
				// Example: 12 matching events and a length of 10 give a count of 10 and skip 2,
				// returning the last 10. 4 events give a count of 4 and skip nothing. A length of
				// 0 returns an empty array.
				m_nEventCount = Math.Min(events.Length, m_nEventListLength);
				return events.Skip(events.Length - m_nEventCount).ToArray();
			}
			finally
			{
				m_EventListMutex.ReleaseMutex();
			}
		}

		public void Subscribe(SlEventListChanged callback)
		{
			m_EventListDelegate = callback;
			m_OnEventListChangedDelegate = OnEventListChanged;
			// The count argument is 0 and ignored. Unlike SlAlarmWrapper, no first call is made on
			// subscribe.
			m_ListListener = () => m_OnEventListChangedDelegate(0);
			NcDevice.Alarms.AdviseList(m_ListListener);
		}

		public void Subscribe(SlNewEvents callback)
		{
			m_EventsDelegate = callback;
			m_EventsListener = records =>
			{
				// Handles one batch at a time, so m_NewEvents is not replaced while the subscriber
				// still handles it.
				m_EventsMutex.WaitOne();
				try
				{
					m_NewEvents = records.Where(a => SlAlarmWrapper.Complies(m_AlarmHelper, a)).Select(SlAlarmWrapper.ToSlAlarm).ToArray();
					// Batches with nothing from this server's sources are not reported.
					if (m_NewEvents.Length > 0 && m_EventsDelegate != null)
						m_EventsDelegate(m_NewEvents);
				}
				finally
				{
					m_EventsMutex.ReleaseMutex();
				}
			};
			NcDevice.Alarms.AdviseEvents(m_EventsListener);
		}

		private void OnEventListChanged(int count)
		{
			SlEventListChanged callback = m_EventListDelegate;
			if (callback != null)
				callback();
		}

		/// <summary>
		/// The callback argument is not compared; whatever is subscribed is dropped.
		/// </summary>
		public void UnSubscribe(SlEventListChanged callback)
		{
			if (m_ListListener != null)
				NcDevice.Alarms.UnadviseList(m_ListListener);
			m_ListListener = null;
			m_EventListDelegate = null;
		}

		public void UnSubscribe(SlNewEvents callback)
		{
			if (m_EventsListener != null)
				NcDevice.Alarms.UnadviseEvents(m_EventsListener);
			m_EventsListener = null;
			m_EventsDelegate = null;
		}

		private void CleanUp()
		{
			UnSubscribe((SlEventListChanged)null);
			UnSubscribe((SlNewEvents)null);
		}
	}
}
