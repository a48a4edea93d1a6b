using System;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;
using System.IO;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// Class that implements the file system watcher for local connection systems
    /// </summary>
    class LocalFileWatcher : IPdsFileWatcher, IDisposable
    {
        #region members

        private FileSystemWatcher m_fileSystemWatcher;

        #endregion

        #region ctor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="drive">The path to watch.</param>
        public LocalFileWatcher(string drive)
        {
            PathRoot = drive;
        }
        #endregion

        #region IPdsFileWatcher interface
        /// <summary>
        /// Init the file system watcher against the local connection. 
        /// </summary>
        public void Init()
        {
            // Init must run before EnableRaisingEvents is used, since both accessors dereference
            // the watcher.
            m_fileSystemWatcher = new FileSystemWatcher(PathRoot);

            // Events come from the whole tree under PathRoot, not only the top folder.
            m_fileSystemWatcher.IncludeSubdirectories = true;
            m_fileSystemWatcher.Created += FileSystemWatcher_Created;
            m_fileSystemWatcher.Deleted += FileSystemWatcher_Deleted;
            m_fileSystemWatcher.Renamed += FileSystemWatcher_Renamed;
        }

        /// <summary>
        /// Implements IDisposable
        /// </summary>
        public void Dispose()
        {
            if (m_fileSystemWatcher != null)
            {
                // Handlers are detached before Dispose so no event from the watcher reaches this
                // object afterwards.
                m_fileSystemWatcher.Created -= FileSystemWatcher_Created;
                m_fileSystemWatcher.Deleted -= FileSystemWatcher_Deleted;
                m_fileSystemWatcher.Renamed -= FileSystemWatcher_Renamed;
                m_fileSystemWatcher.Dispose();
            }

            Deleted = null;
            Created = null;
            Renamed = null;
        }
        #endregion

        #region events
        /// <summary>
        /// "Deleted" event
        /// </summary>
        public event FileDeletedEventHandler Deleted;

        /// <summary>
        /// "Created" event
        /// </summary>
        public event FileCreatedEventHandler Created;

        /// <summary>
        /// "Renamed" event
        /// </summary>
        public event FileRenamedEventHandler Renamed;
        #endregion

        #region properties
        /// <summary>
        /// Get/sets whether the file system watcher is raising events
        /// </summary>
        public bool EnableRaisingEvents
        {
            get
            {
                return m_fileSystemWatcher.EnableRaisingEvents;
            }
            set
            {
                m_fileSystemWatcher.EnableRaisingEvents = value;
            }
        }

        /// <summary>
        /// Get the path of the watched root directory. 'null' if the watched item is a file.
        /// </summary>
        public string PathRoot { get; private set; }
        #endregion

        #region event handling

        /// <summary>
        /// Handler for file system watcher's "renamed" event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileSystemWatcher_Renamed(object sender, RenamedEventArgs e)
        {
            // Forwards old and new full paths in that order.
            FileRenamedEventHandler renamed = Renamed;
            if (renamed != null)
            {
                renamed(e.OldFullPath, e.FullPath);
            }
        }

        /// <summary>
        /// Handler for file system watcher's "deleted" event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileSystemWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            FileDeletedEventHandler deleted = Deleted;
            if (deleted != null)
            {
                deleted(e.FullPath);
            }
        }

        /// <summary>
        /// Handler for file system watcher's "created" event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileSystemWatcher_Created(object sender, FileSystemEventArgs e)
        {
            FileCreatedEventHandler created = Created;
            if (created != null)
            {
                created(e.FullPath);
            }
        }
        #endregion
    }
}
