// Stand-in: Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiIL, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiIL
{
    public partial class HmiIlDownloadTaskManager : global::Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport.DownloadTaskManagerBase
    {
    }
    public partial class HmiScsUAClientSession : global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IHmiScsClientSession
    {
    }
    public partial class HmiScsUAGenericClientSession : global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IHmiScsClientSession
    {
        public virtual object HmiNetworkAttributeAccess { get; set; }
        public virtual bool IsUnifiedComfort { get; set; }
        public virtual object ProjectType { get; set; }
        public virtual global::Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiIL.IProgressService ProgressService { get; set; }
    }
    public partial interface IProgressService
    {
        global::Siemens.Automation.CommonServices.IFeedbackService FeedbackService { get; set; }
    }
    public partial interface IRandomNumberGenerator
    {
    }
    public partial interface ISecureBehaviour
    {
    }
    public partial interface ISecureTransferSupport
    {
        bool SupportServiceRemoting { get; }
        bool ActivateEncryptedTransfer { get; }
        object ConfirmSecureTransferPassword { get; }
        object AllowUnEncryptedTransfer { get; }
    }
    public partial class RandomNumberGenerator : global::Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiIL.IRandomNumberGenerator
    {
    }
    public partial class RuntimeSecurityData
    {
        public virtual bool IsESSecured { get; set; }
        public virtual object SecureTransferPassword { get; set; }
        public virtual object IsUnsecuredTransferForFirstTimeAllowed { get; set; }
    }
    public partial class SecureBehaviour : global::Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiIL.ISecureBehaviour
    {
        public SecureBehaviour() { }
        public SecureBehaviour(global::Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiIL.RuntimeSecurityData runtimeSecurityData, global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IOmsClientSession clientSession, global::Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiIL.IRandomNumberGenerator randomNumberGenerator, global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IMessageHandler messageHandler) { }
    }
}
