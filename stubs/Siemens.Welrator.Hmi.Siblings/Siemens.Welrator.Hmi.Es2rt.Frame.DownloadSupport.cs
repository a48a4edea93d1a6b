// Stand-in: Siemens.Welrator.Hmi.Es2rt.Frame.DownloadSupport, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Es2rt.Frame.DownloadSupport
{
    public partial interface IEs2rtDownloadProvider
    {
        void StopSimulationOrRuntime();
        bool CanStartSimulation();
        void Simulate(global::Siemens.Automation.ObjectFrame.SimulationType type, string targetScreen, string certificatePrivateKey);
        void CleanUp();
        void InitDownload(global::Siemens.Automation.DomainServices.IDownload downloadBL, global::Siemens.Automation.DomainServices.IMessagePathFactory msgPathFactory, global::Siemens.Automation.DomainServices.IDomainServiceProcessState processState, global::Siemens.Automation.DomainServices.ILoadMessageHeadline messageHeadline, global::Siemens.Automation.CommonServices.Diagnostics.Es2rtTransferType downloadMode);
        bool CanCalculateTotalDownloadSize();
        long CalculateTotalDownloadSize();
        bool Download(string certificatePrivateKey);
        bool IsSimulationRunning();
        void InitCheck(global::Siemens.Automation.DomainServices.IMessagePathFactory msgPathFactory, global::Siemens.Automation.DomainServices.ILoadMessageHeadline downloadMessageHeadline, global::Siemens.Automation.CommonServices.Diagnostics.Es2rtTransferType downloadMode);
        bool CheckAndModifyDownloadRequest(object arg0);
    }
    public partial interface IEs2rtDownloadService
    {
        global::Siemens.Welrator.Hmi.Es2rt.Frame.DownloadSupport.IEs2rtDownloadProvider CreateDownloadProvider(global::Siemens.Welrator.Hmi.Utah.Device.IHmiDevice device);
    }
}
