using System;
using System.Collections.Generic;
using System.Resources;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// Base class for all storage place flavours with all common attributes and behavior.
    /// </summary>
    internal abstract class FileIOHelperBase : IFileHelper
    {
        /// <summary>
        /// Created on first use by the ResourceManager property.
        /// </summary>
        private ResourceManager m_resourceManager;

        /// <summary>
        /// Traverses the directory tree finding valid PDSes, creating HmiPdsFiles references to them.
        /// </summary>
        /// <param name="entries">In/Out parameter to store the directory scan result.</param>
        /// <returns></returns>
        public abstract bool GetFilesFromDirectory(ref IList<HmiPdsFile> entries);

        /// <summary>
        /// Renames a HMI PDS file (image file) in the file system according to a new name already containing the complete path.
        /// </summary>
        /// <param name="oldName">Current name of the image file and path.</param>
        /// <param name="newName">New name of the image file containing the path.</param>
        /// <returns></returns>
        public abstract bool Rename(string oldName, string newName);

        /// <summary>
        /// Deletes a HMI PDS file in the file system determined by path defined in the name parameter.
        /// </summary>
        /// <param name="name">Name of the file which should be deleted.</param>
        /// <param name="errorString">The error string with a possible cause for a file deletion error.</param>
        /// <returns>Retruns true if the deletion was successful.</returns>
        public abstract bool Delete(string name, ref string errorString);

        /// <summary>
        /// Type of the parent device.
        /// </summary>
        public abstract Type ParentDeviceType { get; }

        /// <summary>
        /// Checks, if the file name exists in the current storage place of the respective target device. For example if is a Comfort OS job file or a PC or PG MC comfort card.
        /// </summary>
        /// <param name="FileName">The name of the file.</param>
        /// <returns></returns>
        public abstract bool FileExists(string FileName);

        /// <summary>
        /// Indicates, if the file is write-protected.
        /// </summary>
        /// <param name="fileName">The name of the file.</param>
        /// <returns></returns>
        public abstract bool IsReadOnly(string fileName);

        /// <summary>
        /// For the described file, it returns the time of the last write access.
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public abstract string GetCreationTime(string FileName);

        /// <summary>
        /// For each file area a file system watcher should be installed registering for FileWatcher events.
        /// </summary>
        /// <returns></returns>
        public abstract IPdsFileWatcher CreatePDSFileWatcher();
        #region construction

        /// <summary>
        /// <see cref="IFileHelper"/>
        /// </summary>
        /// <param name="parent"></param>
        protected FileIOHelperBase(ICoreObject parent)
        {
            Parent = parent;
        }

        #endregion construction

        #region method

        /// <summary>
        /// Tries to create a HmiPdsFile for the given file; the base implementation creates none.
        /// </summary>
        /// <param name="file">path to the file</param>
        /// <param name="validator">validator for the file type</param>
        /// <returns>the created file or null</returns>
        public virtual HmiPdsFile TryCreateHmiPdsFile(string file, IFileValidator validator)
        {
            // Returns null by default. Subclasses that build files have to override it.
            return null;
        }
        #endregion methods

        #region properties

        /// <summary>
        /// <see cref="IFileHelper"/>
        /// </summary>
        public string Folder { get; protected set; }

        /// <summary>
        /// Helper to generated DisplayStrings from ResourceIds.
        /// </summary>
        protected ResourceManager ResourceManager
        {
            get
            {
                if (m_resourceManager == null)
                {
                    // Resources are looked up by the DownloadService type.
                    m_resourceManager = new ResourceManager(typeof(DownloadService));
                }

                return m_resourceManager;
            }
        }

        /// <summary>
        /// Joint ICoreObject of storage place at card reader slot or in a target device project.
        /// </summary>
        protected ICoreObject Parent { get; private set; }
        #endregion properties
    }
}
