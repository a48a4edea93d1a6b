/*
 * Download phase contract; as in the check and post phases, each call except Dispose is keyed by
 * an integer id.
 */
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Welrator.Hmi.Transfer.InternalDownloadBL;

namespace Siemens.Welrator.Hmi.Transfer.HmiDownloadService
{
    /// <summary>
    /// Performs the download
    /// </summary>
    internal interface IHmiScsDownload
    {
        bool CanCalculateTotalDownloadSize(int id);

        /// <summary>
        /// Returns the size as a long; CanCalculateTotalDownloadSize tells whether it can be
        /// calculated.
        /// </summary>
        long CalculateTotalDownloadSize(int id);

        void Dispose();

        bool Download(int id, ITargetSpecificDownloadBehaviour targetBehaviour);

        /// <summary>
        /// Unlike the check-phase Init, this one takes a process state and an IDownload
        /// business-logic object but no target behaviour.
        /// </summary>
        void Init(int id, ICommand command, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline, ILoadConnection loadConnection, IDomainServiceProcessState domainServiceProcessState, ILoadData loadData, ILoadCommonData loadCommonData, IDownload downloadBusinesLogic);

        bool PostDeviceDownload(int id);

        bool PreDeviceDownload(int id, ITargetSpecificDownloadBehaviour targetBehaviour);
    }
}
