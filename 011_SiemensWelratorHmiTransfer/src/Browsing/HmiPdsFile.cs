using Siemens.Automation.DomainModel;
using Siemens.Automation.Features;
using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices.SystemFolder;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// Representation of a file found in the card reader slot or target device. A HmiPdsFile represents currently only image or backup files.
    /// </summary>
    internal class HmiPdsFile
    {
        #region construction

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="parentFolder">parent directory</param>
        /// <param name="filePath">path to the file</param>
        /// <param name="fileHelper">objectstore to check persistent values</param>
        /// <param name="fileValidator">validation object associated with target device</param>
        public HmiPdsFile(ICoreObject parentFolder, string filePath, IFileHelper fileHelper, IFileValidator fileValidator)
        {
            // FileName holds the full path, not just the name.
            FileName = filePath;
            FileValidator = fileValidator;
            FileHelper = fileHelper;
            ParentFolder = parentFolder;
        }

        #endregion construction

        #region initialization

        /// <summary>
        /// do some additional (not constructor dependent) initialize
        /// </summary>
        internal void Init()
        {
            // informations to gather
            CreationTime = FileHelper.GetCreationTime(FileName);
        }
        #endregion initialization

        #region methods

        /// <summary>
        /// rename the file (path + filename)
        /// </summary>
        /// <param name="newName">new name</param>
        /// <returns>true if renaming succeeded</returns>
        public bool Rename(string newName)
        {
            // FileName is updated only when the helper reports success.
            bool result = FileHelper.Rename(FileName, newName);
            if (result)
            { FileName = newName; }
            return result;
        }
        /// <summary>
        ///  remove this file from the file system
        /// </summary>
        /// <param name="errorString">delete failed and this string object is set</param>
        /// <returns>true if deletion succeeded </returns>
        public bool Delete(ref string errorString)
        {
            return FileHelper.Delete(FileName, ref errorString);
        }
        #endregion methods

        #region properties

        /// <summary>
        /// full qualified file path
        /// </summary>
        public string FileName { get; private set; }
        /// <summary>
        /// Specific file validator assigned to a file type.
        /// </summary>
        public IFileValidator FileValidator { get; private set; }
        /// <summary>
        /// fileIO related helper object
        /// </summary>
        private IFileHelper FileHelper { get; set; }
        /// <summary>
        /// parent directory containing this file
        /// </summary>
        public ICoreObject ParentFolder { get; private set; }
        /// <summary>
        /// is a file with this FileName existing in the file system?
        /// </summary>
        /// <returns>true if the file is existing</returns>
        internal bool Exists()
        {
            return FileHelper.FileExists(FileName);
        }
        /// <summary>
        /// is a file with this FileName existing in the file system?
        /// </summary>
        /// <param name="newName">new name to test for existence</param>
        /// <returns>true if the file is existing</returns>
        internal bool FileExists(string newName)
        {
            return FileHelper.FileExists(newName);
        }
        /// <summary>
        /// local time stamp of creation
        /// </summary>
        public string CreationTime
        { get; private set; }

        /// <summary>
        /// indicates whether the file is read-only.
        /// </summary>
        public bool IsReadOnly
        {
            get { return FileHelper.IsReadOnly(FileName); }
        }

        /// <summary>
        /// reads the folder type - image or backup - based on the parent folder
        /// </summary>
        /// <returns>
        /// folder type or <code>none</code>
        /// </returns>
        public FileType GetFileType()
        {
            // Walks up from the parent folder, and the nearest image or backup folder wins. It
            // returns none at the root.
            ICoreObject co = ParentFolder;
            while (co != null)
            {
                // Assumes every ancestor has ICoreAttributes. If one doesn't, reading Subtype
                // throws.
                ICoreAttributes coreAttributes = co.GetAttributeSet(typeof (ICoreAttributes)) as ICoreAttributes;
                switch (coreAttributes.Subtype)
                {
                    case "ImageFolderBelowSystemFolder":
                        return FileType.Image;
                    case "BackupFolderBelowSystemFolder":
                        return FileType.Backup;
                    default:
                        break;
                }
                co = co.GetParent();
            }
            return FileType.none;
        }
        #endregion properties
    }
}
