// Stand-in: Siemens.Welrator.Hmi.Utah.Common.Services, only the members part 011 uses; the data of one download keeps what it is made with, the device's name and its project's (the top object's) name.
namespace Siemens.Welrator.Hmi.Utah.Common.Services
{
    public partial class DownloadData
    {
        public DownloadData() { }
        public DownloadData(global::Siemens.Automation.OnlineAccess.OnlineInterface.IConnection connect, global::Siemens.Automation.ObjectFrame.ICoreObject rt, global::Siemens.Automation.DomainServices.IMessagePathFactory messagePathFactory, global::Siemens.Automation.DomainServices.ILoadMessageHeadline loadMessageHeadline, global::Siemens.Automation.DomainServices.ILoadData loadData, global::Siemens.Automation.DomainServices.IDomainServiceProcessState domainServiceProcessState, global::Siemens.Automation.DomainServices.IDownload downloadBusinessLogic)
        {
            Connection = connect;
            TargetToLoad = rt;
            MessagePathFactory = messagePathFactory;
            LoadMessageHeadline = loadMessageHeadline;
            LoadData = loadData;
            DomainServiceProcessState = domainServiceProcessState;
            DeviceName = rt.GetName();
            for (global::Siemens.Automation.ObjectFrame.ICoreObject top = rt; top != null; top = top.GetParent()) ProjectName = top.GetName();
        }
        public virtual string ProjectName { get; set; }
        public virtual string DeviceName { get; set; }
        public virtual global::Siemens.Automation.ObjectFrame.ICoreObject TargetToLoad { get; set; }
        public virtual global::Siemens.Automation.DomainServices.ILoadMessageHeadline LoadMessageHeadline { get; set; }
        public virtual global::Siemens.Automation.OnlineAccess.OnlineInterface.IConnection Connection { get; set; }
        public virtual global::Siemens.Automation.DomainServices.IDomainServiceProcessState DomainServiceProcessState { get; set; }
        public virtual global::Siemens.Automation.DomainServices.ILoadData LoadData { get; set; }
        public virtual global::Siemens.Automation.DomainServices.IMessagePathFactory MessagePathFactory { get; set; }
    }
}
