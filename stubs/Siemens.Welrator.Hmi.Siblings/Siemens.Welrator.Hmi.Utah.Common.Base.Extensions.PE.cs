// Stand-in: Siemens.Welrator.Hmi.Utah.Common.Base.Extensions.PE, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Utah.Common.Base.Extensions.PE
{
    public partial class OfflineDownloadData
    {
        public OfflineDownloadData() { }
        public OfflineDownloadData(object cardReaderSlot, global::Siemens.Automation.ObjectFrame.ICoreObject offlineTarget, global::Siemens.Automation.DomainServices.IMessagePathFactory messagePathFactory, global::Siemens.Automation.DomainServices.ILoadMessageHeadline loadMessageHeadline, global::Siemens.Automation.DomainServices.ILoadData loadData, global::Siemens.Automation.DomainServices.IDomainServiceProcessState domainServiceProcessState, global::Siemens.Automation.DomainServices.IDownload downloadBusinessLogic) { }
        public virtual string ProjectName { get; set; }
        public virtual string DeviceName { get; set; }
        public virtual global::Siemens.Automation.DomainServices.IDomainServiceProcessState DomainServiceProcessState { get; set; }
        public virtual global::Siemens.Automation.ObjectFrame.ICoreObject TargetToLoad { get; set; }
        public virtual global::Siemens.Automation.DomainServices.IMessagePathFactory MessagePathFactory { get; set; }
        public virtual global::Siemens.Automation.DomainServices.ILoadData LoadData { get; set; }
        public virtual object DownloadBusinessLogic { get; set; }
        public virtual global::Siemens.Automation.DomainServices.ILoadMessageHeadline LoadMessageHeadline { get; set; }
        public virtual global::Siemens.Automation.ObjectFrame.ICoreObject Slot { get; set; }
    }
}
