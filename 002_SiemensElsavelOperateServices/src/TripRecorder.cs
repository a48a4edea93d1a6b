using System;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;
using TelriVio;

namespace Siemens.Elsavel.Operate.Services
{
	/// <summary>
	/// This class implements an ELSAVEL Operate Event Controller service.<br/>
	/// The Event Controller service allows you to track events such on Operate or any other
	/// application. Additionally also some PLC events are reported.
	/// With this service you can record and replay a log report and you are able to read
	/// or write user specific information to an existing report. This can be very helpful if
	/// you want to control OEM specific actions. For a crash report you can only read out
	/// the log file by using this service.
	/// </summary>
	public class TripRecorder : IDisposable
	{
		/// <summary>
		/// Delegate called when reading a crash log has completed.
		/// </summary>
		/// <param name="guid">async guid.</param>
		public delegate void CrashLogCompleted(Guid guid);

		/// <summary>
		/// Delegate called to report the progress of reading a crash log.
		/// </summary>
		/// <param name="guid">async guid.</param>
		/// <param name="value">Progress in percent.</param>
		public delegate void CrashLogProgress(Guid guid, int value);

		/// <summary>
		/// Delegate called when the recording state changes.
		/// </summary>
		/// <param name="isRecording">TRUE: service is recording, FALSE: service isn't recording.</param>
		public delegate void StatusChanged(bool isRecording);

		/// <summary>
		/// Delegate called when reading a trip log has completed.
		/// </summary>
		/// <param name="guid">async guid.</param>
		public delegate void TripLogCompleted(Guid guid);

		/// <summary>
		/// Delegate called to report the progress of reading a trip log.
		/// </summary>
		/// <param name="guid">async guid.</param>
		/// <param name="value">Progress in percent.</param>
		public delegate void TripLogProgress(Guid guid, int value);

		bool m_bIsDisposed = false;
		SlTripSvcWrapper m_oTripSvcWrapper = null;
	
		string m_sUsername;
		/// <summary>
		/// -1 until registerUser stores the ID returned by the wrapper.
		/// </summary>
		int m_lUserID = -1;   
		TripEvents[] m_aEvents;
		Guid m_Guid;				
		bool m_bIsRecording;
		bool m_bBusy;
		object m_oBusy;
		bool m_bWaitToReportProgress = true;   
		object m_oWaitToReportProgress = new object();  
		BackgroundWorker m_BackgroundWorkerGetLog;
		TripLogCompleted m_dTripLogCompleted; 
		TripLogProgress m_dTripLogProgress; 
		CrashLogCompleted m_dCrashLogCompleted;
		CrashLogProgress m_dCrashLogProgress; 	
		StatusChanged m_dStatusChanged;
		string m_sTrip = "trip";
		string m_sCrash = "crash";


		/// <summary>
		/// Returns TRUE if service is recording.
		/// </summary>
		public bool IsRecording
		{
			get
			{
				Logging.Log(TraceLevel.Verbose, SvcEnum.DataSvc, 0, "Property get IsRecording: " + m_bIsRecording.ToString());
				return m_bIsRecording;
			}
		}


		/// <summary>
		/// Getter returns the available trip events on the system.
		/// </summary>
		public TripEvents[] TripEvents
		{
			get
			{
				// Queries the controller on every read and overwrites the stored event set with
				// the result.
				m_aEvents = getTripIDs();
				Logging.Log(TraceLevel.Verbose, SvcEnum.DataSvc, 0, "Property get trip events");
				return m_aEvents;
			}
		}
		
		
		/// <summary>
		/// Getter returns the current Username.
		/// </summary>
		public string Username
		{
			get
			{
				Logging.Log(TraceLevel.Verbose, SvcEnum.DataSvc, 0, "Property get username: " + m_sUsername);
 				return m_sUsername;
			}
		}


		/// <summary>
		/// CTor 1
		/// </summary>
		public TripRecorder()
		{
			Logging.StepIn(SvcEnum.TripSvc, "TripSvc.TripSvc()");
			InitClass();
			Logging.StepOut(SvcEnum.TripSvc, "TripSvc.TripSvc");
		}


		/// <summary>
		/// CTor 2
		/// </summary>
		/// <param name="username">Username</param>
		public TripRecorder(string username)
		{
			Logging.StepIn(SvcEnum.TripSvc, "TripSvc.TripSvc(string Username)");
			InitClass();
			// Set after InitClass because InitClass writes the default username.
			m_sUsername = username;
			Logging.StepOut(SvcEnum.TripSvc, "TripSvc.TripSvc");
		}
		

		/// <summary>
		/// CTor 3
		/// </summary>
		/// <param name="username">Username</param>
		/// <param name="events"></param>
		public TripRecorder(string username, TripEvents[] events)
		{
			Logging.StepIn(SvcEnum.TripSvc, "TripSvc.TripSvc(string Username, TripEvents[] Events)");
			InitClass();
			m_sUsername = username;
			// Copies the caller's array; events must not be null. The events are only activated
			// when Start is called.
			m_aEvents = new TripEvents[events.Length];       
			System.Array.Copy(events, m_aEvents, events.Length); 
			Logging.StepOut(SvcEnum.TripSvc, "TripSvc.TripSvc");  
		}


		/// <summary>
		/// Starts the event recording.
		/// </summary>
		public void Start()
		{
			Logging.StepIn(SvcEnum.TripSvc, "TripSvc.Start()");
			// Start marks the instance busy, so a second Start throws until Stop, Reset, Cancel or
			// a completed async export clears the flag.
			SetBusy();
			// Events are activated before the user is registered. Stop and Reset undo these steps
			// in reverse order.
			activateTrip(m_aEvents);     
			registerUser(m_sUsername);
 			Logging.StepOut(SvcEnum.TripSvc, "TripSvc.Start");
		}		


		/// <summary>
		/// Starts the event recording with specific events to record.
		/// </summary>
		public void Start(TripEvents[] events)
		{
			Logging.StepIn(SvcEnum.TripSvc, "TripSvc.Start(TripEvents[] Events)");
			SetBusy();
			// Copies the array so later changes by the caller do not alter the recorded event set.
			m_aEvents = new TripEvents[events.Length];       
			System.Array.Copy(events, m_aEvents, events.Length); 			
			activateTrip(m_aEvents);     
			registerUser(m_sUsername);
			Logging.StepOut(SvcEnum.TripSvc, "TripSvc.Start");
		}


		/// <summary>
		/// Stops the event recording.
		/// </summary>
		public void Stop()
		{
			Logging.StepIn(SvcEnum.TripSvc, "TripSvc.Stop()");
			// Clears the busy flag first, so Start can be called again even if unregistering or
			// deactivating then throws.
			ResetBusy();
			// m_lUserID is still -1 if Start never registered a user.
			unregisterUser(m_lUserID); 
			deactivateTrip();
			Logging.StepOut(SvcEnum.TripSvc, "TripSvc.Stop");
		}


		/// <summary>
		/// Resets Event Controller service. 
		/// To continue recording Start has to be called afterwards.
		/// </summary>
		public void Reset()
		{
			Logging.StepIn(SvcEnum.TripSvc, "TripSvc.Reset()");
			ResetBusy();
			unregisterUser(m_lUserID);       
			deactivateTrip();
			// Empties every slot but keeps the length. A later Start() activates the same number
			// of default-valued entries.
			System.Array.Clear(m_aEvents, 0, m_aEvents.Length);
			Logging.StepOut(SvcEnum.TripSvc, "TripSvc.Reset");
		}


		/// <summary>
		/// Puts info in trace file.
		/// </summary>
		/// <param name="info">Content.</param>
		public void Write(string info)
		{
			Logging.StepIn(SvcEnum.TripSvc, "TripSvc.Write(" + info + ")");
			traceUserString(m_lUserID, 0, info);          
			Logging.StepOut(SvcEnum.TripSvc, "TripSvc.Write");
		}


		/// <summary>
		/// Puts info in trace file with specific username.
		/// </summary>
		/// <param name="info">Content.</param>
		/// <param name="username">Username</param>
		public void Write(string info, string username)
		{
			Logging.StepIn(SvcEnum.TripSvc, "TripSvc.Write(string info, string username)");
			// Re-registers under the new name, so this and later entries are traced with a new
			// user ID kept in m_lUserID.
			unregisterUser(m_lUserID);       			
			m_sUsername = username;
			registerUser(m_sUsername);
			traceUserString(m_lUserID, 0, info);          
			Logging.StepOut(SvcEnum.TripSvc, "TripSvc.Write");
		}
		

		/// <summary>
		/// Reads content of trip file.
		/// </summary>
		/// <param name="logFilename">Name of the new log file.</param>
		/// <remarks>
		/// This method reads a full content of an data file and write it to a new file that is transferred out 
		/// of the protected data area to the user editable area. This job can take up to 30 seconds. 
		/// To avoid a too long waiting time the method “GetTripLogAsync” is available.
		/// </remarks>
		public void GetTripLog(string logFilename)
		{
			Logging.StepIn(SvcEnum.TripSvc, "TripSvc.GetTripLog(" + logFilename + ")");
			try
			{
				m_oTripSvcWrapper.getLog(logFilename, true);
			}
			catch (TripSvcException e)
			{
				Logging.Log(TraceLevel.Error, SvcEnum.TripSvc, e.ErrorNumber, e.Message);
				// Wrapper errors are logged here and rethrown with the same message, number and
				// inner exception.
				throw new TripSvcException(e.Message, e.ErrorNumber, e.InnerException);
			}
			Logging.StepOut(SvcEnum.TripSvc, "TripSvc.GetTripLog");			
		}


		/// <summary>
		/// Reads content of trip file asynchronously.
		/// </summary>
		/// <param name="logFilename">Name of the new log file.</param>
		/// <param name="onComplete">Call which is called when action is completed.</param>
		/// <returns>async guid.</returns>
		public Guid GetTripLogAsync(string logFilename, TripLogCompleted onComplete)
		{
			return GetTripLogAsync(logFilename, onComplete, null);
		}

		
		/// <summary>
		/// Reads content of trip file asynchronously.
		/// </summary>
		/// <param name="logFilename">Name of the new log file.</param>
		/// OnCompleted: Call which is called when action is completed.
		/// <param name="onProgress">Call which is called when client shall be informed about progress.</param>		
		/// <returns>async guid.</returns>
		public Guid GetTripLogAsync(string logFilename, TripLogCompleted onCompleted, TripLogProgress onProgress)
		{
			Logging.StepIn(SvcEnum.TripSvc, "TripSvc.GetTripLogAsync(" + logFilename + ")");
			// Only one asynchronous export can run per instance at a time. A second request while
			// the worker is still running throws instead of replacing the callbacks.
			if (m_BackgroundWorkerGetLog != null)
			{
				if (m_BackgroundWorkerGetLog.IsBusy)
				{
					throw new TripRecorderBusyException("Instance busy !");				
				}
			}
			// Raised before the worker starts so that RunAsyncGetLog holds back until this method
			// has stored the delegates and the guid and is about to return.
			m_bWaitToReportProgress = true;
			// Each request gets a new guid, and the same guid is passed to every progress and
			// completion callback of that request, so clients can tell requests apart.
			m_Guid = Guid.NewGuid();  // async id			
			m_dTripLogCompleted = onCompleted;  
			m_dTripLogProgress = onProgress;  
			m_BackgroundWorkerGetLog = new BackgroundWorker();
			m_BackgroundWorkerGetLog.WorkerSupportsCancellation = true;  
			m_BackgroundWorkerGetLog.DoWork += RunAsyncGetLog;
			m_BackgroundWorkerGetLog.RunWorkerCompleted += OnGetTripLogCompleted;
			object[] Parameters = new object[2];
			Parameters[0] = m_sTrip;
			Parameters[1] = logFilename;
			m_BackgroundWorkerGetLog.RunWorkerAsync(Parameters);
			Logging.StepOut(SvcEnum.TripSvc, "TripSvc.GetTripLogAsync()");
			// Releases the waiting worker. Progress and completion therefore reach the client only
			// after it has received the guid returned below.
			lock(m_oWaitToReportProgress)
			{
				m_bWaitToReportProgress = false;
			}	
			return m_Guid;
		}
		

		/// <summary>
		/// Reads content of crash file.
		/// </summary>
		/// <param name="crashlogFilename">Name of the new log file.</param>
		/// <remarks>
		/// This method reads a full content of an data file and write it to a new file that is transferred out 
		/// of the protected data area to the user editable area. This job can take up to 30 seconds. 
		/// To avoid a too long waiting time the method “GetCrashLogAsync” is available.
		/// </remarks>
		public void GetCrashLog(string crashlogFilename)
		{
			Logging.StepIn(SvcEnum.TripSvc, "TripSvc.GetCrashLog(" + crashlogFilename + ")");
			try
			{
				m_oTripSvcWrapper.getCrashLog(crashlogFilename, true);
			}
			catch (TripSvcException e)
			{
				Logging.Log(TraceLevel.Error, SvcEnum.TripSvc, e.ErrorNumber, e.Message);
				throw new TripSvcException(e.Message, e.ErrorNumber, e.InnerException);
			}
			Logging.StepOut(SvcEnum.TripSvc, "TripSvc.GetCrashLog");		
		}


		/// <summary>
		/// Reads content of crash file asynchronously.
		/// </summary>
		/// <param name="crashlogFilename">Name of the new log file.</param>
		/// <param name="onCompleted">Call which is called when action is completed.</param>
		/// <returns>async guid.</returns>
		public Guid GetCrashLogAsync(string crashlogFilename, CrashLogCompleted onCompleted)
		{
			return GetCrashLogAsync(crashlogFilename, onCompleted, null);
		}	


		/// <summary>
		/// Reads content of crash file asynchronously.
		/// <param name="crashlogFilename">Name of the new log file.</param>
		/// <param name="onCompleted">Call which is called when action is completed.</param>
		/// <param name="onProgress">Call which is called when client shall be informed about progress.</param>
		/// </summary>
		/// <returns>async guid.</returns>
		public Guid GetCrashLogAsync(string crashlogFilename, CrashLogCompleted onCompleted, CrashLogProgress onProgress)
		{
			Logging.StepIn(SvcEnum.TripSvc, "TripSvc.GetCrashLogAsync(" + crashlogFilename + ")");
			if (m_BackgroundWorkerGetLog != null)
			{
				if (m_BackgroundWorkerGetLog.IsBusy)
				{
					throw new TripRecorderBusyException("Instance busy !");				
				}
			}			
			// Same handshake as in GetTripLogAsync: the worker waits until this flag is cleared
			// below.
			m_bWaitToReportProgress = true;
			m_Guid = Guid.NewGuid();  // async id			
			m_dCrashLogCompleted = onCompleted;  
			m_dCrashLogProgress = onProgress;  
			m_BackgroundWorkerGetLog = new BackgroundWorker();
			m_BackgroundWorkerGetLog.WorkerSupportsCancellation = true;  
			m_BackgroundWorkerGetLog.DoWork += RunAsyncGetLog;
			m_BackgroundWorkerGetLog.RunWorkerCompleted += OnGetCrashLogCompleted;
			object[] Parameters = new object[2];
			Parameters[0] = m_sCrash;
			Parameters[1] = crashlogFilename;
			m_BackgroundWorkerGetLog.RunWorkerAsync(Parameters);
			Logging.StepOut(SvcEnum.TripSvc, "TripSvc.GetCrashLogAsync()");
			// Releases the worker only after the guid has been created, so callbacks always carry
			// the value returned here.
			lock(m_oWaitToReportProgress)
			{
				m_bWaitToReportProgress = false;
			}	
			return m_Guid;
		}


		/// <summary>
		/// Stops further processing of asynchronous calls.
		/// </summary>
		/// <param name="asyncGuid">async guid from async call which shall be stopped.</param>
		public void Cancel(Guid asyncGuid)
		{
			// Clears all callbacks before stopping the worker, so no progress or completion
			// reaches the client after Cancel returns. Any running request is stopped whichever
			// guid is passed.
			m_dCrashLogProgress = null;
			m_dCrashLogCompleted = null;
			m_dTripLogCompleted	= null;
			m_dTripLogProgress = null;
			if (m_BackgroundWorkerGetLog != null)
			{
				m_BackgroundWorkerGetLog.CancelAsync();  		
				m_BackgroundWorkerGetLog.RunWorkerCompleted -= OnGetTripLogCompleted;
				m_BackgroundWorkerGetLog.RunWorkerCompleted -= OnGetCrashLogCompleted;
				m_BackgroundWorkerGetLog.Dispose();  
				m_BackgroundWorkerGetLog = null;  
			}
			ResetBusy();
		}


		/// <summary>
		/// Subscribes method to update according the state in TripRecorder. 
		/// If TripRecorder.IsRecording changes onStatusChanged will be called.
		/// </summary>
		/// <param name="onStatusChanged">Delegate to be called.</param>
		public void Subscribe(StatusChanged onStatusChanged)
		{
			 // A new subscriber is called at once with the current state, so it never has to wait
			 // for the next change to learn it.
			 m_dStatusChanged += onStatusChanged; 
		    if (m_dStatusChanged != null) m_dStatusChanged(m_bIsRecording);
		}


		/// <summary>
		/// UnSubscribes delegate.
		/// </summary>
		/// <param name="onStatusChanged"></param>
		public void UnSubscribe(StatusChanged onStatusChanged)
		{
			m_dStatusChanged -= onStatusChanged; 
		}

		/// <summary>
		/// Reads event controller status changes.
		/// </summary>
		/// <param name="isRecording">TRUE: service is recording, FALSE: service isn't recording.</param>
		private void OnTripSvcStatusChanged(bool isRecording)
		{
			Logging.StepIn(SvcEnum.TripSvc, "   TripSvc.OnTripSvcStatusChanged(" + isRecording.ToString() + ")");
			// Stored before notifying, so a subscriber reading IsRecording during the callback
			// sees the new value.
			m_bIsRecording = isRecording;
			if (m_dStatusChanged != null)
			{
				m_dStatusChanged(m_bIsRecording);
				Logging.Log(TraceLevel.Verbose, SvcEnum.TripSvc, 0, "   ... status reported to client.");
			}
			Logging.StepOut(SvcEnum.TripSvc, "   TripSvc.OnTripSvcStatusChanged");
		}		
		
		#region "Communication with NcK via MCP"


        /// <summary>
        /// Suspends tracing for a user.
        /// </summary>
        /// <param name="userID">ID of the user.</param>
        private void suspendUser(int userID)
        {
			Logging.StepIn(SvcEnum.TripSvc, "   TripSvc.suspendUser()");
			try
			{
				m_oTripSvcWrapper.suspendUser(userID);
			}
			catch (TripSvcException e)
			{
				Logging.Log(TraceLevel.Error, SvcEnum.TripSvc, e.ErrorNumber, e.Message);
				throw new TripSvcException(e.Message, e.ErrorNumber, e.InnerException);
			}
			Logging.StepOut(SvcEnum.TripSvc, "   TripSvc.suspendUser");
        }

        /// <summary>
        /// Resumes tracing for a user.
        /// </summary>
        /// <param name="userID">ID of the user.</param>
        private void resumeUser(int userID)
        {
			Logging.StepIn(SvcEnum.TripSvc, "   TripSvc.resumeUser()");
			try
			{
				m_oTripSvcWrapper.resumeUser(userID);
			}
			catch (TripSvcException e)
			{
				Logging.Log(TraceLevel.Error, SvcEnum.TripSvc, e.ErrorNumber, e.Message);
				throw new TripSvcException(e.Message, e.ErrorNumber, e.InnerException);
			}
			Logging.StepOut(SvcEnum.TripSvc, "   TripSvc.resumeUser");
        }		
		
		
		/// <summary>
		/// Puts info in trace file.
		/// </summary>
		/// <param name="userID">ID of the user.</param>
		/// <param name="traceLevel">Indicates the severity of a message</param>
		/// <param name="Message">Message to user.</param>
		private void traceUserString(int userID, int traceLevel, string Message)
		{
			Logging.StepIn(SvcEnum.TripSvc, "   TripSvc.traceUserString()");
			try
			{
				m_oTripSvcWrapper.traceUserString(userID, traceLevel, Message);
			}
			catch (TripSvcException e)
			{
				Logging.Log(TraceLevel.Error, SvcEnum.TripSvc, e.ErrorNumber, e.Message);
				throw new TripSvcException(e.Message, e.ErrorNumber, e.InnerException);
			}
			Logging.StepOut(SvcEnum.TripSvc, "   TripSvc.traceUserString");
		}
	

		/// <summary>
		/// Activates a specified group of event generators.
		/// A group consists ethier of a panel (e.g. TRIP_ID_PANEL) or an area (TRIP_ID_LOG).
		/// </summary>
		/// <param name="tripIds">Trip id to identify a group of event generators.</param>		
		private void activateTrip(TripEvents[] tripIds)
		{
			Logging.StepIn(SvcEnum.TripSvc, "   TripSvc.activate()");

			TripSvcWrapperTripEvents[] Events = new TripSvcWrapperTripEvents[tripIds.Length];
			for (int i = 0; i < tripIds.Length; ++i)
			{
				Events[i] = (TripSvcWrapperTripEvents)tripIds[i];
			}
			
			try
			{
				m_oTripSvcWrapper.activateTrip(Events);
			}
			catch (TripSvcException e)
			{
				Logging.Log(TraceLevel.Error, SvcEnum.TripSvc, e.ErrorNumber, e.Message);
				throw new TripSvcException(e.Message, e.ErrorNumber, e.InnerException);
			}
			Logging.StepOut(SvcEnum.TripSvc, "   TripSvc.activate");
		}


		/// <summary>
		/// Deactivates previously activated groups of event generators.
		/// </summary>
		private void deactivateTrip()
		{
			Logging.StepIn(SvcEnum.TripSvc, "   TripSvc.deactivate()");

			try
			{
					m_oTripSvcWrapper.deactivateTrip();
			}
			catch (TripSvcException e)
			{
				Logging.Log(TraceLevel.Error, SvcEnum.TripSvc, e.ErrorNumber, e.Message);
				throw new TripSvcException(e.Message, e.ErrorNumber, e.InnerException);
			}
			Logging.StepOut(SvcEnum.TripSvc, "   TripSvc.deactivate");
		}

	
		/// <summary>
		/// Gets a list of currently activated event generators.
		/// </summary>
		/// <returns></returns>
		private TripEvents[] getTripIDs()
		{
			Logging.StepIn(SvcEnum.TripSvc, "   TripSvc.getTripIDs()");

			TripSvcWrapperTripEvents[] tTripIds = null;

			try
			{
				tTripIds = m_oTripSvcWrapper.getTripIDs();
			}
			catch (TripSvcException e)
			{
				Logging.Log(TraceLevel.Error, SvcEnum.TripSvc, e.ErrorNumber, e.Message);
				throw new TripSvcException(e.Message, e.ErrorNumber, e.InnerException);
			}

			TripEvents[] tripIds = null;
			// Starts as an empty array rather than null, so callers always get an array, possibly
			// of length 0.
			System.Array.Resize(ref tripIds, 0);			
			for (int i = 0; i < tTripIds.Length; ++i)
			{
				// Zero entries from the wrapper are skipped. For example, a result of {3, 0, 5}
				// gives a two-element array.
				if (tTripIds[i] != 0)
				{
					System.Array.Resize(ref tripIds, tripIds.Length + 1);
					tripIds[tripIds.Length-1] = (TripEvents) tTripIds[i];
				}
			}
			Logging.StepOut(SvcEnum.TripSvc, "   TripSvc.getTripIDs");
			return tripIds;
		}


		/// <summary>
		/// Methods to register a user (user is inserted in list)
		/// </summary>
		/// <param name="user">the user that will be registered.</param>
		private void registerUser(string user)
		{
			Logging.StepIn(SvcEnum.TripSvc, "   TripSvc.registerUser()");
			try
			{
				m_lUserID = m_oTripSvcWrapper.registerUser(user);
			} 
			catch (TripSvcException e)
			{
				Logging.Log(TraceLevel.Error, SvcEnum.TripSvc, e.ErrorNumber, e.Message);
				throw new TripSvcException(e.Message, e.ErrorNumber, e.InnerException);
			}
			Logging.StepOut(SvcEnum.TripSvc, "   TripSvc.registerUser");		
		}


		/// <summary>
		/// Methods to unregister a user.
		/// </summary>
		/// <param name="userID">the ID of the user that will be unregistered.</param>
		private void unregisterUser(int userID)
		{
			Logging.StepIn(SvcEnum.TripSvc, "   TripSvc.unregisterUser()");
			try
			{
				m_oTripSvcWrapper.unregisterUser(userID);
			} 
			catch (TripSvcException e)
			{
				Logging.Log(TraceLevel.Error, SvcEnum.TripSvc, e.ErrorNumber, e.Message);
				throw new TripSvcException(e.Message, e.ErrorNumber, e.InnerException);
			}
			Logging.StepOut(SvcEnum.TripSvc, "   TripSvc.unregisterUser");
		}
		#endregion


		#region "Dispose"

		/// <summary>
		/// Disposes TripSvc
		/// </summary>
		public void Dispose()
		{
			Logging.StepIn(SvcEnum.TripSvc, "TripSvc.Dispose");
			Dispose(true); 
			System.GC.SuppressFinalize(this); 
			Logging.StepOut(SvcEnum.TripSvc, "TripSvc.Dispose");
		}


		/// <summary>
		/// Frees ressources.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose (bool disposing)
		{ 
			// A second Dispose does nothing. The flag is set even when called with disposing
			// false.
			if (!m_bIsDisposed)
			{
				if (disposing)
				{    
					if (m_BackgroundWorkerGetLog != null)
					{
						m_BackgroundWorkerGetLog.Dispose();
						m_BackgroundWorkerGetLog = null;
					}
					// The wrapper is finalised through fini before it is disposed, matching init
					// in InitClass.
					m_oTripSvcWrapper.fini();
					m_oTripSvcWrapper.Dispose();
					m_oTripSvcWrapper = null;
				} 
			} 
			m_bIsDisposed = true;
		}
		#endregion


		#region "Helpers"

		/// <summary>
		/// Inits class.
		/// </summary>
		void InitClass()    
		{
			Logging.StepIn(SvcEnum.TripSvc, "   TripSvc.InitClass");

			// The license check runs before any wrapper is created, so a missing option throws
			// without allocating controller resources.
			if (!LicenseSvc.CheckOption())
			{
				throw new OperateMissingOptionException("Elsavel Operate Option P66 missing !");
			}
			m_bIsRecording = false;
			// Starts with an empty event set, so Start() without events activates nothing and
			// Reset works on an empty array.
			Array.Resize(ref m_aEvents, 0);       
			try
			{
				// OnTripSvcStatusChanged is handed to the wrapper and is called for recording
				// state changes from the controller.
				m_oTripSvcWrapper= new SlTripSvcWrapper(OnTripSvcStatusChanged);
				m_oTripSvcWrapper.init();
			}
			catch (TripSvcException e)
			{
				Logging.Log(TraceLevel.Error, SvcEnum.TripSvc, e.ErrorNumber, e.Message);
				throw new TripSvcException(e.Message, e.ErrorNumber, e.InnerException);
			}
			// Default name used until a constructor or Write(info, username) replaces it.
			m_sUsername = ".NET Tripsvc";
			// Boxes the bool once. Locks use this box as their lock object, never m_bBusy, because
			// a bool cannot be locked and each boxing would create a different object.
			m_oBusy = m_bBusy;
			Logging.StepOut(SvcEnum.TripSvc, "   TripSvc.InitClass");
		}



		/// <summary>
		/// Sets busy-flag.
		/// </summary>
		void SetBusy()
		{
			// The check and the set happen under one lock, so two concurrent Start calls cannot
			// both pass. The second one throws TripRecorderBusyException.
			lock (m_oBusy)
			{
				if (m_bBusy)
				{
					throw new TripRecorderBusyException("Instance busy !");
				}
				else
				{
					m_bBusy = true;
				}
			}
		}


		/// <summary>
		/// Resets busy-flag.
		/// </summary>
		void ResetBusy()
		{
			lock (m_oBusy)
			{
				m_bBusy = false;
			}
		}
		#endregion

		/// <summary>
		/// OnGetTripLogCompleted (eventhandler).
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnGetTripLogCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			Logging.StepIn(SvcEnum.TripSvc, "TripSvc.OnGetTripLogCompleted");
			// The progress delegate is dropped first, so no progress report follows completion.
			if (m_dTripLogProgress != null)
			{
				m_dTripLogProgress = null;
			}
			// The busy flag is cleared before the client is told, so the completion callback finds
			// the instance no longer busy.
			ResetBusy();
			// A failed export is logged and not reported as completed.
			if (e.Error != null)
			{
				Logging.Log(TraceLevel.Error, SvcEnum.TripSvc, 0, "   getting the trip log failed, " + e.Error.Message);
			}
			else if (m_dTripLogCompleted != null) 
			{
				m_dTripLogCompleted(m_Guid);
				// Cleared after the call, so each completion callback runs only once per request.
				m_dTripLogCompleted = null;
				Logging.Log(TraceLevel.Verbose, SvcEnum.TripSvc, 0, "   client succesfully informed (completed).");
			}
			((BackgroundWorker)sender).Dispose();
			if (m_BackgroundWorkerGetLog == sender)
			{
				m_BackgroundWorkerGetLog = null;
			}
			Logging.StepOut(SvcEnum.TripSvc, "TripSvc.OnGetTripLogCompleted");
		}


		/// <summary>
		/// OnGetCrashLogCompleted (eventhandler).
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnGetCrashLogCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			Logging.StepIn(SvcEnum.TripSvc, "TripSvc.OnGetCrashLogCompleted");
			if (m_dCrashLogProgress != null)
			{
				m_dCrashLogProgress = null;
			}
			// Same order as the trip handler: busy is cleared before the client is informed.
			ResetBusy();
			if (e.Error != null)
			{
				Logging.Log(TraceLevel.Error, SvcEnum.TripSvc, 0, "   getting the crash log failed, " + e.Error.Message);
			}
			else if (m_dCrashLogCompleted != null) 
			{
				m_dCrashLogCompleted(m_Guid);
				m_dCrashLogCompleted = null;
				Logging.Log(TraceLevel.Verbose, SvcEnum.TripSvc, 0, "   client succesfully informed (completed).");
			}
			((BackgroundWorker)sender).Dispose();
			if (m_BackgroundWorkerGetLog == sender)
			{
				m_BackgroundWorkerGetLog = null;
			}
			Logging.StepOut(SvcEnum.TripSvc, "TripSvc.OnGetCrashLogCompleted");
		}


		/// <summary>
		/// Asynchron call for methods GetTripLog and GetCrashLog
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RunAsyncGetLog(object sender, DoWorkEventArgs e)
		{				
			Logging.StepIn(SvcEnum.TripSvc, "BW: TripSvc.RunAsyncGetLog");
			Logging.Log(TraceLevel.Verbose, SvcEnum.TripSvc, 0, "   BW: wait for calling function has exited.");
			// Polls every 10 ms until the starting method clears the flag. Without this wait, a
			// progress report could arrive before the client knows the guid.
			bool isProcessing = true;
			while (isProcessing)
			{
				lock(m_oWaitToReportProgress)
				{
					isProcessing = m_bWaitToReportProgress;
				}
				if (isProcessing)
				{
					Thread.Sleep(10);
				}
			}
			// Adds a short pause after the release so that the starting method has returned before
			// the first progress call.
			Thread.Sleep(10);
			Logging.Log(TraceLevel.Verbose, SvcEnum.TripSvc, 0, "   BW: continue ...");
			// Argument layout set by the async starters: [0] is "trip" or "crash", [1] is the
			// target file name.
			object[] OParameters = (object[])e.Argument;				
			if (OParameters[0].ToString() == m_sTrip)
			{
				if (m_dTripLogProgress != null)
				{
					// Progress has only two fixed steps, 10 before the blocking read and 100 after
					// it. A client will never see any value in between.
					m_dTripLogProgress(m_Guid, 10);   
				}
				// Exceptions here are not caught. The BackgroundWorker carries them into the
				// completed handler.
				m_oTripSvcWrapper.getLog(OParameters[1].ToString(), true);
				if (m_dTripLogProgress != null)
				{
					m_dTripLogProgress(m_Guid, 100);   
				}
			}
			if (OParameters[0].ToString() == m_sCrash)
			{
				if (m_dCrashLogProgress != null)
				{
					m_dCrashLogProgress(m_Guid, 10);   
				}
				m_oTripSvcWrapper.getCrashLog(OParameters[1].ToString(), true);
				if (m_dCrashLogProgress != null)
				{
					m_dCrashLogProgress(m_Guid, 100);   
				}
			}
			Logging.StepOut(SvcEnum.TripSvc, "BW: TripSvc.RunAsyncGetLog");
		}
	}
}
