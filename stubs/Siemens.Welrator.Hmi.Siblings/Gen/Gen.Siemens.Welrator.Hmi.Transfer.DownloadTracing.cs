// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Transfer.DownloadTracing, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Transfer.DownloadTracing
{
    public enum DownloadTracer
    {
        Instance,
        AddLogEntry,
        WriteTraceResults,
    }
    public partial class HmiDownloadServiceBase
    {
        public virtual global::Siemens.Welrator.Hmi.Utah.Common.Base.Security.ICertificateHandling CertificateHandling { get; set; }
        public virtual global::Siemens.Welrator.Hmi.Transfer.DownloadTracing.ThreadSynchronizeHelper GetSyncHelper(dynamic workingContext) { return default; }
        public virtual global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IMessageHandler GetMessageHandler(int id, global::Siemens.Welrator.Hmi.Transfer.DownloadTracing.ThreadSynchronizeHelper syncHelper, global::Siemens.Automation.ObjectFrame.ICoreObject coreTargetToLoad, global::System.Collections.Generic.IDictionary<int, global::Siemens.Welrator.Hmi.Utah.Common.Services.DownloadData> dataPool) { return default; }
        public virtual global::Siemens.Automation.CommonServices.DisplayStrategy DisplayStrategy { get; set; }
    }
    public partial class ThreadSynchronizeHelper
    {
        public virtual global::System.Action<global::System.Action> SynchronizedMethodeCaller { get; set; }
    }
}
