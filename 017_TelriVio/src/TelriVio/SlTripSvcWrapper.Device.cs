/*
 * Wrappers that forward to NcDevice services. SlTripSvcWrapper converts trip events to and from
 * the device's byte ids and reports recording status through a delegate that exists only between
 * init and fini. SlToolMngmntSvcWrapper and SlAstServiceWrapper each advise one listener and pass
 * converted events to the client callback. SlSystemManagerWrapper reads and switches HMI state.
 * Device failures become the wrappers' exceptions.
 */
using System;
using NcServices;

namespace TelriVio
{
	/// <summary>
	/// Trip recorder: watches the chosen trip causes, keeps the lines of registered users and writes the trip and crash logs.
	/// </summary>
	public partial class SlTripSvcWrapper
	{
		public SlTripSvcWrapper(TripSvcStatusChanged statusChanged)
		{
			m_pTripSvcStatusChanged = statusChanged;
		}

		private static TripSvcException Error(string what)
		{
			// Every failure built here carries SL_CAP_ERROR_INVALID_TARGET.
			return new TripSvcException(what, (int)SlCapErrorEnum.SL_CAP_ERROR_INVALID_TARGET);
		}

		/// <summary>
		/// Until init runs, activateTrip and deactivateTrip report no status change.
		/// </summary>
		public void init() { m_OnStatusChangedDelegate = isRecording => { if (m_pTripSvcStatusChanged != null) m_pTripSvcStatusChanged(isRecording); }; }

		public void fini() { m_OnStatusChangedDelegate = null; }

		public unsafe void activateTrip(TripSvcWrapperTripEvents[] events)
		{
			// One byte per event; the array is pinned so that MakeOperateTripIds can fill it
			// through the pointer.
			byte[] trips = new byte[events.Length];
			fixed (byte* p = trips)
				MakeOperateTripIds(events, p);
			NcDevice.Trips.Activate(trips);
			// Reports recording as true when any trip is active after activation.
			if (m_OnStatusChangedDelegate != null) m_OnStatusChangedDelegate(NcDevice.Trips.ActiveTrips.Length > 0);
		}

		public void deactivateTrip()
		{
			NcDevice.Trips.Deactivate();
			if (m_OnStatusChangedDelegate != null) m_OnStatusChangedDelegate(false);
		}

		public unsafe TripSvcWrapperTripEvents[] getTripIDs()
		{
			byte[] trips = NcDevice.Trips.ActiveTrips;
			// Sized from the active trips, then filled from their pinned bytes.
			TripSvcWrapperTripEvents[] ids = new TripSvcWrapperTripEvents[trips.Length];
			fixed (byte* p = trips)
				MakeNetApiTripIds(ids, p);
			return ids;
		}

		public int registerUser(string user) { return NcDevice.Trips.Register(user); }

		/// <summary>
		/// A false result from the device means the user id is unknown.
		/// </summary>
		public void unregisterUser(int userId) { if (!NcDevice.Trips.Unregister(userId)) throw Error("unknown trip user " + userId); }

		public void suspendUser(int userId) { if (!NcDevice.Trips.Suspend(userId, true)) throw Error("unknown trip user " + userId); }

		public void resumeUser(int userId) { if (!NcDevice.Trips.Suspend(userId, false)) throw Error("unknown trip user " + userId); }

		public void traceUserString(int userId, int traceLevel, string text) { if (!NcDevice.Trips.Trace(userId, traceLevel, text)) throw Error("unknown trip user " + userId); }

		public void getLog(string fileName, bool overwrite) { NcDevice.Trips.WriteLog(fileName, overwrite, false); }

		/// <summary>
		/// Same log writer as getLog, with its crash flag set.
		/// </summary>
		public void getCrashLog(string fileName, bool overwrite) { NcDevice.Trips.WriteLog(fileName, overwrite, true); }

		private void CleanUp() { fini(); }
	}

	/// <summary>
	/// Tool management: reports each tool action of a TO area.
	/// </summary>
	public partial class SlToolMngmntSvcWrapper
	{
		private readonly int m_nToArea;
		private Action<NcServices.ToolEvent[]> m_Listener;

		public SlToolMngmntSvcWrapper(int toArea)
		{
			// The area is checked once here, against the device's list of areas.
			if (!Array.Exists(NcDevice.Tools.Areas, a => a == toArea))
				throw new SlToolMngmntSvcException("unknown TO area " + toArea, (int)SlCapErrorEnum.SL_CAP_ERROR_INVALID_TARGET);
			m_nToArea = toArea;
		}

		public void subscribe(SlToolStatusChanged callback)
		{
			m_ToolStatusChangedClientCB = callback;
			m_Listener = events =>
			{
				// Local copy, so an unSubscribe between the test and the call cannot make the call
				// throw.
				SlToolStatusChanged cb = m_ToolStatusChangedClientCB;
				if (cb != null)
					cb(Array.ConvertAll(events, e => new ToolInfo { action = (ToolAction)e.Action, toolIdent = e.Ident, duploNo = e.DuploNo, tNo = e.TNo }));
			};
			NcDevice.Tools.Advise(m_nToArea, m_Listener);
		}

		public void unSubscribe()
		{
			// Only a listener that was advised is unadvised.
			if (m_Listener != null)
				NcDevice.Tools.Unadvise(m_Listener);
			m_Listener = null;
			m_ToolStatusChangedClientCB = null;
		}
	}

	/// <summary>
	/// HMI system manager: access level, channel, NCU and the operating area shown.
	/// </summary>
	public partial class SlSystemManagerWrapper
	{
		public SlSystemManagerWrapper()
		{
		}

		private static void Check(string what, int ncError)
		{
			if (ncError != NcError.None)
			{
				int code = (int)DataSvcWrapper.ToCapError(ncError);
				throw new SlSystemManagerException(what + ": " + SlCapHelper.getErrorText((SlCapErrorEnum)code), code);
			}
		}

		public int getAccessLevel()
		{
			object level;
			Check("access level", NcDevice.Variables.Read("/Nck/Configuration/accessLevel", out level));
			return Convert.ToInt32(level);
		}

		public void setChannel(int channel) { Check("channel " + channel, NcDevice.Hmi.SetChannel(channel)); }

		public string getNcu() { return NcDevice.Hmi.Ncu; }

		public void switchToNc(string ncu, int channel) { Check("NCU " + ncu, NcDevice.Hmi.SwitchToNc(ncu, channel)); }

		public string getSelectedArea() { return NcDevice.Hmi.Area; }

		public void switchToArea(string area, string dialog, string args, bool removePredecessor) { Check("area " + area, NcDevice.Hmi.SwitchToArea(area, dialog, args)); }

		/// <summary>
		/// Switches the dialog within the area currently shown.
		/// </summary>
		public void switchToDialog(string dialog, string args, bool removePredecessor) { Check("dialog " + dialog, NcDevice.Hmi.SwitchToArea(NcDevice.Hmi.Area, dialog, args)); }

		public void shutdownHmi(bool force) { NcDevice.Hmi.Shutdown(force); }

		public void restartHmi() { NcDevice.Hmi.Restart(); }

		private void CleanUp()
		{
		}
	}

	/// <summary>
	/// AST service: requests from the machine control panel, with the channel they are meant for.
	/// </summary>
	public partial class SlAstServiceWrapper
	{
		private Action<int, int> m_Listener;

		public SlAstServiceWrapper()
		{
		}

		public void Subscribe(SlAstServiceMcpRequest request)
		{
			m_SlAstServiceMcpRequest = request;
			// Requests pass from the device listener to m_McpRequestAstService and then to the
			// client callback. The callback is null-tested at each request, so after UnSubscribe
			// nothing is passed on.
			m_McpRequestAstService = (requestType, channel) => { if (m_SlAstServiceMcpRequest != null) m_SlAstServiceMcpRequest(requestType, channel); };
			m_Listener = (requestType, channel) => m_McpRequestAstService(requestType, channel);
			NcDevice.Panel.Advise(m_Listener);
		}

		public void UnSubscribe()
		{
			if (m_Listener != null)
				NcDevice.Panel.Unadvise(m_Listener);
			// Cleared after unadvising, so a second UnSubscribe does nothing.
			m_Listener = null;
			m_SlAstServiceMcpRequest = null;
		}

		private void CleanUp() { UnSubscribe(); }
	}
}
