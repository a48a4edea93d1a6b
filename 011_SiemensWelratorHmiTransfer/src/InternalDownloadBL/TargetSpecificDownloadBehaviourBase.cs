using Siemens.Automation.Archiving;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hmi.Base;
using Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Services;
using Siemens.Welrator.Hmi.Utah.Device;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// The default target specific download behaviour.
    /// </summary>
    internal abstract class TargetSpecificDownloadBehaviourBase : ITargetSpecificDownloadBehaviour
    {
        /// <summary>
        /// The working context (DLC manager) of the origin
        /// </summary>
        private IWorkingContext m_WorkingContext;
        
        /// <summary>
        /// The ES2RT broker info dlc
        /// </summary>
        private Utah.Common.Services.IEs2rtBrokerInfoDlc m_es2rtBrokerInfoDlc;
        
        /// <summary>
        /// The Hmi Device for the download behaviour.
        /// </summary>
        private IHmiDevice m_hmiDevice;              

        #region ITargetSpecificDownloadBehaviour Members

        /// <summary>
        /// Gets the name used for the directory created on device for project related files.
        /// </summary>
        /// <value>The name of the project folder.</value>
        public abstract string ProjectFolderName { get; }

        /// <summary>
        /// Gets the type of the device.
        /// </summary>
        /// <value>The type of the device.</value>
        public abstract DeviceType DeviceType
        {
           get;
        }
        
        /// <summary>
        /// Finishes the download transaction.
        /// </summary>
        public abstract void FinishDownloadTransaction();
        
        /// <summary>
        /// Gets the delta download list to be transferred
        /// </summary>
        /// <returns>Returns the delta download list</returns>
        public abstract Tuple<Dictionary<string, string>, string> GetDeltaDownloadList();
        
        /// <summary>
        /// Gets the download mode.
        /// </summary>
        /// <returns></returns>
        public abstract DownloadModes GetDownloadMode();

        /// <summary>
        /// Gets the full download list to be transferred.
        /// </summary>
        /// <param name="ignoredSections">The ignored sections.</param>
        /// <returns></returns>
        public abstract IEnumerable<KeyValuePair<string, string>> GetFullDownloadList(IList<string> ignoredSections);

        /// <summary>
        /// Gets the path of the download task file.
        /// </summary>
        /// <returns>The path of the download task file</returns>        
        public abstract string GetPathToDownloadTaskFile();

        /// <summary>
        /// Gets the path to project characteristics file.
        /// </summary>
        /// <returns></returns>
        public abstract string GetPathToProjectCharacteristicsFile();

        /// <summary>
        /// Gets the path used to anchor all items selected by the download task file.
        /// </summary>
        /// <returns></returns>
        public abstract string GetPathToDownloadFolder();

        /// <summary>
        /// Gets the project characteristics files.
        /// </summary>
        /// <returns></returns>
        public abstract IEnumerable<KeyValuePair<DownloadModes, string>> GetProjectCharacteristicsFiles();
        
        /// <summary>
        /// Rollbacks the download transaction.
        /// </summary>
        public abstract void RollbackDownloadTransaction();
        
        /// <summary>
        /// Starts the download transaction.
        /// </summary>
        public abstract void StartDownloadTransaction();
        
        /// <summary>
        /// Gets the hmi scs proxy.
        /// </summary>
        /// <param name="clientSession">The client session.</param>
        /// <returns></returns>
        public abstract IHmiScsClientSession GetHmiScsClientSession(IOmsClientSession clientSession, IMessageHandler messageHandler);

        public abstract Version GetDeviceFirmwareVersion();
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetSpecificDownloadBehaviourBase" /> class.
        /// </summary>
        /// <param name="device">The device used for the download.</param>
        /// <param name="workingContext">The working context of the device.</param>
        public TargetSpecificDownloadBehaviourBase(IHmiDevice device, IWorkingContext workingContext)
        {
            // The working context is kept so the broker info DLC can be loaded lazily.
            m_WorkingContext = workingContext;
            m_hmiDevice = device;
            StartRuntimeAfterDownload = false;
        }

        #region ITargetSpecificDownloadBehaviour Members

        public bool StartRuntimeAfterDownload { get; set; }
        
        public Dictionary<string, string> LoadSettings 
        { 
            get; 
            set; 
        }
        
        /// <summary>
        /// Gets a value indicating whether fullTransfer flag is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if fullTransfer flag is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool FullTransferEnabled
        {
            // False when no device was given, so a null device never throws here.
            get { return (m_hmiDevice != null) && m_hmiDevice.FullTransfer; }
        }
        
        /// <summary>
        /// Gets or sets the connection address.
        /// </summary>
        /// <value>
        /// The connection address for the HMI device.
        /// </value>
        public string ConnectionAddress { get; set; }

        #endregion

        /// <summary>
        /// Gets the ES2RT broker info dlc.
        /// </summary>
        /// <value>
        /// The ES2RT broker info dlc.
        /// </value>
        private Siemens.Welrator.Hmi.Utah.Common.Services.IEs2rtBrokerInfoDlc Es2rtBrokerInfoDlc
        {
            get
            {
                if (m_es2rtBrokerInfoDlc == null)
                {
                    // The "as" cast yields null if the loaded DLC does not implement the
                    // interface, and later calls on it would then fail.
                    m_es2rtBrokerInfoDlc = m_WorkingContext.DlcManager.Load("Siemens.Welrator.Hmi.Es2rt.Frame.Broker.Es2rtBrokerInfoDlc", true) as Siemens.Welrator.Hmi.Utah.Common.Services.IEs2rtBrokerInfoDlc;
                }

                return m_es2rtBrokerInfoDlc;
            }
        }

        #region ITargetSpecificDownloadBehaviour Members       
        public virtual bool AreDeltaFilesAvailable()
        {
            return false;
        }
        /// <summary>
        /// Gets the compile time stamp of the last download.
        /// </summary>
        /// <returns></returns>
        public DateTime GetCompileTimeStampOfLastDownload()
        {
            // Both the broker info and m_hmiDevice must be non-null here, because nothing guards
            // either one.
            return Es2rtBrokerInfoDlc.GetLastCompileInfo(m_hmiDevice.Target).GetDateOfLastDownload();
        }

        public virtual void InitializeDownload(ICommand command)
        {
            
        }

        public virtual string GetProjectId(ProjectTypes projectType)
        {
            return string.Empty;
        }

        public virtual string GetRuntimeAddonId()
        {
            return string.Empty;
        }

        public virtual ProjectTypes GetProjectType()
        {
            return ProjectTypes.Undefined;
        }

        public virtual void SetDownloadMode(DownloadModes downloadMode)
        {
        }

        public virtual void CheckDeltaDownload()
        {
        }

        public virtual void ReloadDownloadTaskFileDetails()
        {
            
        }

        public virtual bool ValidateConnectionAddress()
        {
            return false;
        }

        public virtual bool IsDeltaAvailable()
        {
            return false;
        }

        public virtual bool IsSimulationProjectRunning(string projectId)
        {
            return false;
        }
        #endregion
        /// <summary>
        /// Each source path is first tried as given and then resolved through the task manager. If
        /// it still does not exist, a FileNotFoundException names the path. Dictionary.Add throws
        /// if two entries resolve to the same source path.
        /// </summary>
        protected IEnumerable<KeyValuePair<string, string>> GetFullDownloadList(DownloadTaskManagerBase downloadTaskManager)
        {
            IDictionary<string, string> fullDownloadList = new Dictionary<string, string>();

            foreach (KeyValuePair<string, string> currEntry in downloadTaskManager.FullDownloadDictionary)
            {
                string sourcePath = currEntry.Key;
                string destinationPath = currEntry.Value;                

                if (!System.IO.File.Exists(sourcePath))
                {
                    sourcePath = downloadTaskManager.ResolveFullSourcePath(sourcePath);
                    if (!System.IO.File.Exists(sourcePath))
                    {
                        // currEntry.Key either contained a bad relative path or an invalid absolute path.
                        throw new System.IO.FileNotFoundException("DownloadTask.xml contains a file that does not exist!", sourcePath);
                    }
                }

                fullDownloadList.Add(sourcePath, destinationPath);
            }
            return fullDownloadList;
        }

        /// <summary>
        /// Returns the delta file map together with the build number taken from the first delta
        /// entry.
        /// </summary>
        protected Tuple<Dictionary<string,string>, string> GetDeltaDownloadList(DownloadTaskManagerBase downloadTaskManager)
        {
            Dictionary<string, string> deltaDownloadList = new Dictionary<string, string>();
            // This is read before the loop, so it comes from the dictionary's first entry.
            string buildNumber = ResloveBuildNumber(downloadTaskManager);
            foreach (KeyValuePair<string, string> currEntry in downloadTaskManager.DeltaDownloadDictionary)
            {
                string sourcePath = currEntry.Key;
                string destinationPath = currEntry.Value;                

                if (!System.IO.File.Exists(sourcePath))
                {
                    sourcePath = downloadTaskManager.ResolveFullSourcePath(sourcePath);
                    if (!System.IO.File.Exists(sourcePath))
                    {
                        // currEntry.Key either contained a bad relative path or an invalid absolute path.
                        throw new System.IO.FileNotFoundException("DownloadTaskDeltaRT.xml contains a file that does not exist!", sourcePath);
                    }
                }
                // This strips up to two leading segments that end in a backslash. For example,
                // "a\b\c\f.txt" becomes "c\f.txt". A segment is kept when the backslash is its
                // last character, or when there is no backslash at all.
                var indexBackSlash = destinationPath;
                for(int i=0;i<2;++i){
                var firstIndexOfbackSlash = indexBackSlash.IndexOf("\\", StringComparison.Ordinal);
                if(firstIndexOfbackSlash != -1 && indexBackSlash.Length > firstIndexOfbackSlash + 1){
                    indexBackSlash = indexBackSlash.Substring(firstIndexOfbackSlash + 1);
                    }
                }
                deltaDownloadList.Add(sourcePath, indexBackSlash);
            }
            return new Tuple<Dictionary<string,string>,string>(deltaDownloadList,buildNumber);
        }
        /// <summary>
        /// Gives an empty string when there are no delta entries. It gives the whole destination
        /// when that has no usable backslash. Otherwise it gives the single first character after
        /// the first backslash. For example, "x\7\f" yields "7".
        /// </summary>
        private string ResloveBuildNumber(DownloadTaskManagerBase downloadTaskManager)
        {
            var deltaVersion = String.Empty;
            var deltaDownloadDictionary = downloadTaskManager.DeltaDownloadDictionary;
            if (deltaDownloadDictionary != null && deltaDownloadDictionary.Count > 0)
            {
                var firstEntry = deltaDownloadDictionary.First();
                deltaVersion = firstEntry.Value;
                var indexBackSlash = deltaVersion.IndexOf("\\", StringComparison.Ordinal);
                if (indexBackSlash != -1 && deltaVersion.Length > indexBackSlash + 1)
                {
                    deltaVersion = deltaVersion.Substring(indexBackSlash +1);
                    deltaVersion = deltaVersion.First().ToString();
                }
            }
            return deltaVersion;
        }
    }
}
