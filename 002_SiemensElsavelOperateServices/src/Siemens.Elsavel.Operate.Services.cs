/*
 * Records trace data through a TelriVio.SlTraceSvcWrapper and passes results and state changes to
 * client delegates. Setup, Start, Stop and Reset forward to the wrapper, and its exceptions come
 * back as TraceDataRecorderException with codes 180000 to 180003. Service state callbacks update
 * the shared state under oStateLock. When a stop follows Recording, or a pending Reset, they arm a
 * one-shot timer that runs OnStartDataCollection on a timer thread. That handler either pulls the
 * whole recording in XML or binary form, or waits for the streaming finish callback. It then
 * reports completion, or reports an abort and finishes a pending reset.
 */
namespace Siemens.Elsavel.Operate.Services
{
	using System;
	using System.Xml;
	using System.Threading;

	public class TraceDataRecorder : IDisposable
	{
		#region > private fields <
		/// <summary>
		/// Does all service work; created in InitClass and set to null by Dispose(bool), so the
		/// public methods that call it need a live, undisposed instance.
		/// </summary>
		private TelriVio.SlTraceSvcWrapper m_SlTrace;
		/// <summary>
		/// Set by the constructors that take setup XML and by a completed Reset, so the next Start
		/// first runs Setup with the stored XML; Setup clears it on success, and the parameterless
		/// constructor leaves it false.
		/// </summary>
		private bool m_bImplicitSetupRequired;
		private Guid m_cbGuid;
		
		private bool m_bIsDisposed = false;
		/// <summary>
		/// Binary result of the last pulled recording; Start and Reset set it to null, and it stays
		/// null when ReportsXml is true or data is streamed.
		/// </summary>
		private TraceDataRecorderBinData m_DataBin;
		/// <summary>
		/// Guards m_State between the service callback thread and the State getter.
		/// </summary>
		private object oStateLock = new object();
		/// <summary>
		/// Guards the writes of m_sDataXml and m_DataBin made on the timer thread by
		/// GetRecordedData.
		/// </summary>
		private object oDataLock = new object();
		private string m_sServer = "";
		private TraceDataRecorderState m_State;
		private string m_sXmlSetup =  "";
		/// <summary>
		/// Chosen when collection runs, not at Start: true pulls XML, false pulls binary data.
		/// </summary>
		private bool m_bReportsXml = true;
		private string m_sDataXml = "";

		private StateChanged  m_dStateChanged;
		private NewXmlData m_dNewXmlData;
		private NewBinaryData m_dNewBinaryData;
		private DataCollectionCompleted m_dDataCollectionCompleted;
		private DataCollectionAborted m_dDataCollectionAborted;
		/// <summary>
		/// Set by OnNewDataFinished under m_oAllDataReceived and cleared by Start;
		/// OnStartDataCollection reads it to skip waiting when the finish callback already arrived.
		/// </summary>
		private bool m_bAsyncDataCollectionFinished = false;
		/// <summary>
		/// Set by the first phase of Reset when the recorder is not Stopped; the resulting stop
		/// schedules OnStartDataCollection, which reports an abort and calls Reset again to perform
		/// the real reset.
		/// </summary>
		private bool m_bResetPending = false;

		private object m_oAllDataReceived = new object();

		/// <summary>
		/// Created in InitClass without a due time, so it fires only after OnNewState calls Change.
		/// </summary>
		private Timer m_DataCollectionStartTimer;
		/// <summary>
		/// Passed as an int to the wrapper on Start and on both data fetches.
		/// </summary>
		private TraceDataOptions m_TraceDataOptions;

		/// <summary>
		/// Header and signal XML of the last recording, filled by the pull or by streaming
		/// callbacks and cleared by Start.
		/// </summary>
		private string m_sHeaderXml = "";
		private string m_sSignalsXml = "";

		#endregion

		#region > constructors <

		/// <summary>
		/// Leaves the setup XML and server empty and the implicit setup flag false, so Setup must
		/// be called explicitly before Start sends any setup.
		/// </summary>
		public TraceDataRecorder()
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.TraceDataRecorder");
			this.InitClass("", "");
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.TraceDataRecorder");
		}

		/// <summary>
		/// Passes an empty server to InitClass, so the wrapper is created for the empty server
		/// name; the first Start runs Setup with this XML.
		/// </summary>
		public TraceDataRecorder(string xmlSetup)
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.TraceDataRecorder");
			this.InitClass(xmlSetup, "");
			m_bImplicitSetupRequired = true;
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.TraceDataRecorder");
		}

		public TraceDataRecorder(string xmlSetup, string server)
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.TraceDataRecorder");
			this.InitClass(xmlSetup, server);
			m_bImplicitSetupRequired = true;
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.TraceDataRecorder");
		}

		#endregion

		#region > destructor / dispose <

		/// <summary>
		/// Runs only if Dispose was not called; it disposes the wrapper but not the timer, since
		/// Dispose(false) skips managed objects.
		/// </summary>
		~TraceDataRecorder()
		{
			// ensure there is not any more open connection to the SlTraceSvc
			// and perform a clean disconnect on the SlTraceSvc
			m_SlTrace?.UnSubscribe(new TelriVio.SlTraceSvcWrapperNewState(this.OnNewState));
			this.Dispose(false);
		}

		/// <summary>
		/// Removes the state callback registered in InitClass before the wrapper is disposed.
		/// </summary>
		public void Dispose()
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Dispose");
			// ensure there is not any more open connection to the SlTraceSvc
			// and perform a clean disconnect on the SlTraceSvc
			m_SlTrace?.UnSubscribe(new TelriVio.SlTraceSvcWrapperNewState(this.OnNewState));
			this.Dispose(true);
			// Prevents the finalizer from repeating the unsubscribe and dispose.
			GC.SuppressFinalize(this);
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Dispose");
		}

		#endregion

		#region > public functions <

		/// <summary>
		/// Parses the XML locally before sending it; malformed XML throws XmlException from LoadXml
		/// after m_sXmlSetup was already replaced, and the wrapper is not called.
		/// </summary>
		public void Setup(string xmlSetup)
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Setup");
			Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "XmlSetup = \r\n" + xmlSetup);
			m_sXmlSetup = xmlSetup;
			XmlDocument xmlDoc = new XmlDocument();
			// A null resolver keeps LoadXml from fetching external DTDs or entities.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(xmlSetup);
			// Only TelriVio.TraceDataRecorderException is wrapped; other exceptions pass through
			// and leave the implicit setup flag unchanged.
			try
			{
				m_SlTrace.Setup(m_sXmlSetup);
				m_bImplicitSetupRequired = false;
			}
			catch (TelriVio.TraceDataRecorderException ex)
			{
				Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.TraceDataRecorder, 180000, "TraceDataRecorder setup failed");
				throw new TraceDataRecorderException("TraceDataRecorder setup failed", 180000, ex);
			}
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Setup");
		}

		/// <summary>
		/// Clears the previous results first so DataXml, DataBin and the header and signal
		/// properties never show an older recording during the new one.
		/// </summary>
		public void Start()
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Start");
			m_sDataXml = "";
			m_DataBin = null;
			m_sHeaderXml = "";
			m_sSignalsXml = "";
			// Cleared so that collection after this recording waits for a new finish callback and
			// does not reuse the last one.
			m_bAsyncDataCollectionFinished = false;
			if (m_bImplicitSetupRequired == true)
			{
				Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "Implicit Setup Required ... \r\n");
				this.Setup(m_sXmlSetup);
			}
			try
			{
				m_SlTrace.Start((int)m_TraceDataOptions);
			}
			catch (TelriVio.TraceDataRecorderException ex)
			{
				Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.TraceDataRecorder, 180001, "TraceDataRecorder start failed");
				throw new TraceDataRecorderException("TraceDataRecorder start failed", 180001, ex);
			}
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Start");
		}

		/// <summary>
		/// The stop itself is reported later through OnNewState, which may schedule data
		/// collection.
		/// </summary>
		public void Stop()
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Stop");
			try
			{
				m_SlTrace.Stop();
			}
			catch (TelriVio.TraceDataRecorderException ex)
			{
				Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.TraceDataRecorder, 180002, "TraceDataRecorder stop failed");
				throw new TraceDataRecorderException("TraceDataRecorder stop failed", 180002, ex);
			}
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Stop");
		}

		/// <summary>
		/// Works in two phases. If the recorder is Recording, the first call sets m_bResetPending
		/// and stops. The stop callback arms the timer. OnStartDataCollection skips the pull,
		/// reports the abort with ErrorNo 0 and calls Reset again. That second call takes the
		/// pending branch, resets the wrapper and requires setup on the next Start. If the recorder
		/// is already Stopped, the reset happens at once.
		/// </summary>
		public void Reset()
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Reset");
			try
			{
				if (m_bResetPending == false)
				{
					if (this.State != TraceDataRecorderState.Stopped)
					{
						m_bResetPending = true;
						m_SlTrace.Stop();
						Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "    reset pending ...");
					}
					else
					{
						m_SlTrace.Reset();
						m_bResetPending = false;
						m_bImplicitSetupRequired = true;
					}
				}
				else
				{
					m_SlTrace.Reset();
					m_bResetPending = false;
					m_bImplicitSetupRequired = true;
					Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "    ... pending reset done.");
				}
				// Runs on both phases, so results are dropped as soon as a reset is requested.
				m_sDataXml = "";
				m_DataBin = null;
			}
			catch (TelriVio.TraceDataRecorderException ex)
			{
				Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.TraceDataRecorder, 180003, "TraceDataRecorder reset failed");
				throw new TraceDataRecorderException("TraceDataRecorder reset failed", 180003, ex);
			}
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Reset");
		}

		public void Subscribe(DataCollectionCompleted onCompleted, DataCollectionAborted onAborted)
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Subscribe(onCompleted, onAborted)");
			m_dDataCollectionCompleted += onCompleted;
			m_dDataCollectionAborted += onAborted;
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Subscribe");
		}

		/// <summary>
		/// Invokes the whole chain right away with the current state, so handlers added earlier
		/// also receive it again.
		/// </summary>
		public void Subscribe(StateChanged onNewState)
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Subscribe(onNewState)");
			m_dStateChanged += onNewState;
			m_dStateChanged(this.State);
			Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   \"StateChanged\" Delegates called !");
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Subscribe");
		}

		/// <summary>
		/// Subscribing the service with OnNewDataFinished makes collection after a stop wait for
		/// the finish callback instead of pulling; 10 is the minimum record count passed to the
		/// wrapper, and each call subscribes the wrapper again.
		/// </summary>
		public void Subscribe(NewXmlData onNewData)
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Subscribe(onNewXmlData)");
			m_dNewXmlData += onNewData;
			m_SlTrace.Subscribe
				(new TelriVio.SlTraceSvcWrapperNewXmlData(this.OnNewXmlData)
				, new TelriVio.SlTraceSvcWrapperDataCollectionFinshed(this.OnNewDataFinished)
				, 10);
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Subscribe");
		}

		/// <summary>
		/// Same as the XML overload but with the caller's minimum record count.
		/// </summary>
		public void Subscribe(NewXmlData onNewData, int MinimumRecords)
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Subscribe(onNewXmlData, MinimumRecords)");
			m_dNewXmlData += onNewData;
			m_SlTrace.Subscribe
				(new TelriVio.SlTraceSvcWrapperNewXmlData(this.OnNewXmlData)
				, new TelriVio.SlTraceSvcWrapperDataCollectionFinshed(this.OnNewDataFinished)
				, MinimumRecords);
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Subscribe");
		}

		/// <summary>
		/// Binary counterpart of the XML subscription, with the same finish callback and a minimum
		/// record count of 10.
		/// </summary>
		public void Subscribe(NewBinaryData onNewData)
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Subscribe(onNewBinaryData)");
			m_dNewBinaryData += onNewData;
			m_SlTrace.Subscribe
				(new TelriVio.SlTraceSvcWrapperNewBinData(this.OnNewBinaryData)
				, new TelriVio.SlTraceSvcWrapperDataCollectionFinshed(this.OnNewDataFinished)
				, 10);
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Subscribe");
		}

		public void Subscribe(NewBinaryData onNewData, int MinimumRecords)
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Subscribe(onNewBinaryData, MinimumRecords)");
			m_dNewBinaryData += onNewData;
			m_SlTrace.Subscribe
				(new TelriVio.SlTraceSvcWrapperNewBinData(this.OnNewBinaryData)
				, new TelriVio.SlTraceSvcWrapperDataCollectionFinshed(this.OnNewDataFinished)
				, MinimumRecords);
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.Subscribe");
		}

		/// <summary>
		/// Removes both handlers; once the chains are empty, OnNewState and OnStartDataCollection
		/// skip their calls.
		/// </summary>
		public void UnSubscribe(DataCollectionCompleted onCompleted, DataCollectionAborted onAborted)
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.UnSubscribe(onCompleted, onAborted)");
			m_dDataCollectionCompleted -= onCompleted;
			m_dDataCollectionAborted -= onAborted;
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.UnSubscribe");
		}

		public void UnSubscribe(StateChanged onNewState)
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.UnSubscribe(onNewState)");
			m_dStateChanged -= onNewState;
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.UnSubscribe");
		}

		public void UnSubscribe(NewXmlData onNewData)
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.UnSubscribe(NewXmlData onNewData)");
			m_dNewXmlData -= onNewData;
			// The service subscription, with its finish callback, is dropped only when no XML or
			// binary handler is left, since OnStartDataCollection waits for that callback while any is.
			if ((m_dNewXmlData == null) && (m_dNewBinaryData == null))
			{
				m_SlTrace.UnSubscribe();
			}
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.UnSubscribe");
		}

		public void UnSubscribe(NewBinaryData onNewData)
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.UnSubscribe(NewBinaryData onNewData)");
			m_dNewBinaryData -= onNewData;
			if ((m_dNewXmlData == null) && (m_dNewBinaryData == null))
			{
				m_SlTrace.UnSubscribe();
			}
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.UnSubscribe");
		}

		#endregion

		#region > public properties <

		public string XmlSetup
		{
			get { return m_sXmlSetup; }
		}

		/// <summary>
		/// Read under oDataLock because GetRecordedData writes it on the timer thread; it stays
		/// empty when data is streamed or ReportsXml is false.
		/// </summary>
		public string DataXml
		{
			get
			{
				string sData;
				lock (oDataLock)
				{
					sData = m_sDataXml;
				}
				return sData;
			}
		}
		
		/// <summary>
		/// Read without oDataLock; null unless the last pull was binary.
		/// </summary>
		public TraceDataRecorderBinData DataBin
		{
			get { return m_DataBin; }
		}

		/// <summary>
		/// The setter only stores the name; the wrapper built in InitClass keeps the server it was
		/// created with.
		/// </summary>
		public string Server
		{
			get { return m_sServer; }
			set { m_sServer = value; }
		}

		public bool ReportsXml
		{
			get
			{
				return m_bReportsXml;
			}
			set
			{
				m_bReportsXml = value;
			}
		}

		/// <summary>
		/// Returns the last state mapped by OnNewState, read under oStateLock.
		/// </summary>
		public TraceDataRecorderState State
		{
			get
			{
				TraceDataRecorderState state;
				lock (oStateLock)
				{
					state = m_State;
				}
				return state;
			}
		}

		public TraceDataOptions TraceDataOptions
		{
			get
			{
				return m_TraceDataOptions;
			}
			set
			{
				m_TraceDataOptions = value;
			}
		}

		/// <summary>
		/// Streaming callbacks keep the last non-empty header they saw, so a later chunk without a
		/// header does not clear it.
		/// </summary>
		public string LastRecordingHeaderXml
		{
			get { return m_sHeaderXml; }		
		}

		public string LastRecordingSignalsXml
		{
			get { return m_sSignalsXml; }		
		}

		#endregion

		#region > private helper functions <

		/// <summary>
		/// The license check comes first, so OperateMissingOptionException is thrown before any
		/// wrapper or timer exists.
		/// </summary>
		private void InitClass(string xmlSetup, string ncu)
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.InitClass");
			if (LicenseSvc.CheckOption() == false)
			{
				throw new OperateMissingOptionException("Elsavel Operate Option P66 missing !");
			}
			m_sXmlSetup = xmlSetup;
			m_sServer = ncu;
			m_cbGuid = System.Guid.NewGuid();
			m_TraceDataOptions = TraceDataOptions.None;
			m_sHeaderXml = "";
			m_sSignalsXml = "";

			// The state callback is registered here for the whole lifetime; Dispose and the
			// finalizer remove it.
			m_SlTrace = new TelriVio.SlTraceSvcWrapper(m_sServer);
			m_SlTrace.Subscribe(new TelriVio.SlTraceSvcWrapperNewState(this.OnNewState));

			// The Timer(callback) constructor sets no due time, so OnStartDataCollection runs only
			// after a Change call.
			TimerCallback callback = new TimerCallback(OnStartDataCollection);
			m_DataCollectionStartTimer = new Timer(callback);
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.InitClass");	
		}

		/// <summary>
		/// The timer is disposed only on explicit Dispose; the wrapper is disposed on both paths,
		/// and the flag makes later calls do nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			
			if (!m_bIsDisposed)
			{
				if (disposing)
				{
					// Release disposable objects used by this instance here.
					m_DataCollectionStartTimer.Dispose();
					m_DataCollectionStartTimer = null;
				}
				m_SlTrace?.Dispose();
				m_SlTrace = null;
			}
			m_bIsDisposed = true;
		}


		/// <summary>
		/// Returns the OuterXml of the first frameHeader element anywhere in the document, or "" if
		/// there is none; input that is not a well-formed document makes LoadXml throw.
		/// </summary>
		private string ProvideHeaderXml(string sIn)
		{
			string sOut = "";
			XmlDocument xmlDoc;
			xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(sIn);
			XmlNodeList xnl = xmlDoc.GetElementsByTagName("frameHeader");
			if (xnl.Count > 0)
			{
				sOut = xnl[0].OuterXml;
			}
			return sOut;
		}

		/// <summary>
		/// Concatenates every dataSignal element in document order with no enclosing element. For
		/// example, two signals give "&lt;dataSignal .../&gt;&lt;dataSignal .../&gt;", a fragment
		/// and not a document; "" if none.
		/// </summary>
		private string ProvideSignalsXml(string sIn)
		{
			string sOut = "";
			XmlDocument xmlDoc;
			xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(sIn);
			XmlNodeList xnl = xmlDoc.GetElementsByTagName("dataSignal");
			if (xnl.Count > 0)
			{
				for (int i = 0; i < xnl.Count; i++)
				{
					sOut += xnl[i].OuterXml;
				}
			}
			return sOut;
		}

		/// <summary>
		/// Pulls the whole recording as XML and refreshes the header and signal properties from it
		/// as a side effect.
		/// </summary>
		private string GetDataXml()
		{
			string sOut = m_SlTrace.GetDataXml((int)m_TraceDataOptions);
			m_sHeaderXml = this.ProvideHeaderXml(sOut);
			m_sSignalsXml = this.ProvideSignalsXml(sOut);
			return sOut;
		}

		/// <summary>
		/// Turns the wrapper's parallel arrays into datasets. For example, with timestamps {0.0,
		/// 0.5}, signalIds[0] {1, 5} and datums[0] {a, b}, Data[0] gets TimeOffset 0.0, Ids {1, 5}
		/// and Values {a, b}. Each signalIds[i] needs a matching datums[i] at least as long, and
		/// the error arrays need equal lengths.
		/// </summary>
		private TraceDataRecorderBinData GetDataBin()
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.GetDataBin");
			TraceDataRecorderBinData dataBin = new TraceDataRecorderBinData();
			// With null fields, Array.Resize creates new arrays of the exact sizes below.
			dataBin.Data = null;
			dataBin.Error = null;

			// get trace data from rdk interface
			double[] timestamps = new double[0];
			byte[][]  signalIds = new byte[0][];
			object[][]  datums = new object[0][];
			double[] errorTimestamps = new double[0];
			int[] errorCodes = new int[0];
			string sXmlHeader = "";
			string sXmlSignals = "";
			m_SlTrace.GetDataBin((int)m_TraceDataOptions, ref sXmlHeader, ref sXmlSignals, ref timestamps, ref signalIds, ref datums, ref errorTimestamps, ref errorCodes);
			m_sHeaderXml= sXmlHeader;
			m_sSignalsXml = sXmlSignals ;

			
			Array.Resize<TraceDataRecorderDataset>(ref dataBin.Data, timestamps.Length);
			Array.Resize<TraceDataRecorderErrorInterval>(ref dataBin.Error, errorTimestamps.Length);
			Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   no. of data records = " + timestamps.Length);
			for (int i = 0; i < timestamps.Length; i++)
			{
				dataBin.Data[i] = new TraceDataRecorderDataset();
				dataBin.Data[i].TimeOffset = timestamps[i];
				Array.Resize<int>(ref dataBin.Data[i].Ids, signalIds[i].Length);
				Array.Resize<object>(ref dataBin.Data[i].Values, datums[i].Length);
				for (int j = 0; j < signalIds[i].Length; j++)
				{
					// Signal ids arrive as bytes, so the widened ints range from 0 to 255.
					dataBin.Data[i].Ids[j] = (int)signalIds[i][j];
					dataBin.Data[i].Values[j] = datums[i][j];
				}
			}
			Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   no. of error records = " + errorCodes.Length);
			for (int i = 0; i < errorTimestamps.Length; i++)
			{
				dataBin.Error[i] = new TraceDataRecorderErrorInterval();
				dataBin.Error[i].TimeOffset = errorTimestamps[i];
				dataBin.Error[i].ErrorNo = errorCodes[i];
			}

			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.GetDataBin");
			return dataBin;
		}

		/// <summary>
		/// The slow fetch runs outside oDataLock and only the assignment is locked, so DataXml
		/// readers are not blocked during the download.
		/// </summary>
		private void GetRecordedData()
		{
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.GetRecordedData");
			if (m_bReportsXml == true)
			{
				Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   GetDataXml() ...");
				string sData = this.GetDataXml();
				Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   GetDataXml() done.");
				lock (oDataLock)
				{
					m_sDataXml = sData;
				}
			}
			else
			{
				Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   GetDataBin() ...");
				TraceDataRecorderBinData data = this.GetDataBin();
				Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   GetDataBin() done.");
				lock (oDataLock)
				{
					m_DataBin = data;
				}
			}
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.GetRecordedData");
		}

		#region > $EVENT_HANDLER$ <

		/// <summary>
		/// Maps service state numbers: 3 to WaitingForTrigger, 4 to Recording, 8 to Stopped with an
		/// abort report, and anything else to Stopped. Only the last case can schedule data
		/// collection.
		/// </summary>
		private void OnNewState(int trcSvcState, int error)
		{
			// this is an asynchron callback !!!
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.OnNewState");
			Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   state = " + trcSvcState.ToString() + ", error = " + error.ToString());
			bool  bdataAvailable = false;
			TraceDataRecorderState newState;
			TraceDataRecorderState oldState;
			lock (oStateLock)
			{
				oldState = m_State;
			}
			switch (trcSvcState)
			{
				case 3:
					newState = TraceDataRecorderState.WaitingForTrigger;
					break;
				case 4:
					newState = TraceDataRecorderState.Recording;
					break;
				case 8:
					newState = TraceDataRecorderState.Stopped;
					Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   traceStateFault => Stopped");
					// Aborted handlers get the wrapper's error number and text only when the fault
					// ends a recording; this case never arms the timer, so no completion follows.
					if ((oldState == TraceDataRecorderState.Recording) && (m_dDataCollectionAborted != null))
					{
						TraceDataRecorderError traceError = new TraceDataRecorderError();
						traceError.ErrorNo = m_SlTrace.GetErrorNo();
						traceError.Message = m_SlTrace.GetErrorText();
						m_dDataCollectionAborted(traceError);
						Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   \"Aborted\" Delegates called !");
					}
					break;
				default:
					newState = TraceDataRecorderState.Stopped;
					Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   new state = Stopped");
					// Only a stop that follows Recording means a trace was captured and its data
					// can be fetched. The stop that a pending Reset asked for while waiting for the
					// trigger also schedules the collection, which finishes the reset. Other stops
					// only report the state change.
					if ((oldState == TraceDataRecorderState.Recording) || ((oldState == TraceDataRecorderState.WaitingForTrigger) && (m_bResetPending == true)))
					{
						bdataAvailable = true;
					}
					break;
			}
			lock(oStateLock)
			{
				m_State = newState;
			}
			// Handlers run on the service callback thread, outside any lock, and only on a real
			// change, so a repeated notification of the same state is dropped.
			if (oldState != newState)
			{
				Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   new state = " + newState.ToString());
				if (m_dStateChanged != null)
				{
					m_dStateChanged(newState);
					Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   \"StateChanged\" Delegates called !");
				}
			}
			if (bdataAvailable) // => data available
			{
				// One-shot after 1000 ms; Change replaces any pending due time, so a second stop
				// within that time delays the single run instead of adding another.
				m_DataCollectionStartTimer.Change(1000, Timeout.Infinite); // dueTime (a little bit), no repeat => execute only once (in call)
				Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   \"DataCollection\" invoked !");
			}
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.OnNewState");
		}

		/// <summary>
		/// Forwards the chunk to the handlers first, then parses it to keep the header and signal
		/// XML; each chunk must be a well-formed document, or LoadXml throws after the handlers
		/// have run.
		/// </summary>
		private void OnNewXmlData(string xmlData)
		{
			// this is an asynchron callback !!!
			// unfortunately it may occur more than once
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.OnNewXmlData");
			Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, xmlData);
			if (m_dNewXmlData != null)
			{
				m_dNewXmlData(xmlData);
				string sHeaderXml = this.ProvideHeaderXml(xmlData);
				if (sHeaderXml.Length > 0)
				{
					m_sHeaderXml = sHeaderXml;
				}
				string sSignalsXml = this.ProvideSignalsXml(xmlData);
				if (sSignalsXml.Length > 0)
				{
					m_sSignalsXml = sSignalsXml;
				}

			}
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.OnNewXmlData");
		}

		/// <summary>
		/// Builds the same datasets as GetDataBin but only hands them to the handlers, so m_DataBin
		/// stays null in streaming mode.
		/// </summary>
		private void OnNewBinaryData(string sXmlHeader, string sXmlSignals, double[] timestamps, byte[][] signalIds, object[][] datums, double[] errorTimestamps, int[] errorCodes)
		{
			// this is an asynchron callback !!!
			// unfortunately it may occur more than once
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.OnNewBinData");
			if (m_dNewBinaryData != null)
			{
				if (sXmlHeader.Length > 0)
				{
					m_sHeaderXml = sXmlHeader;
				}
				if (sXmlSignals.Length > 0)
				{
					m_sSignalsXml = sXmlSignals;
				}

				TraceDataRecorderBinData dataBin = new TraceDataRecorderBinData();
			
				Array.Resize<TraceDataRecorderDataset>(ref dataBin.Data, timestamps.Length);
				Array.Resize<TraceDataRecorderErrorInterval>(ref dataBin.Error, errorTimestamps.Length);
				Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   no. of data records = " + timestamps.Length);
				for (int i = 0; i < timestamps.Length; i++)
				{
					dataBin.Data[i] = new TraceDataRecorderDataset();
					dataBin.Data[i].TimeOffset = timestamps[i];
					Array.Resize<int>(ref dataBin.Data[i].Ids, signalIds[i].Length);
					Array.Resize<object>(ref dataBin.Data[i].Values, datums[i].Length);
					for (int j = 0; j < signalIds[i].Length; j++)
					{
						dataBin.Data[i].Ids[j] = (int)signalIds[i][j];
						dataBin.Data[i].Values[j] = datums[i][j];
					}
				}
				Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   no. of error records = " + errorCodes.Length);
				for (int i = 0; i < errorTimestamps.Length; i++)
				{
					dataBin.Error[i] = new TraceDataRecorderErrorInterval();
					dataBin.Error[i].TimeOffset = errorTimestamps[i];
					dataBin.Error[i].ErrorNo = errorCodes[i];
				}
				m_dNewBinaryData(dataBin);
			}
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.OnNewBinData");
		}

		// event handler for asynch part of download data
		private void OnNewDataFinished()
		{
			// this is an asynchron callback !!!
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.OnNewDataFinished");
			lock (m_oAllDataReceived)
			{
				Monitor.Pulse(m_oAllDataReceived);
				m_bAsyncDataCollectionFinished = true;
			}
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.OnNewDataFinished");
		}

		/// <summary>
		/// Runs on a timer thread after a stop. With no streaming handlers it pulls the data unless
		/// a reset is pending, since Reset clears the results anyway; otherwise it waits for the
		/// finish callback.
		/// </summary>
		private void OnStartDataCollection(object o)
		{
			// so we do not need to Stop() explicitely
			// this is an asynchron callback !!!
			Logging.StepIn(SvcEnum.TraceDataRecorder, "TraceDataRecorder.OnStartDataCollection");
			if ((m_dNewXmlData == null) && (m_dNewBinaryData == null))
			{
				if (m_bResetPending == false)
				{
					Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   GetRecordedData ...");
					this.GetRecordedData();
				}
			}
			else // asynch dataCollection, 
			{	// wait for subscribers to finish
				// The wait below has no timeout, so this thread stays blocked until
				// OnNewDataFinished runs.
				if (m_bAsyncDataCollectionFinished == false)
				{
					Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   wait till all data is available ...");
					lock (m_oAllDataReceived)
					{
						// Blocks this timer thread until OnNewDataFinished pulses. The flag is checked
						// again under the lock it is set under, so a finish pulse that arrived after
						// the check above is not waited for.
						if (m_bAsyncDataCollectionFinished == false)
						{
							Monitor.Wait(m_oAllDataReceived);
						}
					}
				}
				Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   ... recorded data available.");
			}
			// During a pending reset, abort handlers get ErrorNo 0 and the fixed message, then
			// Reset runs its second phase; otherwise Completed handlers run, and DataXml or
			// DataBin already hold the pulled data.
			if (m_bResetPending == true)
			{
				if (m_dDataCollectionAborted != null)
				{
					TraceDataRecorderError traceError = new TraceDataRecorderError();
					traceError.ErrorNo = 0;
					traceError.Message = "Trace aborted by client initiated \"RESET\".";
					m_dDataCollectionAborted(traceError);
					Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   \"DataCollection aborted\" Delegates called !");
				}
				this.Reset();
			}
			else
			{
				if (m_dDataCollectionCompleted != null)
				{
					m_dDataCollectionCompleted();
					Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.TraceDataRecorder, 0, "   \"DataCollection finished\" Delegates called !");
				}
			}
			Logging.StepOut(SvcEnum.TraceDataRecorder, "TraceDataRecorder.OnStartDataCollection");
		}

		#endregion

		// following routine works under assumption data comes as follows: 
		// 1. start tags => contains cockpit header data
		// 2. data tags => contains data as n rows, always in specified order 
		// 3. end tags => end of document
		
		private string GetStartTags(string sXmlData)
		{
			// Returns everything up to and including the first "<dataFrame>". For example,
			// "<doc><dataFrame><rec time=..." gives "<doc><dataFrame>"; "" if the tag is absent.
			string sStartTags = "";
			string sDataStart = "<dataFrame>";
			int index = sXmlData.IndexOf(sDataStart);
			if (index > -1)
			{
				sStartTags = sXmlData.Substring(0, index + sDataStart.Length);
			}
			return sStartTags;
		}

		/// <summary>
		/// Returns the text from the first "&lt;/dataFrame&gt;" to the end, the tag included, or ""
		/// if it is absent.
		/// </summary>
		private string GetEndTags(string sXmlData)
		{
			string sEndTags = "";
			int index = sXmlData.IndexOf("</dataFrame>");
			if (index > -1)
			{
				sEndTags = sXmlData.Substring(index, sXmlData.Length - index);
			}
			return sEndTags;
		}

		/// <summary>
		/// Returns the text from the first "&lt;rec time" up to just before "&lt;/dataFrame&gt;";
		/// if that closing tag is missing or comes earlier, the length is negative and Substring
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		private string GetDataTags(string sXmlData)
		{
			string sDataTags = "";
			int index = sXmlData.IndexOf("<rec time");
			if (index > -1)
			{
				int index2 = sXmlData.IndexOf("</dataFrame>");
				sDataTags = sXmlData.Substring(index, index2 - index);
			}
			return sDataTags;
		}

		#endregion
	}
}
