using System;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// Class that implements a file system watcher for online connection systems.
    /// </summary>
    class FakeOnlineFileWatcher : IPdsFileWatcher, IDisposable
    {
        #region members

        /// <summary>
        /// Starts false, so nothing is raised until EnableRaisingEvents is set.
        /// </summary>
        private bool m_raisingEvents=false;
        #endregion

        #region ctor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pathRoot">The watched root path</param>
        public FakeOnlineFileWatcher(string pathRoot)
        {
            PathRoot = pathRoot;
        }

        #endregion

        #region interface IPdsFileWatcher

        /// <summary>
        /// Init members
        /// </summary>
        public void Init()
        {
        }

        /// <summary>
        /// Notify that a new file was created
        /// </summary>
        /// <param name="fullPath">Path of the new file</param>
        public void FileCreated(string fullPath)
        {
            // No real watcher exists; events fire only when a caller invokes these methods, and
            // only while raising is enabled.
            FileCreatedEventHandler created = Created;
            if (created != null && m_raisingEvents)
            {
                created(fullPath);
            }
        }

        /// <summary>
        /// Notify that a file was deleted
        /// </summary>
        /// <param name="fullPath">Path of the new file</param>
        public void FileDeleted(string fullPath)
        {
            FileDeletedEventHandler deleted = Deleted;
            if (deleted != null && m_raisingEvents)
            {
                deleted(fullPath);
            }
        }

        /// <summary>
        /// Notify that a file was renamed
        /// </summary>
        /// <param name="oldFullPath">Old path</param>
        /// <param name="newFullPath">New path</param>
        public void FileRenamed(string oldFullPath, string newFullPath)
        {
            FileRenamedEventHandler renamed = Renamed;
            if (renamed != null && m_raisingEvents)
            {
                renamed(oldFullPath, newFullPath);
            }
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

        /// <summary>
        /// Raised on disposing
        /// </summary>
        public event Action IsDisposing;
        #endregion

        #region properties
        /// <summary>
        /// Get/sets whether the events are raised
        /// </summary>
        public bool EnableRaisingEvents
        {
            get
            {
                return m_raisingEvents;
            }
            set
            {
                m_raisingEvents = value;
            }
        }

        /// <summary>
        /// Get the path of the watched root directory. 'null' if the watched item is a file.
        /// </summary>
        public string PathRoot { get; private set; }
        #endregion

        #region methods
        /// <summary>
        /// Implements IDisposable
        /// </summary>
        public void Dispose()
        {
            // IsDisposing is raised before the handlers are cleared, so its subscribers still see
            // them.
            Action handler = IsDisposing;
            if (handler != null)
            {
                handler();
            }

            // Clearing the handlers keeps late FileCreated, FileDeleted or FileRenamed calls from
            // reaching subscribers after disposal.
            Deleted = null;
            Created = null;
            Renamed = null;
        }
        #endregion
    }
}
