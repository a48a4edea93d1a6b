using System;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// Class that implements a dummy file watcher.
    /// The dummy watcher is returned whenever no connection exists, to avoid criple of the user data model (FileSystemAdapter).
    /// </summary>
    class DummyFileWatcher : IPdsFileWatcher, IDisposable
    {
        #region members
        /// <summary>
        /// Handlers are stored but never invoked, so subscribers never receive an event.
        /// </summary>
        private FileDeletedEventHandler m_deletedEventHandler;

        private FileCreatedEventHandler m_createdEventHandler;

        private FileRenamedEventHandler m_renamedEventHandler;
        #endregion

        #region ctor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pathRoot">The watched root path</param>
        public DummyFileWatcher(string pathRoot)
        {
            // Init and Dispose do nothing; EnableRaisingEvents only stores the value.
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
        /// Implements IDisposable
        /// </summary>
        public void Dispose()
        {
        }
        #endregion

        #region events
        /// <summary>
        /// "Deleted" event
        /// </summary>
        public event FileDeletedEventHandler Deleted
        {
            add
            {
                m_deletedEventHandler += value;
            }
            remove
            {
                m_deletedEventHandler -= value;
            }
        }

        /// <summary>
        /// "Created" event
        /// </summary>
        public event FileCreatedEventHandler Created
        {
            add
            {
                m_createdEventHandler += value;
            }
            remove
            {
                m_createdEventHandler -= value;
            }
        }

        /// <summary>
        /// "Renamed" event
        /// </summary>
        public event FileRenamedEventHandler Renamed
        {
            add
            {
                m_renamedEventHandler += value;
            }
            remove
            {
                m_renamedEventHandler -= value;
            }
        }
        #endregion

        #region properties
        /// <summary>
        /// Get/sets whether the events are raised
        /// </summary>
        public bool EnableRaisingEvents { get; set; }

        /// <summary>
        /// Get the path of the watched root directory. 'null' if the watched item is a file.
        /// </summary>
        public string PathRoot { get; private set; }
        #endregion
    }
}
