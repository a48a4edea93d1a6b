/*
 * Reads project metadata for a runtime project packaged as a zip archive. The constructor hands
 * the zip path to the base class and then calls SetRuntimeProjectProperties. That method opens the
 * archive, loads the download task entry, and fills the shared folder fields through
 * SetProjectProperties, SetTheDisplayOrientationValue and SetNeededLicensesValue from
 * FolderProviderBase. Unlike the folder provider, the project name comes from the zip file name
 * rather than the XML, and the device type is a fixed string.
 */
using System.Xml;

using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;
using Siemens.Automation.Basics.Xml;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Transfer.ProSave;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// Folder data provider for runtime project (Unified HMI) zip package.
    /// </summary>
    class ZipProjectFolderProvider : FolderProviderBase
    {
        /// <summary>
        /// The base constructor receives the path first. The metadata fields are filled only
        /// afterwards, by the call below.
        /// </summary>
        internal ZipProjectFolderProvider(string filePath, ICoreObject parentObject) : base(filePath, parentObject)
        {
            // Set all the additional properties specific for project folder CoreObject
            SetRuntimeProjectProperties(filePath);
        }
        #region FolderProviderBase method overridden
        /// <summary>
        /// Set the runtime project properties
        /// </summary>
        /// <param name="downloadTaskXmlPath">The downloadTask xml path</param>
        protected sealed override void SetRuntimeProjectProperties(string downloadTaskXmlPath)
        {
            // Starting from an empty document means that an entry that is missing or that failed
            // to parse leaves nothing to query. The loop and the licence scan then find no nodes,
            // and the folder's properties stay unset.
            SecureXmlDocument xdoc = new SecureXmlDocument();
            string rtProjectFolderName = string.Empty;
            try
            {
                xdoc = ReadDownloadTaskXmlFileContents(downloadTaskXmlPath);
            }
            catch (XmlException ex)
            {
                // Only malformed XML is logged and swallowed. A missing file, or a file that is
                // not a valid zip archive, raises a different exception type, which leaves the
                // constructor.
                DownloadUtils.LogException(this, ex);
            }
            var projectInfoNodes = xdoc.SelectNodes("/DownloadTask/ProjectInfo");
            if (projectInfoNodes != null)
            {
                foreach (XmlNode item in projectInfoNodes)
                {
                    // Each ProjectInfo node overwrites the values from the previous one, so when
                    // there are several nodes the last one wins.
                    rtProjectFolderName = GetProjectNameFromFilePath(downloadTaskXmlPath);
                    SetProjectProperties(rtProjectFolderName, TryGetPropertyValue(item, "DeviceVersion"), TryGetPropertyValue(item, "CreationTime"), "WELRATOR PC station - WinCC Unified Scada RT");
                    SetTheDisplayOrientationValue(item);
                }
            }
            SetNeededLicensesValue(xdoc);
        }
        #endregion
        private const string ProjectInfo = "ProjectInfo";
        private const string DeltaDownload = "DeltaDownload";
        private const string RtProjectFolderName = "RtProjectFolderName";
        private const string FullDownload = "FullDownload";

        private const string DeltaExtension = " - Delta";
        private const string FullExtension = " - Full";
        /// <summary>
        /// Gets the project name from file path.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        private string GetProjectNameFromFilePath(string filePath)
        {
            string fileName = string.Empty;
            string projectName = string.Empty;
            if (filePath != null)
            {
                fileName = System.IO.Path.GetFileName(filePath);
            }
            // Removes the last four characters, which for a ".zip" name is the extension:
            // "Line1.zip" becomes "Line1". A name of four characters or fewer gives an empty
            // string.
            if (fileName != null && fileName.Length > 4)
            {
                projectName = fileName.Substring(0, fileName.Length - 4);
            }
            return projectName;
        }

        /// <summary>
        /// read download task xml file contents
        /// </summary>
        /// <param name="downloadTaskXmlFile">downloadTaskXmlFile</param>
        private SecureXmlDocument ReadDownloadTaskXmlFileContents(string downloadTaskXmlFile)
        {
            SecureXmlDocument downloadTaskXmlDoc = new SecureXmlDocument();
            using (System.IO.FileStream zipFileStream = new System.IO.FileStream(downloadTaskXmlFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                using (System.IO.Compression.ZipArchive zipArchive = new System.IO.Compression.ZipArchive(zipFileStream, System.IO.Compression.ZipArchiveMode.Read))
                {
                    System.IO.Compression.ZipArchiveEntry zipEntry = zipArchive.GetEntry(s_DownloadTaskFileName);
                    // Falls back to the delta entry when the full download task entry is absent.
                    // If neither entry exists, the returned document stays empty.
                    zipEntry = zipEntry ?? zipArchive.GetEntry("DownloadTaskDeltaRT.xml");
                    if (zipEntry != null)
                    {
                        downloadTaskXmlDoc.Load(zipEntry.Open());
                    }
                }
            }
            return downloadTaskXmlDoc;
        }
    }
}
