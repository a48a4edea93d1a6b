/*
 * Post-download phase contract: Init takes the same services as the download phase but an
 * IPostDownload object instead of IDownload, and Check and DoAction both receive the
 * target-specific behaviour.
 */
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Welrator.Hmi.Transfer.InternalDownloadBL;

namespace Siemens.Welrator.Hmi.Transfer.HmiDownloadService
{
    /// <summary>
    /// Actions performed after the download
    /// </summary>
    internal interface IHmiScsPostDownload
    {
        void Init(int id, ICommand command, IMessagePathFactory messagePathFactory, ILoadMessageHeadline loadMessageHeadline, ILoadConnection loadConnection, IDomainServiceProcessState domainServiceProcessState, ILoadData loadData, ILoadCommonData loadCommonData, IPostDownload postDownloadBusinessLogic);

        bool Check(int id, ITargetSpecificDownloadBehaviour targetBehaviour);

        void Dispose();

        bool DoAction(int id, ITargetSpecificDownloadBehaviour targetBehaviour);
    }
}
