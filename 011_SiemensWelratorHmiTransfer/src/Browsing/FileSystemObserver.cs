using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Diagnostics;
using Siemens.Automation.Basics.PersistentStorage;
using Siemens.Automation.Basics.Serialization;
using Siemens.Automation.Basics.Synchronizer;
using Siemens.Automation.DomainModel.Resources;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.SystemFolder;
using Siemens.Automation.Features;
using Siemens.Automation.Features.Browsing;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;
using Path = System.IO.Path;


namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// This class observes file life cycle events by handling the filesystemwatcher events Create, Delete and Rename.
    /// In order to mirror performance the FileSystemWatcher instances are not recreated when new drives are added.
    /// The FileSystemWatcher instances are instanced against CardReaderSlotData and OnlineControllerTargetData (life list) siblings
    /// and of course ControllerTargetData targets.
    /// </summary>
    internal class FileSystemObserver : IDlc
    {
        #region Data Members
        /// <summary>
        /// Set to null in PreDetach. Events that arrive after that point would hit a null manager.
        /// </summary>
        private BrowsableFileCollectionManager m_browsableFileCollectionManager;
        /// <summary>
        /// Keyed by watcher PathRoot, so there is at most one active watcher per root.
        /// </summary>
        private IDictionary<string, IPdsFileWatcher> m_fileSystemWatcher;
        private ISynchronizeInvoke m_peMainThreadSynchronizer;
        private Nullable<int> m_jobId;
        private IWorkingContext m_WorkingContext;
        /// <summary>
        /// Compared in lower case against Path.GetExtension, so ".FWF" also counts.
        /// </summary>
        private static IList<string> InterestingFileEndings = new List<string>
        {
            ".brf", // Backup RT Comfort
            ".fwf", // Firmware Package Comfort
            ".psb", // Backup RT SmaRT
            ".img" // Firmware Package SmaRT
        };
        #endregion Data Members

        #region Constructor

        public FileSystemObserver()
        {
            m_browsableFileCollectionManager = new BrowsableFileCollectionManager();
            m_fileSystemWatcher = new Dictionary<string, IPdsFileWatcher>();
        }
        #endregion

        #region IDlc Members

        /// <summary>
        /// Result of the WorkingContext.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer")
        /// function which means that PostAttach is reponsible for a later assignment of the PEMainThreadSynchronizer.
        /// Without the ThreadSynchronizer deadlocks may occur between the GUI thread and the threads which
        /// fire the filesystemwatcher events.
        /// One reason for deadlocks is e.g.:
        /// When raising a filesystemwatcher event, you potentially get a lock which needs to be worked out by the GUI thread, 
        /// as the scope objectregistry won't return objects not handled by GUI thread.
        /// </summary>
        public void PostAttach()
        {
            // Loaded here rather than in Attach. The watcher handlers depend on it to marshal
            // changes onto the GUI thread.
            m_peMainThreadSynchronizer = WorkingContext.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer", true) as ISynchronizeInvoke;
        }

        /// <summary>
        /// Returns the IWorkingContext of the workspace, means most of the data in the workspace is accessible by this IWorkingContext.
        /// </summary>
        public IWorkingContext WorkingContext
        {
            get
            {
                return m_WorkingContext;
            }
        }

        /// <summary>
        /// called by the DlcManager and should return true if the working context is valid.
        /// </summary>
        /// <param name="workingContext">workspace information ref</param>
        /// <returns>true if success</returns>
        public bool Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            if (WorkingContext == null)
                return false;
            return true;
        }

        /// <summary>
        /// return a new IDlc instance if cloning of this one is not allowed.
        /// Can be null.
        /// </summary>
        /// <param name="workingContext">injected workspace information ref</param>
        /// <returns>null</returns>
        public IDlc Clone(IWorkingContext workingContext)
        {
            return null;
        }

        /// <summary>
        /// classname
        /// </summary>
        public string ClassName
        {
            get { return GetType().FullName; }
        }

        /// <summary>
        /// called by the DlcManager just before the Detach occurs. This can be used to determine if the IDlc shall be unloaded or not.
        /// </summary>
        public PreDetachResults CanUnload
        {
            get
            {
                return PreDetachResults.UnloadOk;
            }
        }

        /// <summary>
        /// Destruction of all file system watchers and reset of BrowsableFileCollectionManager instance.
        /// </summary>
        public void PreDetach()
        {
            // Events are turned off and the handlers removed before Dispose, so no callback can
            // run during teardown. The dictionary itself is not cleared.
            foreach (IPdsFileWatcher fileSystemWatcher in m_fileSystemWatcher.Values)
            {
                fileSystemWatcher.EnableRaisingEvents = false;
                fileSystemWatcher.Deleted -= FileSystemWatcherOnDeleted;
                fileSystemWatcher.Created -= FileSystemWatcherOnCreated;
                fileSystemWatcher.Renamed -= FileSystemWatcherOnRenamed;
                fileSystemWatcher.Dispose();
            }
            m_browsableFileCollectionManager = null;
        }

        public void Detach()
        {
            m_WorkingContext = null;
        }
        #endregion IDlc Members

        #region Public implementation

        /// <summary>
        /// create a new BROWSABLE COLLECTION using the given filter and registers 
        /// a FileSystemWatcher for the Card caching the associated list.
        /// </summary>
        /// <param name="parentCo">parent CORE OBJECT</param>
        /// <returns>new BROWSABLE COLLECTION </returns>
        public BrowsableCollection GetNewBrowsableCollection(ICoreObject parentCo)
        {
            // retrieve helper object for file system operations, regarding the targeted file area
            IFileHelper helper = PdsFileServiceFactory.CreateFileHelper(parentCo);
            // No helper means the tree type is unknown or parentCo is null. An empty collection is
            // returned and no watcher is registered.
            if (helper == null)
            {
                return new BrowsableCollection();
            }

            // scan files in target directory
            IList<HmiPdsFile> files = new List<HmiPdsFile>();
            // A failed scan also skips registering the watcher.
            if (!helper.GetFilesFromDirectory(ref files))
            {
                return new BrowsableCollection();
            }

            // HMI Target types do not own a file system watcher, so register a watcher
            RegisterDriveWatcher(helper);

            // create new browsableCollection it will be added to the BrowsableFileCollectionManager
            return m_browsableFileCollectionManager.CreateNewCollection(helper.Folder, parentCo, files);
        }
        #endregion

        #region private helpers

        /// <summary>
        /// Used to get the same thread to invoke filesystemwatcher events again.
        /// </summary>
        private ISynchronizeInvoke PEMainThreadSynchronizer
        {
            get { return m_peMainThreadSynchronizer; }
        }

        /// <summary>
        /// Gets the instance that exposes the methods for invoking filesystemwatcher events by jobs.
        /// </summary>
        private IJobbasedSynchronizeInvoke JobBasedSynchronizer
        {
            get { return PEMainThreadSynchronizer as IJobbasedSynchronizeInvoke; }
        }

        /// <summary>
        /// Gets the synchronizer instance.
        /// </summary>
        private ISynchronizer Synchronizer
        {
            get { return PEMainThreadSynchronizer as ISynchronizer; }
        }

        /// <summary>
        /// Gets the JobId.
        /// </summary>
        private int JobId
        {
            // The job id is created lazily and reused for every event. The synchronizer must
            // already be loaded by PostAttach.
            get
            {
                if (!m_jobId.HasValue)
                {
                    m_jobId = Synchronizer.CreateJobId();
                }
                return m_jobId.Value;
            }
        }
        #endregion

        #region FileSystemWatcher methods

        /// <summary>
        /// An inaccurate file system watcher renames an image file because the source file is still locked.
        /// When the source file is unlocked again it sends another renaminng event but the destination file is gone already.
        /// Now the originally renamed file is deleted and the browsable item went orphan, means not visible anymore.
        /// This is where the third event comes into play. A new file is added. 
        /// So the only solution is to ignore the new file event if the destination due to a renaminng (rename == delete + add) is gone.
        /// However being fare an added file event should only add a new file and not replacing the old one. In the case delete + add = rename was actually called 
        /// the destination file is gone and cannot be read.
        /// Things like these should be solved by a decent file system watcher, not by software.
        /// </summary>
        /// <param name="oldFullPath"></param>
        /// <param name="newFullPath"></param>
        private void FileSystemWatcherOnRenamed(string oldFullPath, string newFullPath)
        {
            // ignore files having no interesting name
            if (IsNoInterestingFile(oldFullPath) && IsNoInterestingFile(newFullPath))
            {
                return;
            }
            
            // maximum time a direcotry is scanned is 5 seconds, so you have to start a worker thread or already a gui synchronize invoke ready
            int iteration;
            // Polls at most 5 times, 1 s apart, on the watcher thread. If the file is still locked
            // after about 5 s, the event is dropped.
            for (iteration = 5; IsFileNotReadable(newFullPath) && iteration > 0; iteration--)
            {
                Thread.Sleep(1000);
            }

            Action renameAction = ()=> { RenameFile(oldFullPath, newFullPath); };
            // If the new file cannot be read, the rename is dropped completely, and the old entry
            // stays in the list.
            if (!IsFileNotReadable(newFullPath))
            {
                HandleExternalEvent(renameAction);
            }
        }

        private void FileSystemWatcherOnDeleted(string fullPath)
        {
            // ignore files having no interesting name
            if (IsNoInterestingFile(fullPath))
            {
                return;
            }

            // Deletes are never delayed, since there is no file left to wait for.
            Action deletedAction = () => { DeleteFile(fullPath); };
            HandleExternalEvent(deletedAction);
        }

        private void FileSystemWatcherOnCreated(string fullPath)
        {
            // ignore files having no interesting name
            if (IsNoInterestingFile(fullPath))
            {
                return;
            }

            // maximum time a direcotry is scanned is 5 seconds, so you have to start a worker thread or already a gui synchronize invoke ready
            int iteration;
            // Same polling rule as rename: up to about 5 s, otherwise the add is silently dropped.
            for (iteration = 5; IsFileNotReadable(fullPath) && iteration > 0 ; iteration--)
            {
                Thread.Sleep(1000);
            }

            Action addAction = () => { AddNewFile(fullPath); };
            if (!IsFileNotReadable(fullPath))
            {
                HandleExternalEvent(addAction);
            }
        }
        /// <summary>
        /// a small method to minimize the amount of files that request attention due to the amount of events thrown
        /// </summary>
        /// <param name="path">path</param>
        /// <returns>true if file should be ignored</returns>
        private static bool IsNoInterestingFile(string path)
        {
            // A path with no extension gives an empty string, which is not in the list, so it is
            // ignored.
            return (!InterestingFileEndings.Contains(Path.GetExtension(path).ToLowerInvariant()));
        }

        /// <summary>
        /// check if the file is readable,means in terms of file system watcher an event was thrown
        /// but the file is not already written, otherwise it should be readable
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        private bool IsFileNotReadable(string file)
        {
            FileStream fs = null;
            try
            {
                // Only IOException counts as not readable. Other exceptions, such as access
                // denied, propagate to the caller.
                fs = File.OpenRead(file);
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return false;
        }
        #endregion

        #region events handling

        /// <summary>
        /// handles file rename deals (delete + add)
        /// </summary>
        /// <param name="oldFullPath">path to the old file</param>
        /// <param name="newFullPath">path to the new file</param>
        private void RenameFile(string oldFullPath, string newFullPath)
        {
            // Delete comes before add, so renaming to the same path ends with one entry.
            DeleteFile(oldFullPath);
            AddNewFile(newFullPath);
        }

        /// <summary>
        /// delete the given file if there is such type of file and if it is
        /// part of the currently used HMI target
        /// </summary>
        /// <param name="filePath">path to the file</param>
        private void DeleteFile(string filePath)
        {
            m_browsableFileCollectionManager.RemoveFile(filePath);
        }

        /// <summary>
        /// this method is called by the watcher, if a new file was created
        /// it adds the respective file to the matching list if there is such type of file and if it is
        /// part of the currently used HMI target
        /// </summary>
        /// <param name="filePath">path to the file</param>
        private void AddNewFile(string filePath)
        {
            m_browsableFileCollectionManager.AddFile(filePath);
        }
        #endregion

        #region Register FileSystemWatcher
        /// <summary>
        /// We keep a collection of IPdsFileWatcher and register a delegate for each of these watchers
        /// </summary>
        /// <param name="helper"></param>
        private void RegisterDriveWatcher(IFileHelper helper)
        {
            IPdsFileWatcher watcher = helper.CreatePDSFileWatcher();
            // The new watcher is only used when its root is not yet watched. Otherwise it is
            // disposed, and the one already registered stays.
            if (!m_fileSystemWatcher.ContainsKey(watcher.PathRoot))
            {
                // Init and the handler wiring happen before EnableRaisingEvents, so no early event
                // goes unhandled.
                watcher.Init();
                watcher.Created += new FileCreatedEventHandler(FileSystemWatcherOnCreated);
                watcher.Deleted += new FileDeletedEventHandler(FileSystemWatcherOnDeleted);
                watcher.Renamed += new FileRenamedEventHandler(FileSystemWatcherOnRenamed);
                watcher.EnableRaisingEvents = true;
                m_fileSystemWatcher[watcher.PathRoot] = watcher;
            }
            else
            {
                // Dispose current FS watcher 
                watcher.Dispose();
            }
        }
        #endregion

        #region Event Synchronizer
        /// <summary>
        /// Aborts all implicit operations and delegates a new job to the GUI thread.
        /// </summary>
        /// <param name="deletionAction"></param>
        private void HandleExternalEvent(Action deletionAction)
        {
            // abort any implicit operation going on in the GUI thread
            JobBasedSynchronizer.BeginJob(JobId);
            // delegate the invocation of the external event - the process will wait until the synchronizer is ready
            JobBasedSynchronizer.Invoke(deletionAction, null /* for no parameter */, JobId);
            // left blocked state, the GUI thread may proceed
            JobBasedSynchronizer.EndJob(JobId);
        }
        #endregion
    }
}
