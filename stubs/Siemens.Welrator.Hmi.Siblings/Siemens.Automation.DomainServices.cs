// Stand-in: Siemens.Automation.DomainServices, only the members part 011 uses.
namespace Siemens.Automation.DomainServices
{
    public partial interface IDomainServiceProcessState
    {
        event global::Siemens.Welrator.Hmi.Transfer.TransferProxies.ProcessStateEventHandler ProcessStateChangedEvent;
        void IncreaseProgressValue(global::Siemens.Automation.DomainServices.IDownload downloadBL, long arg1);
        string ActionInfo { get; set; }
        global::Siemens.Automation.Basics.Browsing.ProcessState ActualProcessState { get; }
    }
    public partial interface IDownload
    {
        void Init(int id, global::Siemens.Automation.Basics.ICommand command, global::Siemens.Automation.DomainServices.IMessagePathFactory messagePathFactory, global::Siemens.Automation.DomainServices.ILoadMessageHeadline loadMessageHeadline, global::Siemens.Automation.DomainServices.ILoadConnection loadConnection, global::Siemens.Automation.DomainServices.IDomainServiceProcessState domainServiceProcessState, global::Siemens.Automation.DomainServices.ILoadData loadData, global::Siemens.Automation.DomainServices.ILoadCommonData loadCommonData);
        bool CanCalculateTotalDownloadSize(int id);
        long CalculateTotalDownloadSize(int id);
        bool PreDeviceDownload(int id);
        bool PreTargetDownload(int id);
        bool Download(int id);
        bool PostTargetDownload(int id);
        bool PostDeviceDownload(int id);
        void Dispose();
    }
    public partial interface IPostDownload
    {
        void Init(int id, global::Siemens.Automation.Basics.ICommand command, global::Siemens.Automation.DomainServices.IMessagePathFactory messagePathFactory, global::Siemens.Automation.DomainServices.ILoadMessageHeadline loadMessageHeadline, global::Siemens.Automation.DomainServices.ILoadConnection loadConnection, global::Siemens.Automation.DomainServices.IDomainServiceProcessState domainServiceProcessState, global::Siemens.Automation.DomainServices.ILoadData loadData, global::Siemens.Automation.DomainServices.ILoadCommonData loadCommonData);
        bool Check(int id);
        bool DoAction(int id);
        void Dispose();
    }
}
