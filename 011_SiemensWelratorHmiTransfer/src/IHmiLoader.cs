using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// The interface of HMI download agent
    /// </summary>
    public interface IHmiLoader
    {
        /// <summary>
        /// Initialize the download and check compile, configure, address before download.
        /// <para>Call DownloadEs2RT.InitCheck()</para>
        /// <para>Call DownloadEs2RT.CheckForNeedCompile()</para>
        /// <para>Call DownloadEs2RT.PreDownloadInitialization()</para>
        /// <para>Call DownloadEs2RT.CheckAndModifyDownloadRequest()</para>
        /// </summary>
        /// <param name="msgPathFactory">the message path factory</param>
        /// <param name="downloadMessageCollection">the message head line across the records</param>
        /// <param name="downloadConnection">the Connection object of current download instance</param>
        /// <param name="command">the global command</param>
        void InitCheck(IMessagePathFactory msgPathFactory, ILoadMessageHeadline downloadMessageCollection, ILoadConnection downloadConnection, ICommand command);

        /// <summary>
        /// Check if the objects which need to be compiled exist.
        /// </summary>
        /// <param name="objectsToCompileList">a list include the objects which need to be compiled</param>
        /// <returns>true if exist,otherwise false</returns>
        bool CheckForNeedCompile(IList<NeedCompile> objectsToCompileList);

        /// <summary>
        /// Check and modify the download request, e.g. adding e.g. the base configuration or I/O drivers as needed
        /// </summary>
        /// <returns></returns>
        bool CheckAndModifyDownloadRequest();

        /// <summary>
        /// Iterates over all Loaders and performs device-specific checks when multiple devices are downloaded at once
        /// </summary>
        /// <param name="loaders">Loaders same set as the Business Logic methods are invoked with</param>
        /// <returns>False if a problem occurred and Loaders returned False, true otherwise</returns>
        bool CheckMultiDeviceDownloadRequest(IEnumerable<IHmiLoader> loaders);

        /// <summary>
        /// Ends download
        /// </summary>
        void EndDownload();

        /// <summary>
        /// Used by IDM AddOn, you can go to <see cref="IHmiDownload.InitDownload(IDownload, IMessagePathFactory, IDomainServiceProcessState, ILoadMessageHeadline, ICoreObject, ICommand)"/>
        /// </summary>
        void InitDownload(IDownload downloadBL, IMessagePathFactory msgPathFactory, IDomainServiceProcessState processState, ILoadMessageHeadline downloadMessageHeadline, ICoreObject target, ICommand command);

        /// <summary>
        /// check whether can calculate total download size
        /// </summary>
        /// <returns></returns>
        bool CanCalculateTotalDownloadSize();

        /// <summary>
        /// Calculates total download size
        /// </summary>
        /// <returns>Total download size</returns>
        long CalculateTotalDownloadSize();

        /// <summary>
        /// Pre-download action.
        /// </summary>
        /// <returns>True if no error occurred</returns>
        bool PreDownload();

        /// <summary>
        /// Download action.
        /// </summary>
        /// <returns>True if no error occurred</returns>
        bool Download();

        /// <summary>
        /// Post-download action.
        /// </summary>
        /// <returns>True if no error occurred</returns>
        bool PostDownload();

        /// <summary>
        /// Tries to cleanup all resources that might be leftover since last download  e.g temp-files or ipaddresses(can only be done in transfer )
        /// </summary>
        void CleanUp();
    }
}
