using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.Hmi.Utah.Device;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// Provides target specific download behaviour (implementation strategy pattern, null object pattern). Clients do not have to 
    /// know whether they are talking to a client or server side implementation
    /// </summary>
    internal interface ITargetSpecificDownloadBehaviour
    {
        /// <summary>
        /// indicates that runtime should be started after download (according to user settings)
        /// </summary>
        bool StartRuntimeAfterDownload { get; set; }

        /// <summary>
        /// Key and value settings of the load.
        /// </summary>
        Dictionary<string, string> LoadSettings { get; set; }

        /// <summary>
        /// Whether a full transfer is allowed for this target.
        /// </summary>
        bool FullTransferEnabled { get; }

        // device simulation : for getting project characteristics file matching the simulation mode
        string ProjectFolderName { get; }

        // device simulation : to check the hmi device type for IL and none IL
        DeviceType DeviceType { get; }

        /// <summary>
        /// Address the target is reached at; it can be set before the download.
        /// </summary>
        string ConnectionAddress { get; set; }

        /// <summary>
        /// Gets the ProjectCharacteristics.rdf in a download folder. E.g retrieves the project characteristics file for a simulation download or save in flash
        /// </summary>
        /// <returns></returns>
        string GetPathToProjectCharacteristicsFile();
        /// <summary>
        /// Path to DownloadTask.xml.
        /// </summary>
        string GetPathToDownloadTaskFile();
        /// <summary>
        /// Folder that holds the files to download.
        /// </summary>
        string GetPathToDownloadFolder();
        /// <summary>
        /// Returns the characteristics file for each download mode.
        /// </summary>
        IEnumerable<KeyValuePair<DownloadModes, string>> GetProjectCharacteristicsFiles();

        /// <summary>
        /// Returns the file that have been downloaded with the last download
        /// <para>It is a pairing of reference folder and relative to refFolder file path</para>
        /// </summary>
        /// <param name="ignoredSections">Sections that are not to be downloaded. Only for full download</param>
        /// <returns> Localpath to refFolder (relative to current application folder) and corresponding file path list </returns>
        IEnumerable<KeyValuePair<string, string>> GetFullDownloadList(IList<string> ignoredSections);

        /// <summary>
        /// Returns the files that have been downloaded with the last download
        /// </summary>
        /// <returns>list of files</returns>
        // device simulation : only support delta list in simulation mode
        Tuple<Dictionary<string, string>, string> GetDeltaDownloadList();

        /// <summary>
        /// Call this before starting a transaction.
        /// </summary>
        void InitializeDownload(ICommand command);

        /// <summary>
        /// Every start must end with either Finish or Rollback.
        /// </summary>
        void StartDownloadTransaction();

        /// <summary>
        /// Commits the download.
        /// </summary>
        void FinishDownloadTransaction();

        /// <summary>
        /// Undoes the download after a failure.
        /// </summary>
        void RollbackDownloadTransaction();
        /// <summary>
        /// Get the download mode identifier. 
        /// </summary>
        /// <returns>Returns one pair of download mode identifier</returns>
        DownloadModes GetDownloadMode();

        /// <summary>
        /// Returns the time stamp of the latest compilation build of the project that was before the download
        /// or was not downloaded at all, but on the device
        /// </summary>
        DateTime GetCompileTimeStampOfLastDownload();

        /// <summary>
        /// Checks if delta files are available
        /// </summary>
        /// <returns>True, if delta files are available, else false</returns>
        bool AreDeltaFilesAvailable();

        /// <summary>
        /// Returns the unique id of a project
        /// </summary>
        /// <param name="projectType">in ES Browse view, there are three different files possible in the tree: Root, TIA, Intermediate</param>
        /// <returns>unique GUID string</returns>
        string GetProjectId(ProjectTypes projectType);

        /// <summary>
        /// Id of the runtime addon to install.
        /// </summary>
        string GetRuntimeAddonId();

        /// <summary>
        /// Type of the project that GetProjectId expects.
        /// </summary>
        ProjectTypes GetProjectType();

        /// <summary>
        /// Select the mode before the lists are read.
        /// </summary>
        void SetDownloadMode(DownloadModes downloadMode);

        /// <summary>
        /// Checks whether a delta download is possible.
        /// </summary>
        void CheckDeltaDownload();

        /// <summary>
        /// Reads the task file again after it has changed.
        /// </summary>
        void ReloadDownloadTaskFileDetails();

        /// <summary>
        /// Checks the validation of for an Es created SCS connection
        /// </summary>
        /// <returns></returns>
        bool ValidateConnectionAddress();

        /// <summary>
        /// Checks to see if a previous simulation is active
        /// </summary>
        /// <returns></returns>
        bool IsSimulationProjectRunning(string projectId);

        /// <summary>
        /// Returns hmi SCS client session with correct proxy version and tracing
        /// </summary>
        /// <returns></returns>
        IHmiScsClientSession GetHmiScsClientSession(IOmsClientSession clientSession, IMessageHandler messageHandler);

        /// <summary>
        /// if image version on device is old and not supporting delta download,
        /// only full download is possible
        /// </summary>
        /// <returns></returns>
        bool IsDeltaAvailable();

        /// <summary>
        /// Firmware version of the device, used to decide whether delta is possible.
        /// </summary>
        System.Version GetDeviceFirmwareVersion();
    }
}
