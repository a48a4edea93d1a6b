/*
 * Supplies the download behaviour for targets reported as non-IL devices. All paths come from a
 * generates directory fetched from the device and cached, and the task-file and project-settings
 * paths are derived from it. The full download list is built by deserializing a task manager from
 * the task file once and passing it to the base class's list builder, which checks that each
 * source file exists. Only full download is offered: the delta list and runtime add-on id throw,
 * and the transaction hooks do nothing. The client session is created on first request, reused
 * afterwards, and disposed together with this object.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Archiving;
using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces;
using Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport;
using Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiCeSmart;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.Hmi.Utah.Device;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    internal class CeSmartSpecificDownloadBehaviour : TargetSpecificDownloadBehaviourBase, IDisposable
    {
        
        private readonly IHmiDevice s_Device;

        
        private string m_pathToDownloadTaskFile;

        
        private string m_generatesDirectory;

        
        private CeSmartDownloadTaskManager m_downloadTaskManager;

        
        private IHmiScsClientSession m_hmiScsProjectRequirement;

        
        public CeSmartSpecificDownloadBehaviour(IHmiDevice device, IWorkingContext workingContext)
            : base(device, workingContext)
        {
            s_Device = device;
            // The runtime is not started after a download for this target; the base constructor
            // already sets the same value.
            StartRuntimeAfterDownload = false;
        }

        public override string ProjectFolderName
        {
            get
            {                
                // A fixed literal, not derived from the device or project.
                return "RtProjectFolderName";
            }
        }

        public override DeviceType DeviceType
        {
            get
            {
                return DeviceType.NonIlDevice;
            }
        }

        
        private string GeneratesDirectory
        {
            get
            {
                // The value is only cached once it is non-null, so a null result from
                // GetGeneratesPath is fetched again on the next access.
                if (m_generatesDirectory == null)
                {
                    m_generatesDirectory = DownloadUtils.GetGeneratesPath(s_Device);
                }

                return m_generatesDirectory;
            }
        }

        private string PathToDownloadTaskFile
        {
            get
            {
                if (m_pathToDownloadTaskFile == null)
                {
                    // Derived from GeneratesDirectory, so the task file always lies under the same
                    // folder that GetPathToDownloadFolder reports.
                    m_pathToDownloadTaskFile = CeSmartDownloadTaskManager.GetPathToDownloadTaskFile(GeneratesDirectory);
                }

                return m_pathToDownloadTaskFile;
            }
        }

        public override string GetPathToProjectCharacteristicsFile()
        {
            return CeSmartDownloadTaskManager.GetProjectSettingsFilePath(GeneratesDirectory);
        }

        public override string GetPathToDownloadFolder()
        {
            return GeneratesDirectory;
        }

        public override IEnumerable<KeyValuePair<DownloadModes, string>> GetProjectCharacteristicsFiles()
        {
            // Only one entry, keyed FullDownload, because this target offers no delta mode.
            return new Dictionary<DownloadModes, string> { { DownloadModes.FullDownload, this.GetPathToProjectCharacteristicsFile() } };
        }

        public override string GetPathToDownloadTaskFile()
        {
            return PathToDownloadTaskFile;
        }

        public override IEnumerable<KeyValuePair<string, string>> GetFullDownloadList(IList<string> ignoredSections)
        {
            // Checked here because the list is handed on to the task manager's deserialization.
            if (ignoredSections == null)
            {
                throw new ArgumentNullException("ignoredSections");
            }

            // The manager is cached, so only the first call's ignoredSections take effect; lists
            // passed in later calls are not applied.
            var taskManager = this.GetDownloadTaskManager(ignoredSections);
            // The base method resolves relative sources through the manager and throws
            // FileNotFoundException for any file it cannot find.
            return this.GetFullDownloadList(taskManager);
        }
        
        public override void StartDownloadTransaction()
        {
        }

        public override IHmiScsClientSession GetHmiScsClientSession(
            IOmsClientSession clientSession,
            IMessageHandler messageHandler)
        {
            // Once created, this session is returned for every later call, even if a different
            // clientSession or messageHandler is passed.
            if (m_hmiScsProjectRequirement != null)
            {
                return m_hmiScsProjectRequirement;
            }

            m_hmiScsProjectRequirement = new HmiScsClientSession(clientSession);

            return m_hmiScsProjectRequirement;
        }

        public override Version GetDeviceFirmwareVersion()
        {
            // No firmware version is known for this target, so callers get null.
            return null;
        }

        public override void FinishDownloadTransaction()
        {
        }
        
        public override void RollbackDownloadTransaction()
        {
        }
        
        public override DownloadModes GetDownloadMode()
        {
            return DownloadModes.FullDownload;
        }
        //Delta is not available
        public override Tuple<Dictionary<string, string>, string> GetDeltaDownloadList()
        {
            throw new NotSupportedException();
        }
        public void Dispose()
        {
            // Only the cached session is released; nothing else here is disposed.
            if (m_hmiScsProjectRequirement != null)
            {
                m_hmiScsProjectRequirement.Dispose();
            }
        }
        public override string GetRuntimeAddonId()
        {
            // Replaces the base class's empty-string result with an exception.
            throw new NotSupportedException();
        }

        #region Private Methods
        
        private CeSmartDownloadTaskManager GetDownloadTaskManager(IList<string> ignoredSections)
        {
            if (m_downloadTaskManager == null)
            {
                m_downloadTaskManager = DownloadTaskManagerBase.Deserialize<CeSmartDownloadTaskManager>(
                    this.PathToDownloadTaskFile,
                    this.GeneratesDirectory,
                    ignoredSections,
                    true);
            }

            return m_downloadTaskManager;
        }

        #endregion Private Methods
    }
}
