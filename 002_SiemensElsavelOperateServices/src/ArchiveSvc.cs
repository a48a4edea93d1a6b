/**
 * ArchiveSvc (C++ wrapper)
 * Core archive service which encapsulates all archive functions
 *
 * @file        ArchiveSvc.cs
*/


using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using TelriVio;
using System.Threading;
using System.IO;
using WrapperArchiveSvcException = TelriVio.ArchiveSvcException;
using WrapperSetupArchiveComponent = TelriVio.SetupArchiveComponent;



namespace Siemens.Elsavel.Operate.Services
{
    /// <summary>
    /// Service for reading or creating 802 archives.
    /// </summary> 
    public class ArchiveSvc : IDisposable
    {

        //--------------------------------------------------------
        // COTR & DESTRUCTOR
        //--------------------------------------------------------
        #region COTR & DISPOSE

        /// <summary>
        /// Creates a new ArchiveSvc instance.
        /// </summary>
        public ArchiveSvc()
        {

            // Trace program flow 
            Logging.StepIn(SvcEnum.AlarmSvc, "ArchiveSvc.ArchiveSvc()");
            // "" selects the local server.
            InitArchiveSvc("");
            // Trace program flow 
            Logging.StepOut(SvcEnum.AlarmSvc, "ArchiveSvc.ArchiveSvc()");
        }


        /// <summary>
        /// Creates a new ArchiveSvc instance which connects to the specified server.
        /// </summary>
        /// <param name="server">hmi server to connect to</param>
        public ArchiveSvc(string server)
        {
            // Trace program flow 
            Logging.StepIn(SvcEnum.AlarmSvc, "ArchiveSvc.ArchiveSvc(" + "\"" + server + "\"" + ")");
            InitArchiveSvc(server);
            // Trace program flow 
            Logging.StepOut(SvcEnum.AlarmSvc, "ArchiveSvc.ArchiveSvc");
        }      


        /// <summary>
        /// Destructor 
        /// </summary>
        ~ArchiveSvc()
        {
            // false means only the wrapper instance is released; worker and callbacks are left to
            // the garbage collector.
            Dispose(false);
        }


        /// <summary>
        /// User callable 
        /// Releases internal object. Typically, call when finished working with the object.
        /// Can be called even if other references to the object are active.
        /// It is an error to call this method more than one time.
        /// </summary>
        public void Dispose()
        {
            // Trace program flow 
            Logging.StepIn(SvcEnum.AlarmSvc, "ArchiveSvc.Dispose");
            Dispose(true);
            // Dispose(true) has already released everything, so the finalizer must not run again.
            GC.SuppressFinalize(this);
            // Trace program flow 
            Logging.StepOut(SvcEnum.AlarmSvc, "ArchiveSvc.Dispose");
        }  

        #endregion COTR & DISPOSE

        //--------------------------------------------------------
        // PROPERTIES
        //--------------------------------------------------------
        #region PROPERTIES

        /// <summary>
        /// Identification of hmi server to connect to.
        /// Use "" for accessing local server.
        /// </summary>
        public string Server
        { 
            get
            {
                Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "Property get Server: " + m_Server);
                return m_Server; 
            }

            // Only code in this assembly can change the server. Clients fix it through the
            // constructor.
            internal set
            {
                Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DataSvc, 0, "Property set Server: " + value);
                m_Server = value;
            }
        }

        #endregion PROPERTIES

        //--------------------------------------------------------
        // USER INTERFACE
        //-------------------------------------------------------- 
        #region READING

        /// <summary>
        /// Reads all files of a given archive and stores them to their default HMI paths.
        /// </summary>
        /// <param name="archive">archive to read</param>
        /// <param name="onArchiveReadCompleted">callback to be invoked when the read is done.</param>
        /// <returns>generated guid</returns>
        public Guid ReadArchiveAsync(string archive,
                                     ArchiveSvcActionCompleted onArchiveReadCompleted)
        {
            // No progress or status callback is passed. Questions raised during the read, such as
            // overwrite or NCU version, are then confirmed with true by the background worker.
            return ReadArchiveAsync(archive,
                                    onArchiveReadCompleted,
                                    (ArchiveSvcActionProgress)null,
                                    (ArchiveSvcStatusChanged)null);
        }


        /// <summary>
        /// Reads all files of a given archive and stores them to their default HMI paths.
        /// </summary>
        /// <param name="archive">archive to read</param>
        /// <param name="onArchiveReadCompleted">callback to be invoked when the read is done.</param>
        /// <param name="onArchiveReadProgress">callback to be invoked on percentage progress.</param>
        /// <returns>generated guid</returns>
        public Guid ReadArchiveAsync(string archive,
                                     ArchiveSvcActionCompleted onArchiveReadCompleted,
                                     ArchiveSvcActionProgress onArchiveReadProgress)
        {
            return ReadArchiveAsync(archive,
                                    onArchiveReadCompleted,
                                    onArchiveReadProgress,
                                    (ArchiveSvcStatusChanged)null);
        }


        /// <summary>
        /// Reads all files of a given archive and stores them to their default HMI paths.
        /// </summary>
        /// <param name="archive">archive to read</param>
        /// <param name="onArchiveReadCompleted">callback to be invoked when the read is done.</param>
        /// <param name="onArchiveReadProgress">callback to be invoked on percentage progress.</param>
        /// <param name="onArchiveSvcStatusChanged">if != null: callback to be invoked to report infos, errors and questions.</param>
        /// <returns>generated guid</returns>
        public Guid ReadArchiveAsync(string archive,
                                     ArchiveSvcActionCompleted onArchiveReadCompleted,
                                     ArchiveSvcActionProgress onArchiveReadProgress,
                                     ArchiveSvcStatusChanged onArchiveSvcStatusChanged)
        {
            // Only one operation can run per instance. SetBusy runs before the new guid is made,
            // so a call rejected as busy leaves the running operation's guid untouched.
            Logging.StepIn(SvcEnum.AlarmSvc, "ArchiveSvc.ReadArchiveAsync()");
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.AlarmSvc, 0, "   archive = " + archive);
            if (onArchiveReadProgress      != null) Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.AlarmSvc, 0, "   report progress.");    
            if (onArchiveSvcStatusChanged  != null) Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.AlarmSvc, 0, "   report info, error and questions.");                                       

            // Instance busy ?
            SetBusy();

            // Generate guid
            m_Guid = Guid.NewGuid();

            // Call wrapper
            try
            {
                // The client callbacks are added before the wrapper call below, because the wrapper
                // may report statuses before it returns. If it throws, they are removed again, and
                // the wrapper exception is rethrown as ArchiveSvcException.
                // Register client methods
                m_CompletedCallback     += onArchiveReadCompleted;
                m_ProgressCallback      += onArchiveReadProgress;
                // Only the read path keeps a status callback. With null here, the worker answers
                // the four question requests with true on its own.
                m_StatusChangedCallback += onArchiveSvcStatusChanged; 

                m_ArchiveSvcWrapper.ReadArchiveAsync(archive,
                                                     new SlArchiveNewStatus(OnNewStatus), 
                                                     m_Server, 
                                                     false);
            }
            catch (WrapperArchiveSvcException ex)
            {
                m_CompletedCallback     -= onArchiveReadCompleted;
                m_ProgressCallback      -= onArchiveReadProgress;
                m_StatusChangedCallback -= onArchiveSvcStatusChanged;
                Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.ArchiveSvc, 0, "Reading Archive failed, " + ex.Message + ", errno: " + ex.ErrorNumber);                                 
                // The wrapper's error number and the original exception are kept, so callers can
                // evaluate ErrorNumber without referencing the wrapper assembly.
                ResetBusy();
                throw new ArchiveSvcException(ex.Message, ex.ErrorNumber, ex);
            }  
            
            Logging.StepOut(SvcEnum.AlarmSvc, "ArchiveSvc.ReadArchiveAsync()");
            return m_Guid;
        }

        #endregion READING


        #region CREATING SETUP ARCHIVE

        /// <summary>
        /// Creates a setup archive.
        /// </summary>
        /// <param name="archive">full name of created archive: D:\archive1.802</param>
        /// <param name="components">components to store</param>
        /// <param name="additionalFiles">additional files to store</param>
        /// <param name="creator">user name</param>
        /// <param name="comment">comment</param>
        /// <param name="onArchiveCreateCompleted">callback to be invoked when the read is done.</param>
        /// <returns>generated guid</returns>
        public Guid CreateSetupArchiveAsync(string archive,
                                            SetupArchiveComponent[] components,
                                            string[] additionalFiles,
                                            string creator,
                                            string comment,
                                            ArchiveSvcActionCompleted onArchiveCreateCompleted)
        {
            // The returned value is the m_Guid set by the inner call. That call throws rather than
            // returns on failure, so a stale guid is never handed back.
            CreateSetupArchiveAsync(archive, components, additionalFiles, creator, comment,
                                    onArchiveCreateCompleted, (ArchiveSvcActionProgress)null);

            return m_Guid;
        }


        /// <summary>
        /// Creates a setup archive.
        /// </summary>
        /// <param name="archive">full name of created archive: D:\archive1.802</param>
        /// <param name="components">components to store</param>
        /// <param name="additionalFiles">additional files to store</param>
        /// <param name="creator">user name</param>
        /// <param name="comment">comment</param>
        /// <param name="onArchiveCreateCompleted">callback to be invoked when the read is done.</param>
        /// <param name="onArchiveCreateProgress">callback to be invoked on percentage progress.</param>
        /// <returns>generated guid</returns>
        public Guid CreateSetupArchiveAsync(string archive,
                                            SetupArchiveComponent[] components,
                                            string[] additionalFiles,
                                            string creator,
                                            string comment,
                                            ArchiveSvcActionCompleted onArchiveCreateCompleted,
                                            ArchiveSvcActionProgress onArchiveCreateProgress)
        {
            Logging.StepIn(SvcEnum.AlarmSvc, "ArchiveSvc.CreateSetupArchiveAsync()");
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.AlarmSvc, 0, "   archive = " + archive);
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.AlarmSvc, 0, "   creator = " + creator);
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.AlarmSvc, 0, "   comment = " + comment);
            if (onArchiveCreateProgress != null) Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.AlarmSvc, 0, "   report progress.");
            // Instance busy ?
            SetBusy();

            // Generate guid
            m_Guid = Guid.NewGuid();

            // Call wrapper
            try
            {
                // A null components array becomes an empty enum array, not null.
                Enum[] _components = SetupArchiveComponents(components);
                // Unlike components, a null additionalFiles stays null when it reaches the
                // wrapper.
                string[] _additionalFiles = ConvertBackslashesToSlashes(additionalFiles);

                // Register client methods
                m_CompletedCallback += onArchiveCreateCompleted;
                m_ProgressCallback  += onArchiveCreateProgress; 
                // Assigned rather than combined, so no status callback is active for creation.
                // Overwrite, new filename and confirm requests are then always answered with true
                // by the worker.
                m_StatusChangedCallback = null;     // not used

                m_ArchiveSvcWrapper.CreateSetupArchiveAsync(archive,
                                                            _components,
                                                            _additionalFiles,
                                                            new SlArchiveNewStatus(OnNewStatus), 
                                                            m_Server, 
                                                            true, 
                                                            creator, 
                                                            comment);
            }
            catch (WrapperArchiveSvcException ex)
            {
                m_CompletedCallback -= onArchiveCreateCompleted;
                m_ProgressCallback  -= onArchiveCreateProgress;
                Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.ArchiveSvc, 0, "Creating Setup Archive failed, " + ex.Message + ", errno: " + ex.ErrorNumber);
                ResetBusy();
                throw new ArchiveSvcException(ex.Message, ex.ErrorNumber, ex);
            }

            Logging.StepOut(SvcEnum.AlarmSvc, "ArchiveSvc.CreateSetupArchiveAsync()");
            return m_Guid;
        }

        #endregion CREATING SETUP ARCHIVE 


        #region CREATING PLC UPGRADE ARCHIVE

        /// <summary>
        /// Creates a plc upgrade archive.
        /// </summary>
        /// <param name="archive">full name of created archive: D:\archive1.802</param>
        /// <param name="creator">user name</param>
        /// <param name="comment">comment</param>
        /// <param name="onArchiveCreateCompleted">callback to be invoked when the read is done.</param>
        /// <returns>generated guid</returns>
        public Guid CreatePlcUpgradeArchiveAsync(string archive,
                                                 string creator,
                                                 string comment,
                                                 ArchiveSvcActionCompleted onArchiveCreateCompleted)
        {
            // Returns the m_Guid set by the inner call; on failure the inner call throws.
            CreatePlcUpgradeArchiveAsync(archive, creator, comment, onArchiveCreateCompleted, (ArchiveSvcActionProgress)null);

            return m_Guid;
        }


        /// <summary>
        /// Creates a plc upgrade archive.
        /// </summary>
        /// <param name="archive">full name of created archive: D:\archive1.802</param>
        /// <param name="creator">user name</param>
        /// <param name="comment">comment</param>
        /// <param name="onArchiveCreateCompleted">callback to be invoked when the read is done.</param>
        /// <param name="onArchiveCreateProgress">callback to be invoked on percentage progress.</param>
        /// <returns>generated guid</returns>
        public Guid CreatePlcUpgradeArchiveAsync(string archive,
                                                 string creator,
                                                 string comment,
                                                 ArchiveSvcActionCompleted onArchiveCreateCompleted,
                                                 ArchiveSvcActionProgress onArchiveCreateProgress)
        {
            Logging.StepIn(SvcEnum.AlarmSvc, "ArchiveSvc.CreatePlcUpgradeArchiveAsync()");
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.AlarmSvc, 0, "   archive = " + archive);
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.AlarmSvc, 0, "   creator = " + creator);
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.AlarmSvc, 0, "   comment = " + comment);
            if (onArchiveCreateProgress != null) Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.AlarmSvc, 0, "   report progress.");
            // Instance busy ?
            SetBusy();

            // Generate guid
            m_Guid = Guid.NewGuid();

            // Call wrapper
            try
            {
                // Register client methods
                m_CompletedCallback += onArchiveCreateCompleted;
                m_ProgressCallback += onArchiveCreateProgress;
                // As with the setup archive, questions during creation are confirmed automatically
                // with true.
                m_StatusChangedCallback = null;     // not used

                m_ArchiveSvcWrapper.CreatePlcUpgradeArchiveAsync(archive, new SlArchiveNewStatus(OnNewStatus), m_Server, true, creator, comment);
            }
            catch (WrapperArchiveSvcException ex)
            {
                m_CompletedCallback -= onArchiveCreateCompleted;
                m_ProgressCallback -= onArchiveCreateProgress;
                Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.ArchiveSvc, 0, "Creating Plc Upgrade Archive failed, " + ex.Message + ", errno: " + ex.ErrorNumber);
                ResetBusy();
                throw new ArchiveSvcException(ex.Message, ex.ErrorNumber, ex);
            }

            Logging.StepOut(SvcEnum.AlarmSvc, "ArchiveSvc.CreatePlcUpgradeArchiveAsync()");
            return m_Guid;
        }

        #endregion CREATING PLC UPGRADE ARCHIVE 


        #region CREATING USER ARCHIVE

        /// <summary>
        /// Creates a user archive.
        /// </summary>
        /// <param name="archive">full name of created archive: D:\archive1.802</param>
        /// <param name="userFiles">all the files in array are stored to a directory "user" in the archive
        //                          the path of the files is cut off: C:\mydir\dir2\user_file.pcf will be stored as user\user_file.pcf</param>
        /// <param name="includeHmi">include HMI related files to archive</param>
        /// <param name="includeCompileCycles">include all compile cycles to archive</param>
        /// <param name="creator">user name</param>
        /// <param name="comment">comment</param>
        /// <param name="onArchiveCreateCompleted">callback to be invoked when the read is done.</param>
        /// <returns>generated guid</returns>
        public Guid CreateUserArchiveAsync(string archive,
                                           string[] userFiles,
                                           bool includeHmi,
                                           bool includeCompileCycles,
                                           string creator,
                                           string comment,
                                           ArchiveSvcActionCompleted onArchiveCreateCompleted)
        {
            // Returns the m_Guid set by the inner call; on failure the inner call throws.
            CreateUserArchiveAsync(archive, userFiles, includeHmi, includeCompileCycles, creator, comment,
                                   onArchiveCreateCompleted, (ArchiveSvcActionProgress)null);

            return m_Guid;
        }

        /// <summary>
        /// Creates a user archive.
        /// </summary>
        /// <param name="archive">full name of created archive: D:\archive1.802</param>
        /// <param name="userFiles">all the files in array are stored to a directory "user" in the archive
        //                          the path of the files is cut off: C:\mydir\dir2\user_file.pcf will be stored as user\user_file.pcf</param>
        /// <param name="includeHmi">include HMI related files to archive</param>
        /// <param name="includeCompileCycles">include all compile cycles to archive</param>
        /// <param name="creator">user name</param>
        /// <param name="comment">comment</param>
        /// <param name="onArchiveCreateCompleted">callback to be invoked when the read is done.</param>
        /// <param name="onArchiveCreateProgress">callback to be invoked on percentage progress.</param>
        /// <returns>generated guid</returns>
        public Guid CreateUserArchiveAsync(string archive,
                                           string[] userFiles,
                                           bool includeHmi,
                                           bool includeCompileCycles,
                                           string creator,
                                           string comment,
                                           ArchiveSvcActionCompleted onArchiveCreateCompleted,
                                           ArchiveSvcActionProgress onArchiveCreateProgress)
        {
            Logging.StepIn(SvcEnum.AlarmSvc, "ArchiveSvc.CreateUserArchiveAsync()");
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.AlarmSvc, 0, "   archive = " + archive);
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.AlarmSvc, 0, "   creator = " + creator);
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.AlarmSvc, 0, "   comment = " + comment);
            if (onArchiveCreateProgress != null) Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.AlarmSvc, 0, "   report progress.");
            // Instance busy ?
            SetBusy();

            // Generate guid
            m_Guid = Guid.NewGuid();

            // Call wrapper
            try
            {
                // A null userFiles stays null; otherwise each entry gets forward slashes, e.g.
                // C:\mydir\a.pcf becomes C:/mydir/a.pcf.
                string[] _userFiles = ConvertBackslashesToSlashes(userFiles);

                // Register client methods
                m_CompletedCallback += onArchiveCreateCompleted;
                m_ProgressCallback += onArchiveCreateProgress;
                // No status callback, so questions during creation are confirmed automatically
                // with true.
                m_StatusChangedCallback = null;     // not used

                m_ArchiveSvcWrapper.CreateUserArchiveAsync(archive,
                                                           _userFiles,
                                                           includeHmi,
                                                           includeCompileCycles,
                                                           new SlArchiveNewStatus(OnNewStatus), 
                                                           m_Server,
                                                           true,
                                                           creator,
                                                           comment);
            }
            catch (WrapperArchiveSvcException ex)
            {
                m_CompletedCallback -= onArchiveCreateCompleted;
                m_ProgressCallback -= onArchiveCreateProgress;
                Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.ArchiveSvc, 0, "Creating User Archive failed, " + ex.Message + ", errno: " + ex.ErrorNumber);
                ResetBusy();
                throw new ArchiveSvcException(ex.Message, ex.ErrorNumber, ex);
            }  
            
            Logging.StepOut(SvcEnum.AlarmSvc, "ArchiveSvc.CreateUserArchiveAsync()");
            return m_Guid;
        }

        #endregion CREATING USER ARCHIVE


        #region CREATING PAPER TAPE ARCHIVE

        /// <summary>
        /// Creates a paper tape archive.
        /// </summary>
        /// <param name="archive">full name of created archive: D:\archive1.dat</param>
        /// <param name="components">channel and programs to store</param>
        /// <param name="iso">output is ISO if true, WINDOWS if false</param>
        /// <param name="crlf">carriage return / line break</param>
        /// <param name="onArchiveCreateCompleted">callback to be invoked when the read is done.</param>
        /// <returns>generated guid</returns>
        public Guid CreatePaperTapeArchiveAsync(string archive,
                                                string[] components,
                                                bool iso,
                                                bool crlf,
                                                ArchiveSvcActionCompleted onArchiveCreateCompleted)
        {
            // Returns the m_Guid set by the inner call; on failure the inner call throws.
            CreatePaperTapeArchiveAsync(archive, components, iso, crlf, onArchiveCreateCompleted, (ArchiveSvcActionProgress)null);

            return m_Guid;
        }



        /// <summary>
        /// Creates a paper tape archive.
        /// </summary>
        /// <param name="archive">full name of created archive: D:\archive1.dat</param>
        /// <param name="components">channel and programs to store</param>
        /// <param name="iso">output is ISO if true, WINDOWS if false</param>
        /// <param name="crlf">carriage return / line break</param>
        /// <param name="onArchiveCreateCompleted">callback to be invoked when the read is done.</param>
        /// <param name="onArchiveCreateProgress">callback to be invoked on percentage progress.</param>
        /// <returns>generated guid</returns>
        public Guid CreatePaperTapeArchiveAsync(string archive,
                                                string[] components,
                                                bool iso,
                                                bool crlf,
                                                ArchiveSvcActionCompleted onArchiveCreateCompleted,
                                                ArchiveSvcActionProgress onArchiveCreateProgress)
        {
            Logging.StepIn(SvcEnum.AlarmSvc, "ArchiveSvc.CreatePaperTapeArchiveAsync()");
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.AlarmSvc, 0, "   archive = " + archive);
            if (onArchiveCreateProgress != null) Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.AlarmSvc, 0, "   report progress.");
            // Instance busy ?
            SetBusy();

            // Generate guid
            m_Guid = Guid.NewGuid();

            // Call wrapper
            try
            {
                // The component names get the same slash conversion as file paths. A null array is
                // passed on as null.
                string[] _components = ConvertBackslashesToSlashes(components);

                // Register client methods
                m_CompletedCallback += onArchiveCreateCompleted;
                m_ProgressCallback += onArchiveCreateProgress;
                // No status callback, so questions during creation are confirmed automatically
                // with true.
                m_StatusChangedCallback = null;     // not used

                m_ArchiveSvcWrapper.CreatePaperTapeArchiveAsync(archive,
                                                                _components,
                                                                new SlArchiveNewStatus(OnNewStatus),
                                                                iso, 
                                                                crlf,
                                                                m_Server,
                                                                true);

            }
            catch (WrapperArchiveSvcException ex)
            {
                m_CompletedCallback -= onArchiveCreateCompleted;
                m_ProgressCallback -= onArchiveCreateProgress;
                Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.ArchiveSvc, 0, "Creating PaperTape Archive failed, " + ex.Message + ", errno: " + ex.ErrorNumber);
                ResetBusy();
                throw new ArchiveSvcException(ex.Message, ex.ErrorNumber, ex);
            }  
            
            Logging.StepOut(SvcEnum.AlarmSvc, "ArchiveSvc.CreatePaperTapeArchiveAsync()");
            return m_Guid;
        }

        #endregion CREATING PAPER TAPE ARCHIVE


        #region CANCEL

        /// <summary>
        /// Cancels all current wrapper actions
        /// </summary>
        /// <param name="cb">callback invoked when all actions have been canceled</param>
        /// <returns>generated request id</returns>
        ///              
        public Guid CancelAsync(ArchiveSvcActionCanceled cb)
        {
            // Cancel does not take the busy flag, so it can be called while an operation runs. The
            // callback is combined with +=, so repeated calls add it again until ResetCallbacks
            // clears it.
            Logging.StepIn(SvcEnum.FileSvc, "ArchiveSvc.CancelAsync");

            // register client callback
            m_CanceledCallback += cb;

            // call wrapper
            m_ArchiveSvcWrapper.CancelAsync(new SlArchiveCanceled(OnCanceled));

            Logging.StepOut(SvcEnum.FileSvc, "ArchiveSvc.CancelAsync");
            // This is the guid of the running operation, not a new one. Before any operation has
            // started it is Guid.Empty.
            return m_Guid;
        }

        #endregion CANCEL


        #region GET ARCHIVE TYPE 

        /// <summary>
        /// Get ArchiveType
        /// </summary>
        /// <param name="archive">archive path</param>
        /// <returns>ArchiveType = Setup | Plc | PaperTape | User | Undefined</returns>
        public ArchiveType GetType(string archive)
        {
            Logging.StepIn(SvcEnum.FileSvc, "ArchiveSvc.GetType");
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.FileSvc, 0, "  archive = " + archive);

            // get type from wrapper
            ArchiveType type = ArchiveType.Undefined;
            try
            {
                // The boxing cast converts by underlying integer value, not by name. ArchiveType's
                // numbering must therefore match the wrapper's archive type enum.
                type = (ArchiveType)(object)m_ArchiveSvcWrapper.GetArchiveType(archive);
            }
            catch (WrapperArchiveSvcException ex)
            {
                Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.ArchiveSvc, 0, "Get Archive Type  failed, " + ex.Message + ", errno: " + ex.ErrorNumber);
                throw new ArchiveSvcException(ex.Message, ex.ErrorNumber, ex);
            } 

            // Undefined is only the start value. On a wrapper failure the method throws instead of
            // returning it.
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.FileSvc, 0, "  archive type = " + type.ToString());
            Logging.StepOut(SvcEnum.FileSvc, "ArchiveSvc.GetType");

            return type;
        }

        #endregion GET ARCHIVE TYPE


        #region GET ENTRIES

        /// <summary>
        /// Get all entries of an archive.
        /// </summary>
        /// <param name="archive">archive to browse</param>
        /// <returns>string array with all entries of archive.</returns>
        public string[] GetEntries(string archive)
        {
            Logging.StepIn(SvcEnum.FileSvc, "ArchiveSvc.GetEntries");
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.FileSvc, 0, "  archive = " + archive);

            // Instance busy ?
            SetBusy();

            // Call wrapper
            try
            {
                m_ArchiveSvcWrapper.GetArchiveEntriesAsync(archive, new SlArchiveEntries(OnEntriesListCompleted));
            }
            catch
            {
                ResetBusy();
                throw;
            }

            // Wait for asynchronous response, but block a maximum of 1 minute
            DateTime t1 = DateTime.Now;
            // Elapsed time starts at zero so the loop below runs at least one check.
            TimeSpan t2 = new TimeSpan(0, 0, 0);
            // m_bBusy is cleared by OnEntriesListCompleted. The Minutes component turns to 1 after
            // 60 s, which ends the wait; for example, at 59.9 s it is still 0.
            while (m_bBusy  &&  t2.Minutes < 1)
            {
                System.Threading.Thread.Sleep(2);
                t2 = DateTime.Now.Subtract(t1);
            }

            // Evaluate result
            if (m_bBusy)
            {
                string strMsg = "GetEntries of file = " + archive + " timed out.";
                Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.ArchiveSvc, 0, strMsg);
                // On timeout the busy flag is still set, so the entries callback can still arrive
                // and store its result later.
                throw new ArchiveSvcException(strMsg, 160000, null);
            }
            else
            {
                // ready
                Logging.StepOut(SvcEnum.FileSvc, "ArchiveSvc.GetEntries");
                // These entries are the array the wrapper delivered in OnEntriesListCompleted.
                return m_ArchiveEntries;
            }
        }

        #endregion GET ENTRIES
        

        #region GET COMMENT

        /// <summary>
        /// Get comment of archive.
        /// </summary>
        /// <param name="archive">archive to browse</param>
        /// <returns>comment of archive.</returns>
        public string GetComment(string archive)
        {
            Logging.StepIn(SvcEnum.ArchiveSvc, "ArchiveSvc.GetComment");
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "  archive = " + archive);
            
            // get entries
            string[] arrayEntries = GetEntries(archive);

            // filter comment
            string comment = "";
            bool bFound = false;
            bool bReady = false;
            // GetEntries takes the busy flag, so this throws ArchiveSvcBusyException while an
            // asynchronous operation is running. Example: entries "#---comment---", "#first",
            // "#second", "#---comment end---" give "first\r\nsecond".
            foreach(string item in arrayEntries)
            {
                // check if ready
               if (item.IndexOf("---comment end---") > 0) 
               {
                   // The end marker is tested before appending, so the end line itself never
                   // becomes part of the comment. A marker must not sit at position 0, since
                   // IndexOf must be greater than 0.
                   bFound = false;
                   bReady = true;
               }
               if (bReady) break;

               // comment found ?
               if (bFound)
               {
                   // remove wrapper char
                   if (comment.Length > 0) comment = comment + "\r\n";
                   // The first character of each comment line is dropped, and lines are joined
                   // with CRLF.
                   comment = comment + item.Substring(1);
               }

               // check if comment starts
               if (item.IndexOf("---comment---") > 0)
               {
                   // The start marker is tested after appending, so the marker line itself is not
                   // added. If no start marker exists, the result is an empty string.
                   bFound = true;
                   bReady = false;
               }
            }

            // out
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "  comment = " + comment);
            Logging.StepOut(SvcEnum.ArchiveSvc, "ArchiveSvc.GetComment");

            return comment;
        }

        #endregion GET COMMENT


        #region GET CREATOR

        /// <summary>
        /// Get creator of archive.
        /// </summary>
        /// <param name="archive">archive to browse</param>
        /// <returns>creator of archive.</returns>
        public string GetCreator(string archive)
        {
            Logging.StepIn(SvcEnum.ArchiveSvc, "ArchiveSvc.GetCreator");
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "  archive = " + archive);

            // get entries
            string[] arrayEntries = GetEntries(archive);

            // filter creator
            string creator = "";
            bool bFound = false;
            // Only the entry directly after "---creator---" is used, e.g. "#---creator---",
            // "#Admin" gives "Admin". Without the marker the result is "".
            foreach (string item in arrayEntries)
            {
                // creator found ?
                if (bFound)
                {
                    // remove wrapper char
                    creator = item.Substring(1);
                    // The first match wins; later creator markers are ignored.
                    break;
                }

                // check if creator found
                if (item.IndexOf("---creator---") > 0)
                {
                    // The marker must not start at position 0 of the entry.
                    bFound = true;
                } 
            }

            // out
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "  creator = " + creator);
            Logging.StepOut(SvcEnum.ArchiveSvc, "ArchiveSvc.GetCreator");

            return creator;
        }

        #endregion GET CREATOR


        #region GET TIMESTAMP

        /// <summary>
        /// Get timestamp from internal creation stamp of archive.
        /// If not available the last write timestamp from archive file 
        /// will be provided.
        /// </summary>
        /// <param name="archive">archive to browse</param>
        /// <returns>timestamp of archive.</returns>
        public DateTime GetTimeStampInternal(string archive)
        {
            Logging.StepIn(SvcEnum.ArchiveSvc, "ArchiveSvc.GetTimeStampInternal");
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "  archive = " + archive);

            // get entries
            string[] arrayEntries = GetEntries(archive);

            // filter time stamp
            DateTime stamp = new DateTime(1970, 1, 1, 0, 0, 0, 0);      // 01.01.1970, 00:00:00
            bool bFound = false;
            foreach (string item in arrayEntries)
            {
                // timestamp found ?
                if (bFound)
                {
                    // remove wrapper char and convert seconds to date
                    int seconds = Convert.ToInt32(item.Substring(1));
                    // The entry after the marker holds seconds since 1970-01-01 00:00:00 with a
                    // leading wrapper character, e.g. "#86400" gives 02.01.1970 00:00:00. A
                    // non-numeric value makes Convert.ToInt32 throw FormatException.
                    TimeSpan span = new TimeSpan(0, 0, seconds);

                    // add span to UTC to get the date (UTC = 01.01.1970, 00:00:0)
                    stamp = stamp.Add(span);
                    // Only the first creation stamp entry is evaluated.
                    break;
                }

                // check if creation stamp found
                if (item.IndexOf("---creation stamp---") > 0)
                {
                    bFound = true;
                }
            }
            // bFound stays false only when no marker line exists. A marker that is the last entry
            // also leaves the 1970 start value unchanged, because bFound is true.
            if (!bFound)
            {
                Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "  no internal creation date available => read last write timestamp ...");
                // The fallback reads the file's last write time as local time from the file
                // system.
                stamp = File.GetLastWriteTime(archive);
            }

            // out
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "  timestamp = " + stamp.ToString());
            Logging.StepOut(SvcEnum.ArchiveSvc, "ArchiveSvc.GetTimeStampInternal");

            return stamp;
        }

        #endregion GET TIMESTAMP


        #region GET COMP

        /// <summary>
        /// Get NCU system software version from
        /// compatibility component (only setup archive)
        /// </summary>
        /// <param name="archive">archive to browse</param>
        /// <returns>NCU system software version in format X.Y.Z</returns>
        public string GetNcuSystemSoftwareVersion(string archive)
        {
            Logging.StepIn(SvcEnum.ArchiveSvc, "ArchiveSvc.GetNcuSystemSoftwareVersion");
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "  archive = " + archive);

            // get entries
            string[] arrayEntries = GetEntries(archive);

            // get version
            string version = "";
            int index;
            // Example: "Systemsoftware_NCU_V04.05.03\r\n" yields "V04.05.03". The +1 skips the
            // underscore, so the leading V stays.
            foreach (string item in arrayEntries)
            {
                // check if NCU component found
                if (item.IndexOf("Systemsoftware_NCU") > -1)
                {
                    // cut version
                    index = item.IndexOf("_V") + 1;
                    // If "_V" is absent, IndexOf gives -1, the index becomes 0, and the whole
                    // entry is returned. No matching entry gives "".
                    version = item.Substring(index, item.Length - index); 

                    // remove trailing 0x0D and 0x0A and 0x09 (tab)
                    char[] trimCharacters = new char[3] { (char)(13), (char)(10), (char)(9) };
                    // Only trailing CR, LF and tab are removed; leading whitespace stays.
                    version = version.TrimEnd(trimCharacters);
                    break;
                }
            }

            // out
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "  version = " + version);
            Logging.StepOut(SvcEnum.ArchiveSvc, "ArchiveSvc.GetNcuSystemSoftwareVersion");

            return version;
        }

        #endregion GET COMP
        

        //--------------------------------------------------------
        // PRIVATE METHODS
        //--------------------------------------------------------
        #region INITIALIZATION

        /// <summary>
        /// Initializes ArchiveSvc instance.
        /// </summary>
        private void InitArchiveSvc(string ncu)
        {
            // Check license
            if (!LicenseSvc.CheckOption())
                throw new OperateMissingOptionException("Elsavel Operate Option P66 missing !");

            // Prepare archive wrapper instance
            try
            {
                // Set server name
                m_Server = ncu;

                // Create the archive wrapper
                m_ArchiveSvcWrapper = new ArchiveSvcWrapper();

                // Create the back worker new status
                m_BackWorkerNewStatus = new BackgroundWorker();
                // One worker serves all operations of this instance. DoWork consumes the status
                // queue and RunWorkerCompleted reports the final status.
                m_BackWorkerNewStatus.DoWork += new DoWorkEventHandler(OnDoBackgroundNewStatus);
                // RunWorkerCompleted is raised through the SynchronizationContext that was current
                // when RunWorkerAsync was called in OnNewStatus.
                m_BackWorkerNewStatus.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnBackWorkerNewStatusCompleted);
   
                // Initialize attributes
                m_bBusy = false;
                // This boxes a copy of the flag. m_oBusy only serves as the lock target and does
                // not follow later changes of m_bBusy.
                m_oBusy = m_bBusy;
                // Array.Resize on the null field creates an empty array, so OnNewStatus can always
                // read Length.
                Array.Resize<ArchiveWrapperStatus>(ref m_aWrapperStatus, 0);
                // The lock target is this first empty array. Array.Resize later replaces
                // m_aWrapperStatus with new arrays, while the lock object stays the same.
                m_oAccessWrapperStatusArray = m_aWrapperStatus;
                m_bIsDisposed = false;

                // initialize callbacks
                ResetCallbacks();
            }
            catch (WrapperArchiveSvcException ex)
            {
                // Error trace
                Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.ArchiveSvc, 0, "Creating ArchiveSvc failed, " + ex.Message + ", errno: " + ex.ErrorNumber);

                // Throw exception
                throw new ArchiveSvcException(ex.Message, ex.ErrorNumber, ex);
            }
        }

        #endregion INITIALIZATION
          

        #region DEFINITION OF COMPONENTS

        /// <summary>
        /// Transforms the passed setup archive components
        /// into an enum array of wrapper components which can
        /// be handled by the archive service wrapper.
        /// </summary>
        /// <param name="components">passed setup archive components</param>
        /// <returns>enum array of wrapper</returns>
        private Enum[] SetupArchiveComponents(SetupArchiveComponent[] components)
        {
            // A null input becomes an empty array, so the wrapper always receives an array.
            Enum[] wrapperComponents = null;

            if (components == null)
            {
                wrapperComponents = new Enum[0];
            }
            else
            {
                // The result has the same length and order as the input.
                wrapperComponents = new Enum[components.Length];
                for (int i = 0; i < components.Length; i++)
                {
                    // A value without a case here leaves a null entry at that position.
                    switch (components[i])
                    {
                        case SetupArchiveComponent.CompileCycles: wrapperComponents[i] = WrapperSetupArchiveComponent.CompileCycles;
                            break;
                        case SetupArchiveComponent.DrivesAscii: wrapperComponents[i] = WrapperSetupArchiveComponent.DrivesAscii;
                            break;
                        case SetupArchiveComponent.DrivesBinary: wrapperComponents[i] = WrapperSetupArchiveComponent.DrivesBinary;
                            break;
                        case SetupArchiveComponent.Hmi: wrapperComponents[i] = WrapperSetupArchiveComponent.Hmi;
                            break;
                        case SetupArchiveComponent.Ncu: wrapperComponents[i] = WrapperSetupArchiveComponent.Ncu;
                            break;
                        case SetupArchiveComponent.NcuAndCompensationData: wrapperComponents[i] = WrapperSetupArchiveComponent.NcuAndCompensationData;
                            break;
                        case SetupArchiveComponent.Plc: wrapperComponents[i] = WrapperSetupArchiveComponent.Plc;
                            break;
                    }
                }
            }

            return wrapperComponents;
	}

	#endregion DEFINITION OF COMPONENTS   


        #region WRAPPER CALLBACK METHODS

        /// <summary>
        /// Callback which is invoked when the action has been canceled.
        /// </summary>
        private void OnCanceled()
        {
            // Trace program flow
            Logging.StepIn(SvcEnum.ArchiveSvc, "ArchiveSvc.OnCanceled");

            // The client callback runs before ResetBusy, so starting a new operation from inside
            // it throws ArchiveSvcBusyException.
            try
            {
                // Client callback registered ?
                if (m_CanceledCallback != null)
                    // Invoke client callback
                    m_CanceledCallback(m_Guid);

                // reset busy
                ResetBusy();

                // unregister client callbacks
                ResetCallbacks();
            }
            catch (Exception e)
            {
                // Exception in client callback
                Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.ArchiveSvc, 0, "  Archive Cancel - Client Callback exception ! Exception = " + e.Message);
            }

            // Trace program flow
            Logging.StepOut(SvcEnum.ArchiveSvc, "ArchiveSvc.OnCanceled");
        }


        /// <summary>
        /// Callback which is invoked when the wrapper reports a new status.
        /// </summary>
        /// <param name="status">status delivered by the wrapper</param>
        private void OnNewStatus(ArchiveWrapperStatus status)
        {
            // Store status (Partial-Interlock)
            lock (m_oAccessWrapperStatusArray)
            {
                // Each status grows the array by exactly one, e.g. a length of 3 becomes 4. The
                // worker reads the new element by its index.
                if (m_aWrapperStatus.Length == 0)
                    Array.Resize<ArchiveWrapperStatus>(ref m_aWrapperStatus, 1);
                else
                    Array.Resize<ArchiveWrapperStatus>(ref m_aWrapperStatus, m_aWrapperStatus.Length + 1);
                // The status is stored before the worker is started, so a worker already running
                // sees it on its next length check.
                m_aWrapperStatus[m_aWrapperStatus.Length - 1] = status;
            }

            // Trace program flow
            Logging.StepIn(SvcEnum.ArchiveSvc, "ArchiveSvc.OnNewStatus");
            // The percentage is only meaningful for progress statuses, so it is logged only for
            // those.
            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "   Status = " + status.GetStatus().ToString());
            if (status.GetStatus() == StatusType.Progress) 
                Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "   percentage = " + status.GetPercentage().ToString());

            // start status background worker      
            try
            {
                // If the worker is still running, no new run is needed, because its loop picks up
                // appended statuses. Between the IsBusy test and RunWorkerAsync, the worker can
                // still be running; that raises InvalidOperationException, caught below.
                if (!m_BackWorkerNewStatus.IsBusy) m_BackWorkerNewStatus.RunWorkerAsync();
            }
            catch (Exception e)
            {
                // The status stays queued, so a running worker can still process it.
                Logging.Log(System.Diagnostics.TraceLevel.Warning, SvcEnum.ArchiveSvc, 0, "  Archive -Backgroundworker busy !\r\n" + e.Message);
            }

            // Trace program flow
            Logging.StepOut(SvcEnum.ArchiveSvc, "ArchiveSvc.OnNewStatus");
        }


        /// <summary>
        /// Callback which is invoked when the delivery of archive entries is completed.
        /// </summary>
        /// <param name="entries">string array with archive entries</param>
        private void OnEntriesListCompleted(string[] entries)
        {
            // Trace program flow
            Logging.StepIn(SvcEnum.ArchiveSvc, "ArchiveSvc.OnEntriesListCompleted");

            // The entries are stored before the busy flag is cleared, because GetEntries returns
            // them as soon as it sees m_bBusy false.
            try
            {
                // store entries
                m_ArchiveEntries = entries;

                // Instance busy
                ResetBusy();
            }
            catch (Exception e)
            {
                // Exception in callbacks code
                Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.ArchiveSvc, 0, "  Archive OnEntriesListCompleted - Client Callback exception ! Exception = " + e.Message);
            }

            // Trace program flow
            Logging.StepOut(SvcEnum.ArchiveSvc, "ArchiveSvc.OnEntriesListCompleted");
        }

        #endregion WRAPPER CALLBACK METHODS

       
        #region EVENT HANDLERS BACKGROUND WORKER METHODS

        /// <summary>
        /// Event DoWork for background worker of new status.
        /// </summary>
        private void OnDoBackgroundNewStatus(object sender, DoWorkEventArgs e)
        {
            // Trace program flow
            Logging.StepIn(SvcEnum.ArchiveSvc, "ArchiveSvc.OnDoBackgroundNewStatus");

            // Loop while still status messages arrive and instance busy
            int index = 0;
            // index is local and starts at 0 in every run. That is why the queue is emptied when
            // the loop ends; otherwise the next operation would replay old statuses.
            int arrSize = 0;
            bool bCompleted = false;
            // -1 lets the first progress value, including 0, through.
            int percentage_old = -1;
            // The loop ends on ListCompleted or when m_bBusy is cleared, for example by
            // OnCanceled. If the worker starts while not busy, it exits at once.
            while (m_bBusy && !bCompleted)
            {
                // Get number of status messages
                lock (m_oAccessWrapperStatusArray)
                {
                    // Only the length is read under the lock. The element itself is read after the
                    // lock is released.
                    arrSize = m_aWrapperStatus.Length;
                }
                // If nothing new is queued, the worker sleeps 10 ms and checks again.
                if (arrSize > index)
                {
                    // Get a status message
                    ArchiveWrapperStatus status = m_aWrapperStatus[index];
                    // Statuses are handled strictly in arrival order, one per pass.
                    index = index + 1;

                    // Convert wrapper to client
                    Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "   Archive-BW: convert wrapperStatus to ArchiveSvcStatus ...");
                    // Each wrapper status is converted once, and both the question handling and
                    // the switch below use this converted value.
                    ArchiveSvcStatus svcStatus = new ArchiveSvcStatus(status);
                    Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "   Archive-BW: request = " + svcStatus.Request.ToString());

                    // check if implicit overwrite / new filename / confirm is backed-up since no client callback and user callback is registered  
                    if ((m_StatusChangedCallback == null) &&
                        (svcStatus.Request != ArchiveSvcRequest.Progress) &&
                        (svcStatus.Request != ArchiveSvcRequest.NoRequest))
                    {
                        // Without a status callback, the four question types are confirmed with
                        // true so the wrapper does not wait for an answer. Other non-progress
                        // requests, such as infos or errors, are then not reported.
                        if ((svcStatus.Request == ArchiveSvcRequest.ConfirmNcuVersion) ||
                            (svcStatus.Request == ArchiveSvcRequest.ConfirmOverwrite) ||
                            (svcStatus.Request == ArchiveSvcRequest.NewFilename) ||
                            (svcStatus.Request == ArchiveSvcRequest.ConfirmReadArchive))
                        {
                            // implicit confirm 1
                            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "   Archive-BW: implicit confirm = TRUE due to silent read !");
                            // This path and the one below are exclusive, because one needs a null
                            // callback and the other a non-null one. Each question is therefore
                            // answered exactly once.
                            m_ArchiveSvcWrapper.ConfirmArchiveServerRequest(true); 
                        } 
                    }
  
                    // Client callback registered for status message ?
                    if ((m_StatusChangedCallback != null) &&
                        (svcStatus.Request != ArchiveSvcRequest.Progress) &&
                        (svcStatus.Request != ArchiveSvcRequest.NoRequest))
                    {
                        // Invoke client callback - confirm = false (Default: abort)
                        bool bConfirmed = false;
                        // bConfirmed starts false, so a client that leaves it untouched answers
                        // no. The callback runs on the worker thread, and any answer is only sent
                        // after it returns.
                        try
                        {
                            m_StatusChangedCallback(m_Guid, svcStatus, ref bConfirmed);
                            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "   Archive-BW: reported successfully status = " + svcStatus.Request.ToString());
                        }
                        catch (Exception ex)
                        {
                            // Exception in client callback: the worker goes on, a question is answered as set so far
                            Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.ArchiveSvc, 0, "  Archive-BW - Client Callback exception ! Exception = " + ex.Message);
                        }

                        // Answer questions automatically                         
                        if ((svcStatus.Request == ArchiveSvcRequest.ConfirmNcuVersion) ||
                            (svcStatus.Request == ArchiveSvcRequest.ConfirmOverwrite) ||
                            (svcStatus.Request == ArchiveSvcRequest.NewFilename) ||
                            (svcStatus.Request == ArchiveSvcRequest.ConfirmReadArchive))
                        {
                            // confirm 2
                            Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "   Archive-BW: confirm request = " + bConfirmed.ToString());
                            // The client's answer is passed back only for the four question types.
                            // For infos and errors no answer is sent.
                            m_ArchiveSvcWrapper.ConfirmArchiveServerRequest(bConfirmed);
                        }
                    } 
                    // Only ListCompleted and Progress have further handling; other requests were
                    // dealt with above.
                    switch (svcStatus.Request)
                    {
                        // Completed
                        case ArchiveSvcRequest.ListCompleted:
                            {
                                // store result in go
                                e.Result = svcStatus;

                                // leave background worker
                                bCompleted = true;
                                // e.Result is set only here. RunWorkerCompleted reads it as the
                                // final status.
                                Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "   Archive-BW: completed message => leave BW ...");
                                break;
                            }

                        // Progress
                        case ArchiveSvcRequest.Progress:
                            {
                                // report progress
                                if (m_ProgressCallback != null)
                                {
                                    // Plausi: Progress message which has been sent to the client shouldn't be sent again
                                    if (svcStatus.Percentage < percentage_old)
                                    {
                                        // A percentage lower than the last reported one is
                                        // dropped, e.g. 40 after 55. An equal value is reported
                                        // again.
                                        Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "   Archive-BW:  message obsolete - progress = " + svcStatus.Percentage.ToString());
                                        // This break leaves only the switch; the loop goes on with
                                        // the next status.
                                        break;
                                    }

                                    // Client callback
                                    m_ProgressCallback(m_Guid, svcStatus.Percentage, svcStatus.ArchiveItem);
                                    Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "   Archive-BW: reported successfully progress = " + svcStatus.Percentage.ToString());

                                    // Set percentage old
                                    percentage_old = svcStatus.Percentage;
                                }
                                // Without a progress callback, progress statuses are consumed
                                // without any report.
                                break;
                            }

                    }
                }
                else
                    // No status messages
                    Thread.Sleep(10);
            }

            // Initialize array with status
            Array.Resize<ArchiveWrapperStatus>(ref m_aWrapperStatus, 0);

            // Trace program flow
            Logging.StepOut(SvcEnum.ArchiveSvc, "ArchiveSvc.OnDoBackgroundNewStatus");
        }


        /// <summary>
        /// Event RunWorkerCompleted for background worker of new status.
        /// </summary>
        private void OnBackWorkerNewStatusCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Trace program flow
            Logging.StepIn(SvcEnum.ArchiveSvc, "ArchiveSvc.OnBackWorkerNewStatusCompleted");

            try
            {
                // A worker that failed or ended without a completed status has no status to report.
                if (e.Error != null)
                    Logging.Log(System.Diagnostics.TraceLevel.Error, SvcEnum.ArchiveSvc, 0, "   Archive-BW: failed, " + e.Error.Message);
                // Client callback registered for status message ?
                else if (m_CompletedCallback != null && e.Result != null)
                {
                    // Invoke client callback
                    ArchiveSvcStatus svcStatus = (ArchiveSvcStatus)e.Result;
                    // This expects e.Result from the ListCompleted case.
                    Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.ArchiveSvc, 0, "   Archive-BW: reported successfully status = " + svcStatus.Request.ToString());
                    // The completed callback runs before ResetBusy. A new operation started inside it
                    // throws ArchiveSvcBusyException, and its callbacks would be cleared by
                    // ResetCallbacks right after.
                    m_CompletedCallback(m_Guid, svcStatus);
                }
            }
            finally
            {
                // Instance busy
                ResetBusy();
                // Clearing the callbacks stops += from adding them up across operations.
                ResetCallbacks();
            }

            // Trace program flow
            Logging.StepOut(SvcEnum.ArchiveSvc, "ArchiveSvc.OnBackWorkerNewStatusCompleted");
        }

        #endregion EVENT HANDLERS BACKGROUND WORKER METHODS

        #region PATH CONVERTING

	/// <summary>
	/// All backslash characters will be converted to slashes.
	/// </summary>
	/// <param name="sIn">array which should be converted</param>
	/// <returns>string array with slashes only</returns>
	private string[] ConvertBackslashesToSlashes(string[] sIn)
	{
	    // A null input gives null, unlike SetupArchiveComponents, which returns an empty array.
	    string[] sOut = null;

	    if (sIn != null)
	    {
            // Array.Resize on a null reference creates a new array of the given length.
            Array.Resize<string>(ref sOut, sIn.Length);
	        for (int i = 0; i < sIn.Length; i++)
	        {
	            sOut[i] = sIn[i].Replace('\\', '/');
	        }
	    }

	    return sOut;
	}

	#endregion PATH CONVERTING


        #region DISPOSING

        /// <summary>
        /// Releases internal object.
        /// All references should be invalid afterwards.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
	    // A second call does nothing, whether it comes from Dispose or the finalizer.
	    if (!m_bIsDisposed)
	    {
	        // Managed members such as the worker and the callbacks are only touched when called
	        // from Dispose, not from the finalizer.
	        if (disposing)
	        {
	            // Release backgroundworker
	            m_BackWorkerNewStatus.Dispose();
	            m_BackWorkerNewStatus = null;

	            // Unregister callbacks
                    m_CompletedCallback     = null;
                    m_ProgressCallback      = null;
                    m_StatusChangedCallback = null;                
                    m_CanceledCallback      = null;
                }

	        // Release wrapper instance
	        if (m_ArchiveSvcWrapper != null)
	        {
	            // The wrapper is released on both paths, including finalization.
	            m_ArchiveSvcWrapper.Dispose();
	            m_ArchiveSvcWrapper = null;
	        }
	    }
	    // The flag is set after the guarded block, so later calls skip all releases.
	    m_bIsDisposed = true;
        }

        #endregion DISPOSING


        #region INTERLOCK AND CALLBACK METHODS

        /// <summary>
        /// Sets the flag for busy if service not already is.
        /// </summary>
        private void SetBusy()
        {
	    // The lock object stays the same boxed object for the instance's lifetime, so every caller
	    // locks on one target.
	    lock (m_oBusy)
	    {
	        // A second start while an operation or GetEntries is pending throws. The flag is
	        // cleared only by the completion, cancel and entries callbacks.
	        if (m_bBusy)
	            throw new ArchiveSvcBusyException("Instance busy !");
                
	        m_bBusy = true;
	    }
        }   


        /// <summary>
        /// Resets the flag for busy.
        /// </summary>
        private void ResetBusy()
        {
	    lock (m_oBusy)
	    {
	        m_bBusy = false;
	    }
        }


        /// <summary>
        /// Resets all callbacks.
        /// </summary>
        private void ResetCallbacks()
        {
            // These fields are combined with +=. Without this reset, callbacks would pile up and
            // fire again for later operations.
            m_CompletedCallback = null;
            m_ProgressCallback = null;
            m_StatusChangedCallback = null;
            m_CanceledCallback = null;
        }

        #endregion INTERLOCK AND CALLBACK METHODS


        //--------------------------------------------------------
        // ATTRIBUTES
        //--------------------------------------------------------
        #region ATTRIBUTES

        /// <summary>
        /// Identification of hmi server to connect to.
        /// "" stands for local server.
        /// </summary>
        private string m_Server = "";


        /// <summary>
        /// Flag indicating if the instance has been disposed.
        /// </summary>
        private bool m_bIsDisposed;


        /// <summary>
        /// Instance busy flag.
        /// </summary>
        private bool m_bBusy;


        /// <summary>
        /// Object for synchronizing multiple accesses of m_bBusy in different threads.
        /// </summary>
        private object m_oBusy;


        /// <summary>
        /// Generated guid of current operation.
        /// </summary>
        private Guid m_Guid;


        /// <summary>
        /// Background worker for processing the status messages of the wrapper. 
        /// </summary>
        private BackgroundWorker m_BackWorkerNewStatus;
 
        
        /// <summary>
        /// Clients callback invoked when delivery of archive status of wrapper is successfully completed.
        /// </summary>
        private ArchiveSvcActionCompleted m_CompletedCallback;


        /// <summary>
        /// Clients callback invoked when progress arrives.
        /// </summary>
        private ArchiveSvcActionProgress m_ProgressCallback;


        /// <summary>
        /// Clients callback invoked when a new status has to be reported.
        /// </summary>
        private ArchiveSvcStatusChanged m_StatusChangedCallback;

        
        /// <summary>
        /// Clients callback invoked when cancel was successfully.
        /// </summary>
        private ArchiveSvcActionCanceled m_CanceledCallback;


        /// <summary>
        /// archive wrapper instance.
        /// </summary> 
        private ArchiveSvcWrapper m_ArchiveSvcWrapper;


        /// <summary>
        /// Array of status infos delivered from wrapper.
        /// </summary>
        private TelriVio.ArchiveWrapperStatus[] m_aWrapperStatus;


        /// <summary>
        /// Object for synchronizing multiple accesses of m_aWrapperStatus in different threads.
        /// </summary>
        private object m_oAccessWrapperStatusArray;


        /// <summary>
        /// string array with retrieved archive entries.
        /// </summary> 
        private string[] m_ArchiveEntries;

        #endregion ATTRIBUTES
    }
}
