// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport
{
    public partial class DownloadTaskManagerBase
    {
        public virtual global::System.Collections.Generic.IList<global::System.Collections.Generic.KeyValuePair<string, string>> FullDownloadDictionary { get; set; }
        public virtual string ResolveFullSourcePath(string sourcePath) { return default; }
        public virtual global::System.Collections.Generic.IList<global::System.Collections.Generic.KeyValuePair<string, string>> DeltaDownloadDictionary { get; set; }
        public static T Deserialize<T>(string pathToDownloadTaskFile, string intermediateDirectory, global::System.Collections.Generic.IList<string> ignoredSections, bool arg3) { return default; }
    }
}
