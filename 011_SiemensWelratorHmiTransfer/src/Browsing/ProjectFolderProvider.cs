using System.Xml;

using Siemens.Welrator.Hmi.Transfer.Browsing.Interfaces;
using Siemens.Automation.Basics.Xml;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Transfer.ProSave;

namespace Siemens.Welrator.Hmi.Transfer.Browsing
{
    /// <summary>
    /// This is the FolderProvider responsible for providing Project Folders that contain runtime project.
    /// </summary>
    class ProjectFolderProvider: FolderProviderBase
    {
        internal ProjectFolderProvider(string filePath, ICoreObject parentObject) : base(filePath, parentObject)
        {
            // Set all the additional properties specific for project folder CoreObject
            SetRuntimeProjectProperties(filePath);
        }
        #region FolderProviderBase method overridden
        /// <summary>
        /// SetRuntimeProjectProperties
        /// </summary>
        /// <param name="runtimeProjectPath">The project path. In this case RT project path, where the establish method can get the downloadTask.xml on it.</param>
        protected sealed override void SetRuntimeProjectProperties(string runtimeProjectPath)
        {
            // get download task file which has project info
            string[] downloadTaskFiles = System.IO.Directory.GetFiles(runtimeProjectPath, s_DownloadTaskFileName);
            // A folder without a download task file is left with all of its properties unset.
            if (downloadTaskFiles.Length == 0 || !System.IO.File.Exists(downloadTaskFiles[0]))
            {
                return;
            }
            // read download task file xml document
            string downloadTaskXmlFile = downloadTaskFiles[0];
            SecureXmlDocument xdoc = new SecureXmlDocument();
            // Unlike the zip provider, XML errors are not caught here and reach the constructor's
            // caller.
            xdoc.Load(downloadTaskXmlFile);
            // query all the project info nodes (child node of DownloadTask)
            var projectInfoNodes = xdoc.SelectNodes("/DownloadTask/ProjectInfo");
            foreach (XmlNode item in projectInfoNodes)
            {
                // Here the name and device type come from the XML attributes, which differ from
                // the zip provider's rules.
                SetProjectProperties(TryGetPropertyValue(item, "RtProjectFolderName"), TryGetPropertyValue(item, "DeviceVersion"), TryGetPropertyValue(item, "CreationTime"), TryGetPropertyValue(item, "DeviceType"));
                SetTheDisplayOrientationValue(item);
            }
            SetNeededLicensesValue(xdoc);
        }
        #endregion
    }
}
