/*
 * Bridges the NC trace session to subscribers. The constructor advises OnSessionState at once; it
 * forwards every state change and, when a recording finishes, pushes its data, with header and
 * signals, to the XML and binary subscribers and then signals the end. GetDataXml and GetDataBin
 * read the session's times, records and errors while holding a lock on its record list. Setup,
 * Start, Stop and Reset throw TraceDataRecorderException when the device reports an error.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Security;
using NcServices;

namespace TelriVio
{
	/// <summary>
	/// Trace service: sets up, starts and stops the NC's trace session and hands its data on as XML or binary arrays.
	/// Options: 1 adds the frame header, 2 the signal definitions.
	/// </summary>
	public partial class SlTraceSvcWrapper
	{
		/// <summary>
		/// Kept so that CleanUp can unadvise the same delegate instance.
		/// </summary>
		private Action<int, int> m_StateListener;
		private int m_nMinRecords;

		public SlTraceSvcWrapper(string server)
		{
			m_sServer = server ?? "";
			m_sClientName = ".NET trace client";
			m_StateListener = OnSessionState;
			NcDevice.Trace.Advise(m_StateListener);
		}

		private static void Check(string what, int ncError)
		{
			if (ncError != NcError.None)
			{
				int code = (int)DataSvcWrapper.ToCapError(ncError);
				// The device's own error text is appended to the CAP error text.
				throw new TraceDataRecorderException(what + ": " + SlCapHelper.getErrorText((SlCapErrorEnum)code) + " " + NcDevice.Trace.ErrorText, code);
			}
		}

		public void Subscribe(SlTraceSvcWrapperNewState newState) { m_OnNewState = newState; }

		public void UnSubscribe(SlTraceSvcWrapperNewState newState) { m_OnNewState = null; }

		public void Subscribe(SlTraceSvcWrapperNewXmlData newXmlData, SlTraceSvcWrapperDataCollectionFinshed finished, int minimumRecords)
		{
			m_OnNewXmlData = newXmlData;
			m_OnFinished = finished;
			m_nMinRecords = minimumRecords;
		}

		/// <summary>
		/// Shares m_OnFinished with the XML subscription, so the later Subscribe replaces the
		/// finished callback of the earlier one.
		/// </summary>
		public void Subscribe(SlTraceSvcWrapperNewBinData newBinData, SlTraceSvcWrapperDataCollectionFinshed finished, int minimumRecords)
		{
			m_OnNewBinData = newBinData;
			m_OnFinished = finished;
			m_nMinRecords = minimumRecords;
		}

		public void UnSubscribe()
		{
			m_OnNewXmlData = null;
			m_OnNewBinData = null;
			m_OnFinished = null;
		}

		public void Setup(string xmlSetup)
		{
			// Stored before the device call, so it is kept even when Check throws.
			m_sCaptureSetupXML = xmlSetup;
			Check("trace setup", NcDevice.Trace.Setup(xmlSetup));
		}

		public void Start(int options) { Check("trace start", NcDevice.Trace.Start()); }

		public void Stop() { Check("trace stop", NcDevice.Trace.Stop()); }

		public void Reset() { Check("trace reset", NcDevice.Trace.Reset()); }

		public int GetErrorNo() { return NcDevice.Trace.Error; }

		public string GetErrorText() { return NcDevice.Trace.ErrorText; }

		/// <summary>Passes each state on; when a recording has finished, subscribers get its data.</summary>
		private void OnSessionState(int state, int error)
		{
			SlTraceSvcWrapperNewState newState = m_OnNewState;
			if (newState != null)
				newState(state, error);
			// Other states reach only the state subscriber.
			if (state != TraceSession.Finished)
				return;
			if (m_OnNewXmlData != null)
				m_OnNewXmlData(GetDataXml(3));
			if (m_OnNewBinData != null)
			{
				string header = "", signals = "";
				double[] times = null, errTimes = null;
				byte[][] ids = null;
				object[][] datums = null;
				int[] errCodes = null;
				GetDataBin(3, ref header, ref signals, ref times, ref ids, ref datums, ref errTimes, ref errCodes);
				m_OnNewBinData(header, signals, times, ids, datums, errTimes, errCodes);
			}
			if (m_OnFinished != null)
				m_OnFinished();
		}

		private static string Header()
		{
			TraceSession t = NcDevice.Trace;
			return "<frameHeader signals=\"" + t.Signals.Length + "\" records=\"" + t.Times.Count + "\" period=\"" + t.Period + "\"/>";
		}

		private static string SignalsXml()
		{
			return string.Concat(NcDevice.Trace.Signals.Select((s, i) => "<dataSignal id=\"" + i + "\" name=\"" + SecurityElement.Escape(s) + "\"/>"));
		}

		public string GetDataXml(int options)
		{
			TraceSession t = NcDevice.Trace;
			var xml = new StringBuilder("<traceData>");
			if ((options & 1) != 0) xml.Append(Header());
			if ((options & 2) != 0) xml.Append(SignalsXml());
			xml.Append("<records>");
			// Indexes Records by position in Times, so each time needs a matching record row.
			lock (t.Records)
				for (int r = 0; r < t.Times.Count; r++)
				{
					// Three decimals in the invariant culture; for example, 1.5 becomes "1.500".
					xml.Append("<r t=\"" + t.Times[r].ToString("0.000", CultureInfo.InvariantCulture) + "\">");
					for (int i = 0; i < t.Records[r].Length; i++)
						xml.Append("<v id=\"" + i + "\">" + SecurityElement.Escape(Convert.ToString(t.Records[r][i], CultureInfo.InvariantCulture)) + "</v>");
					xml.Append("</r>");
				}
			return xml.Append("</records></traceData>").ToString();
		}

		public void GetDataBin(int options, ref string xmlHeader, ref string xmlSignals, ref double[] timestamps, ref byte[][] signalIds, ref object[][] datums, ref double[] errorTimestamps, ref int[] errorCodes)
		{
			TraceSession t = NcDevice.Trace;
			xmlHeader = (options & 1) != 0 ? Header() : "";
			xmlSignals = (options & 2) != 0 ? SignalsXml() : "";
			lock (t.Records)
			{
				timestamps = t.Times.ToArray();
				// Signal ids are the column indexes of each row as bytes. The cast wraps, so a
				// 257th column would get id 0.
				signalIds = t.Records.Select(r => Enumerable.Range(0, r.Length).Select(i => (byte)i).ToArray()).ToArray();
				// Each row is cloned as a shallow copy, so the caller's arrays are not the
				// session's own.
				datums = t.Records.Select(r => (object[])r.Clone()).ToArray();
				// Error times and codes come from the same sequence, so the entries at the same
				// index belong together.
				errorTimestamps = t.Errors.Select(e => e.Key).ToArray();
				errorCodes = t.Errors.Select(e => e.Value).ToArray();
			}
		}

		private void CleanUp()
		{
			if (m_StateListener != null)
				NcDevice.Trace.Unadvise(m_StateListener);
			m_StateListener = null;
			UnSubscribe();
			m_OnNewState = null;
		}
	}
}
