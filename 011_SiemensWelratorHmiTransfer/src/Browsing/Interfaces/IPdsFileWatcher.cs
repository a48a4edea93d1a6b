using System;

namespace Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces
{
    /// <summary>
    /// Interface for a PDS file watcher. This components helps simplifying the browsing of pds files
    /// </summary>
    internal interface IPdsFileWatcher : IDisposable
    {
        /// <summary>
        /// This event is raised when a pds file is deleted in the directory this file watcher
        /// watches for pds files, or in any of the subdirecotries
        /// </summary>
        event FileDeletedEventHandler Deleted;

        /// <summary>
        /// This event is raised when a new pds is created in the directory this file watcher
        /// watches for pds files, or in any of the subdirecotries
        /// </summary>
        event FileCreatedEventHandler Created;

        /// <summary>
        /// This event is raised when a pds file is renamed in the directory this file watcher
        /// watches for pds files, or in any of the subdirecotries
        /// </summary>
        event FileRenamedEventHandler Renamed;

        /// <summary>
        /// No events are raised until this is set to true.
        /// </summary>
        bool EnableRaisingEvents { get; set; }

        /// <summary>
        /// Call this before enabling events.
        /// </summary>
        void Init();

        /// <summary>
        /// Directory below which files are watched.
        /// </summary>
        string PathRoot { get; }
    }
}
