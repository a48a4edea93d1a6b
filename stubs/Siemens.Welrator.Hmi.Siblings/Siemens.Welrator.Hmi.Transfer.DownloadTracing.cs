// Stand-in (the download tracer keeps its entries in memory): Siemens.Welrator.Hmi.Transfer.DownloadTracing, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Transfer.DownloadTracing
{
    public partial class DownloadTracer
    {
        public static global::Siemens.Welrator.Hmi.Transfer.DownloadTracing.DownloadTracer Instance { get; set; } = new DownloadTracer();
        /// <summary>The download steps traced so far (step, project, device), until the results are written.</summary>
        public readonly global::System.Collections.Generic.List<string> Entries = new global::System.Collections.Generic.List<string>();
        public readonly global::System.Collections.Generic.List<string> Written = new global::System.Collections.Generic.List<string>();
        public virtual void AddLogEntry(string arg0, object projectName, object deviceName) { Entries.Add(arg0 + " " + projectName + " " + deviceName); }
        public virtual void WriteTraceResults() { Written.AddRange(Entries); Entries.Clear(); }
    }
    public partial class ThreadSynchronizeHelper
    {
        public virtual global::System.Action<global::System.Action> SynchronizedMethodeCaller { get; set; }
    }
}
