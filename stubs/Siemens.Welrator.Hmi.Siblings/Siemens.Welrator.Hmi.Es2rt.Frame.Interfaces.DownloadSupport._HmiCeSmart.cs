// Stand-in: Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiCeSmart, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiCeSmart
{
    public partial class CeSmartDownloadTaskManager : global::Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport.DownloadTaskManagerBase
    {
    }
    public partial class HmiScsClientSession : global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IHmiScsClientSession
    {
    }
}
