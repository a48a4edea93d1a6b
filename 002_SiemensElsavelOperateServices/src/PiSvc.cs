#region Using directives
using System;
using System.Diagnostics;
using TelriVio;

#endregion

namespace Siemens.Elsavel.Operate.Services
{
    /// <summary>
    /// The Siemens.Elsavel.Operate.Services.PiSvc wrapper class creates an easy interface for 
    /// starting and stopping siemens pi services via the PiSvc tripleserver and for doing memory resets. 
    /// The type and the number of arguments to pass to selected PI service are pre-configured in a *.TEA file.  
    /// The command string used to execute the same PI service may differ depending upon the file deployment 
    /// (e.g. development or production environment).
    /// PiSvc executes the Start() and Stop() methods asynchronously. 
    /// </summary>
    public class PiSvc : IDisposable
    {
        #region enumerations
        /// <summary>
        /// Selects what Start() and Stop() do. It is set by whichever of PiArgs,
        /// PiBinaryCommand/PiBinaryBytes or PiStopCommand was assigned last.
        /// </summary>
        private enum PiType 
        { 
            typeUndefined,  
            typeStart,
            typeStartBinary,
            typeStop
        }
        #endregion

        #region private members
        private string m_sServer;
        private string[] m_sArgs;
        private string m_sBinaryCommand;
        private string m_sStopCommand;
        private byte[] m_cBytes;
        private PiSvcWrapper m_oPiWrapper;
        private SlPriority m_ePriorityFlag;
        private int m_nTimeout;
        private PiType m_ePiType;
        private bool m_bIsDisposed = false;
        #endregion
        #region constructors
        /// <summary>
        /// Creates a new <strong>Siemens.Elsavel.Operate.Services.PiSvc</strong> object.
        /// </summary>
        public PiSvc()
        {
            Logging.StepIn(SvcEnum.PiSvc, "PiSvc.PiSvc()");
            // No command is configured yet, so Start() and Stop() both throw ArgumentException
            // until a command property is set.
            m_ePiType = PiType.typeUndefined;
            InitClass("");
            Logging.StepOut(SvcEnum.PiSvc, "PiSvc.PiSvc");
        }
        /// <summary>
        /// Creates a new <strong>Siemens.Elsavel.Operate.Services.PiSvc</strong> object and 
        /// assigns a String array.
        /// </summary>
        /// <param name="PiArgs"> Arguments for conventional PI services (using Windows shellcommands) </param>
        public PiSvc(string[] PiArgs)
        {
            Logging.StepIn(SvcEnum.PiSvc, "PiSvc.PiSvc(System.String[] PiArgs)");
            // The property is set before InitClass. InitClass leaves the mode untouched, so this
            // order keeps the start mode. If the licence check fails, the constructor throws.
            this.PiArgs = PiArgs;
            InitClass("");
            Logging.StepOut(SvcEnum.PiSvc, "PiSvc.PiSvc");
        }
        /// <summary>
        /// Creates a new <strong>Siemens.Elsavel.Operate.Services.PiSvc</strong> object and 
        /// assigns a String array.
        /// </summary>
        /// <param name="PiArgs"> Arguments for conventional PI services (using Windows shellcommands) </param>
        public PiSvc(string[] PiArgs, string Server)
        {
            Logging.StepIn(SvcEnum.PiSvc, "PiSvc.PiSvc(System.String[] PiArgs)");
            this.PiArgs = PiArgs;
            InitClass(Server);
            Logging.StepOut(SvcEnum.PiSvc, "PiSvc.PiSvc");
        }
        /// <summary>
        /// Creates a new <strong>Siemens.Elsavel.Operate.Services.PiSvc</strong> object and 
        /// assigns a String array.
        /// </summary>
        /// <param name="PiBinaryCommand"> Binary PI command </param>
        /// <param name="PiBinaryBytes"> Arguments for Binary PI commands </param>
        public PiSvc(string PiBinaryCommand, byte[] PiBinaryBytes)
        {
            Logging.StepIn(SvcEnum.PiSvc, "PiSvc.PiSvc(System.String PiBinaryCommand, System.Byte[] PiBinaryBytes)");
            // Both setters select the binary mode. Start() then requires the command and the bytes
            // to be non-empty.
            this.PiBinaryCommand = PiBinaryCommand;
            this.PiBinaryBytes = PiBinaryBytes;
            InitClass("");
            Logging.StepOut(SvcEnum.PiSvc, "PiSvc.PiSvc");
        }
        /// <summary>
        /// Creates a new <strong>Siemens.Elsavel.Operate.Services.PiSvc</strong> object and 
        /// assigns a String array.
        /// </summary>
        /// <param name="PiBinaryCommand"> Binary PI command </param>
        /// <param name="PiBinaryBytes"> Arguments for Binary PI commands </param>
        public PiSvc(string PiBinaryCommand, byte[] PiBinaryBytes, string Server)
        {
            Logging.StepIn(SvcEnum.PiSvc, "PiSvc.PiSvc(System.String PiBinaryCommand, System.Byte[] PiBinaryBytes)");
            this.PiBinaryCommand = PiBinaryCommand;
            this.PiBinaryBytes = PiBinaryBytes;
            InitClass(Server);
            Logging.StepOut(SvcEnum.PiSvc, "PiSvc.PiSvc");
        }
        /// <summary>
        /// Creates a new <strong>Siemens.Elsavel.Operate.Services.PiSvc</strong> object and 
        /// assigns a String array.
        /// </summary>
        /// <param name="PiStopCommand">Stop command to perform on PI service.</param>
        public PiSvc(string PiStopCommand)
        {
            Logging.StepIn(SvcEnum.PiSvc, "PiSvc.PiSvc(System.String PiStopCommand)");
            // Selects the stop mode, so Start() on this object throws ArgumentException.
            this.PiStopCommand = PiStopCommand;
            InitClass("");
            Logging.StepOut(SvcEnum.PiSvc, "PiSvc.PiSvc");
        }
        /// <summary>
        /// Creates a new <strong>Siemens.Elsavel.Operate.Services.PiSvc</strong> object and 
        /// assigns a String array.
        /// </summary>
        /// <param name="PiStopCommand">Stop command to perform on PI service.</param>
        public PiSvc(string PiStopCommand, string Server)
        {
            Logging.StepIn(SvcEnum.PiSvc, "PiSvc.PiSvc(System.String PiStopCommand)");
            this.PiStopCommand = PiStopCommand;
            InitClass(Server);
            Logging.StepOut(SvcEnum.PiSvc, "PiSvc.PiSvc");
        }
        #endregion

        #region dispose this class
        /// <summary>
        /// Releases all resources used by this 
        /// Siemens.Elsavel.Operate.Services.PiSvc.
        /// </summary>
        public void Dispose()
        {
            Logging.StepIn(SvcEnum.PiSvc, "PiSvc.Dispose");
            Dispose(true);
            GC.SuppressFinalize(this);
            Logging.StepOut(SvcEnum.PiSvc, "PiSvc.Dispose");
        }
        #endregion

        // clients cannot access m_sServer, so provide a property
        public string Server
        {
            get 
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.PiSvc, 0, "Property get Server: " + m_sServer);
                return m_sServer; 
            }
            internal set
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.PiSvc, 0, "Property set Server: " + m_sServer);
                m_sServer = value;
            }
        }

        // clients cannot access m_sArgs, so provide a property
        public string[] PiArgs
        {
            get 
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.PiSvc, 0, "Property get PiArgs: " + m_sArgs.ToString());
                return m_sArgs; 
            }
            set
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.PiSvc, 0, "Property set PiArgs: " + value.ToString());
                // Assigning arguments switches to start mode even after a binary or stop command
                // was set. The other fields keep their values but are ignored by Start() and
                // Stop().
                m_ePiType = PiType.typeStart;
                m_sArgs = value;                
            }
        }
		
        // clients cannot access m_cBytes, so provide a property
        public byte[] PiBinaryBytes
        {
            get 
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.PiSvc, 0, "Property get PiBinaryBytes: " + m_cBytes.ToString());
                return m_cBytes; 
            }
            set
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.PiSvc, 0, "Property set PiBinaryBytes: " + value.ToString());
                // Setting either the bytes or the command switches to binary mode.
                m_ePiType = PiType.typeStartBinary; 
                m_cBytes = value;
            }
        }

        // clients cannot access m_sBinaryCommand, so provide a property
        public string PiBinaryCommand
        {
            get 
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.PiSvc, 0, "Property get PiBinaryCommand: " + m_sBinaryCommand.ToString());
                return m_sBinaryCommand; 
            }
            set
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.PiSvc, 0, "Property set PiBinaryCommand: " + value.ToString());
                m_ePiType = PiType.typeStartBinary; 
                m_sBinaryCommand = value;
            }
        }

        // clients cannot access m_sStopCommand, so provide a property
        public string PiStopCommand
        {
            get 
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.PiSvc, 0, "Property get PiStopCommand: " + m_sStopCommand);
                return m_sStopCommand; 
            }
            set
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.PiSvc, 0, "Property set PiStopCommand: " + value);
                // Stop mode is the only one Stop() accepts, and Start() rejects it.
                m_ePiType = PiType.typeStop;
                m_sStopCommand = value;
            }
        }

        // clients cannot access m_nTimeout, so provide a property
        public UInt32 Timeout
        {
            get 
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.PiSvc, 0, "Property get Timeout: " + m_nTimeout.ToString());
                return (uint)m_nTimeout; 
            }
            set
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.PiSvc, 0, "Property set Timeout: " + value.ToString());
                // Values up to int.MaxValue pass through unchanged. Larger values wrap to a
                // negative int, e.g. 3000000000 is stored as -1294967296. The getter casts back,
                // so it still returns 3000000000.
                m_nTimeout = (int)value; 
            }
        }

        /// <summary>
        /// Get or set the priority flag.
        /// </summary>
        public SlPriority PriorityFlag
        {
            get
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.PiSvc, 0, "Property get PriorityFlag: " + m_ePriorityFlag.ToString());
                return m_ePriorityFlag;
            }
            set
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.PiSvc, 0, "Property set PriorityFlag: " + value.ToString());
                m_ePriorityFlag = value;
            }
        }

        /// <summary>
        /// Starts PI service configured in the TEA file.
        /// </summary>
        /// 
        /// <exception cref="System.ArgumentException"> Parameter(s) not set !</exception> 
        /// <exception cref="Siemens.Elsavel.Operate.Services.PiSvcException"> See Pi Service Exception class </exception>
        public void Start()
        {
            Logging.StepIn(SvcEnum.PiSvc, "PiSvc.Start");
			switch (m_ePiType)
        		{
                		case PiType.typeStart:
                			// Empty arguments are rejected before any controller call.
                			if(m_sArgs.Length == 0 )
					            throw new ArgumentException("Parameter \"PiArgs\" not set !");
					            StartPiService();
					            break;
				case PiType.typeStartBinary:
					            // Both the command and the bytes must be non-empty. Either one
					            // being empty throws.
					            if(m_sBinaryCommand.Length == 0 || m_cBytes.Length == 0)
					            throw new ArgumentException("Parameter \"Command\" or parameter \"Bytes\" not set !");
					            StartPiServiceBinary();
					            break;
				// Reached for typeUndefined and typeStop. An object configured to stop cannot be
				// started.
				default:
					            throw new ArgumentException("No parameters for Start() command available !");
			}
            Logging.StepOut(SvcEnum.PiSvc, "PiSvc.Start");
        }

        /// <summary>
        /// Stops PI service configured in the TEA file.
        /// </summary>
        /// 
        /// <exception cref="System.ArgumentException"> Parameter(s) not set !</exception> 
        /// <exception cref="Siemens.Elsavel.Operate.Services.PiSvcException"> See Pi Service Exception class </exception>
        public void Stop()
        {
            Logging.StepIn(SvcEnum.PiSvc, "PiSvc.Stop");
            switch (m_ePiType)
            {
                case PiType.typeStop:
                    if (m_sStopCommand.Length == 0)
                        throw new ArgumentException("Parameter \"PiStopCommand\" not set !");
                    StopPiService();
                    break;
                // Reached for typeUndefined, typeStart and typeStartBinary.
                default:
                    throw new ArgumentException("No parameters for Stop() command available !");
            }
            Logging.StepOut(SvcEnum.PiSvc, "PiSvc.Stop");
        }

        /// <summary>
		/// With this method current PLC memory settings will be removed and mask.ini,
		/// drives.ini, axes.ini will be reloaded. The ncu 'reset' take place automatically.
		/// This resets also the T, M, H memory contents, FIFO1, spindle motor information,
		/// positioning enable position, and skip level information. Specific structures 
		/// will be initialized dependent on the settings present in the corresponding
		/// mask.ini, drives.ini and axes.ini.
		/// </summary>
		///
		/// <exception cref="System.ArgumentException"> Parameter(s) not set !</exception> 
		/// <exception cref="Siemens.Elsavel.Operate.Services.PiSvcException"> See Pi Service Exception class </exception>
        public void PlcMemoryReset()
        {
            Logging.StepIn(SvcEnum.PiSvc, "PiSvc.PlcMemoryReset");
            try
            {
                // Uses the wrapper bound to the server given at construction, or to the one from
                // the last PlcMemoryReset(Server) call.
                m_oPiWrapper.PlcMemoryReset();
            }
            catch (TelriVio.PiSvcException e)
            {
                throw new PiSvcException(e.Message, e.ErrorNumber, e);
            }
            Logging.StepOut(SvcEnum.PiSvc, "PiSvc.PlcMemoryReset");
        }

        /// <summary>
		/// With this method current PLC memory settings will be removed and mask.ini,
		/// drives.ini, axes.ini will be reloaded. The ncu 'reset' take place automatically.
		/// This resets also the T, M, H memory contents, FIFO1, spindle motor information,
		/// positioning enable position, and skip level information. Specific structures 
		/// will be initialized dependent on the settings present in the corresponding
		/// mask.ini, drives.ini and axes.ini.
		/// </summary>
        public void PlcMemoryReset(string Server)
        {
            Logging.StepIn(SvcEnum.PiSvc, "PiSvc.PlcMemoryReset(" + Server + ")");
            // The new server stays in effect for every later call on this object, including
            // Start() and Stop().
            m_sServer = Server;
            try
            {
                // The old wrapper is released before a new one is bound to the given server.
                if (m_oPiWrapper != null)
                    m_oPiWrapper.Dispose();
                m_oPiWrapper = new PiSvcWrapper(m_sServer);
                // The inner call already throws this namespace's PiSvcException, which the catch
                // below does not match, so it propagates unchanged. The catch covers only disposal
                // and creation of the wrapper.
                this.PlcMemoryReset();
            }
            catch (TelriVio.PiSvcException e)
            {
                throw new PiSvcException(e.Message, e.ErrorNumber, e);
            }
            Logging.StepOut(SvcEnum.PiSvc, "PiSvc.PlcMemoryReset");
        }

        #region Private members
		/// <summary>
        /// Datenelemente für Klasse initialisieren
        /// </summary>
        private void InitClass(string sServer)
        {
            Logging.StepIn(SvcEnum.PiSvc, "PiSvc.InitClass");
            Logging.Log(TraceLevel.Verbose, SvcEnum.PiSvc, 0, "   server = " + sServer);
            
            // The licence check runs before any wrapper is created. Without the option, every
            // constructor throws OperateMissingOptionException.
            if (LicenseSvc.CheckOption() == false)
                throw new OperateMissingOptionException("Elsavel Operate Option P66 missing !");
            try
            {
                m_sServer = sServer;
                m_oPiWrapper = new PiSvcWrapper(m_sServer);
                // Defaults for every new object. Timeout and PriorityFlag can change them before
                // Start() or Stop().
                m_nTimeout = 20000; 
                m_ePriorityFlag = SlPriority.defaultPriority;
            }
            catch (Exception ex)
            {
                // Any failure here becomes a PiSvcException carrying only the message. The error
                // number and the original exception are not kept.
                throw new PiSvcException(ex.Message);
            }
            Logging.StepOut(SvcEnum.PiSvc, "PiSvc.InitClass");
        }
        #region dispose this class
        protected virtual void Dispose(bool disposing)
        {
            if (!m_bIsDisposed)
            {
                if (disposing)
                {
                    // The wrapper is released only on the explicit Dispose path.
                    m_oPiWrapper.Dispose();
                    m_oPiWrapper = null;
                }
            }
            // The flag is set on both paths, so a later Dispose(true) does nothing.
            m_bIsDisposed = true;
        }
        #endregion
        /// <summary>
        /// Starts PI service. Internal used by Start() method.
        /// </summary>
         /// <exception cref="Siemens.Elsavel.Operate.Services.PiSvcException"> See Pi Service Exception class </exception>
       private void StartPiService()
        {
            Logging.StepIn(SvcEnum.PiSvc, "PiSvc.StartPiService");
            try
            {
                // The priority reaches the wrapper as its int value, as in the binary start and
                // stop calls.
                m_oPiWrapper.Start(m_sArgs, m_nTimeout, (int)m_ePriorityFlag);
            }
            catch (TelriVio.PiSvcException e)
            {
                throw new PiSvcException(e.Message, e.ErrorNumber, e);
            }
            Logging.StepOut(SvcEnum.PiSvc, "PiSvc.StartPiService");
        }
        /// <summary>
        /// Starts PI service with binary data. Internal used by Start() method.
        /// </summary>
        private void StartPiServiceBinary()
        {
            Logging.StepIn(SvcEnum.PiSvc, "PiSvc.StartPiServiceBinary");
            try
            {
                m_oPiWrapper.StartBinary(m_sBinaryCommand, m_cBytes, m_nTimeout, (int)m_ePriorityFlag);
            }
            catch (TelriVio.PiSvcException e)
            {
                throw new PiSvcException(e.Message, e.ErrorNumber, e);
            }
            Logging.StepOut(SvcEnum.PiSvc, "PiSvc.StartPiServiceBinary");
        }
        /// <summary>
        /// Stops PI service. Internal used by Stop() method.
        /// </summary>
        private void StopPiService()
        {
            Logging.StepIn(SvcEnum.PiSvc, "PiSvc.StopPiService");
            try
            {
                m_oPiWrapper.Stop(m_sStopCommand, m_nTimeout, (int)m_ePriorityFlag);
            }
            catch (TelriVio.PiSvcException e)
            {
                throw new PiSvcException(e.Message, e.ErrorNumber, e);
            }
            Logging.StepOut(SvcEnum.PiSvc, "PiSvc.StopPiService");
        }
        #endregion
    }
}
