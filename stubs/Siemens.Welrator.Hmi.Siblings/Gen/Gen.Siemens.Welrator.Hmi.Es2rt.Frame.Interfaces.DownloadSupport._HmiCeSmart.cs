// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiCeSmart, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiCeSmart
{
    public partial class CeSmartDownloadTaskManager : global::Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport.DownloadTaskManagerBase
    {
        public static string GetPathToDownloadTaskFile(string generatesDirectory) { return default; }
        public static string GetProjectSettingsFilePath(string generatesDirectory) { return default; }
    }
    public partial class HmiScsClientSession : global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IHmiScsClientSession
    {
        public HmiScsClientSession(object clientSession) { }
        public virtual bool IsLoggedIn() { return default; }
        public virtual bool Login(object messageHandler, object arg1) { return default; }
        public virtual bool AbortFullDownload(object messageHandler) { return default; }
        public virtual void Dispose() { }
    }
}
