// Stand-in for the session to a newer HMI device (a device: plain): the device is a folder on this machine that receives the files.
using System;
using System.Collections.Generic;
using System.IO;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;

namespace Siemens.Welrator.Hmi.Transfer.ScsFacade
{
    /// <summary>
    /// The device behind the sessions: a folder (setting P011_DEVICE_ROOT, else the temp folder) that receives the
    /// downloaded files and records the runtime start.
    /// </summary>
    public static class ScsDeviceStandIn
    {
        public static string Root
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("P011_DEVICE_ROOT");
                return string.IsNullOrEmpty(root) ? Path.Combine(Path.GetTempPath(), "p011-device") : root;
            }
        }

        /// <summary>The project the device's runtime was started with last; null before a start.</summary>
        public static string RunningProject { get; set; }

        internal static bool Copy(IEnumerable<KeyValuePair<string, string>> files)
        {
            if (files == null)
            {
                return false;
            }
            foreach (KeyValuePair<string, string> file in files)
            {
                string target = Path.Combine(Root, file.Value.TrimStart('\\', '/').Replace('\\', Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file.Key, target, true);
            }
            return true;
        }
    }

    public partial interface IHmiScsClientSession
    {
        bool FullDownload(IEnumerable<KeyValuePair<string, string>> files, IMessageHandler messageHandler);

        bool DeltaDownload(Tuple<Dictionary<string, string>, string> deltaList, IMessageHandler messageHandler);

        bool StartRuntime(string projectId, IMessageHandler messageHandler);
    }
}

namespace Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiCeSmart
{
    public partial class HmiScsClientSession
    {
        public virtual bool FullDownload(IEnumerable<KeyValuePair<string, string>> files, IMessageHandler messageHandler) { return ScsDeviceStandIn.Copy(files); }

        public virtual bool DeltaDownload(Tuple<Dictionary<string, string>, string> deltaList, IMessageHandler messageHandler) { return deltaList != null && ScsDeviceStandIn.Copy(deltaList.Item1); }

        public virtual bool StartRuntime(string projectId, IMessageHandler messageHandler) { ScsDeviceStandIn.RunningProject = projectId; return true; }
    }
}

namespace Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiIL
{
    public partial class HmiScsUAClientSession
    {
        public virtual bool FullDownload(IEnumerable<KeyValuePair<string, string>> files, IMessageHandler messageHandler) { return ScsDeviceStandIn.Copy(files); }

        public virtual bool DeltaDownload(Tuple<Dictionary<string, string>, string> deltaList, IMessageHandler messageHandler) { return deltaList != null && ScsDeviceStandIn.Copy(deltaList.Item1); }

        public virtual bool StartRuntime(string projectId, IMessageHandler messageHandler) { ScsDeviceStandIn.RunningProject = projectId; return true; }
    }

    public partial class HmiScsUAGenericClientSession
    {
        public virtual bool FullDownload(IEnumerable<KeyValuePair<string, string>> files, IMessageHandler messageHandler) { return ScsDeviceStandIn.Copy(files); }

        public virtual bool DeltaDownload(Tuple<Dictionary<string, string>, string> deltaList, IMessageHandler messageHandler) { return deltaList != null && ScsDeviceStandIn.Copy(deltaList.Item1); }

        public virtual bool StartRuntime(string projectId, IMessageHandler messageHandler) { ScsDeviceStandIn.RunningProject = projectId; return true; }
    }
}
