// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Transfer.DownloadTracing, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Transfer.DownloadTracing
{
    public partial class DownloadTracer
    {
        public static global::Siemens.Welrator.Hmi.Transfer.DownloadTracing.DownloadTracer Instance { get; set; }
        public virtual void AddLogEntry(string arg0, object projectName, object deviceName) { }
        public virtual void WriteTraceResults() { }
    }
    public partial class ThreadSynchronizeHelper
    {
        public virtual global::System.Action<global::System.Action> SynchronizedMethodeCaller { get; set; }
    }
}
