// Stand-in for the session to a newer HMI device (a device: plain): the device at a session address is the folder <P011_DEVICE_ROOT>/<host>; it answers a login while the folder exists, receives the downloaded files and records the runtime start.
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

        /// <summary>The folder of the device at a remote session address ("host:port"): &lt;root&gt;/&lt;host&gt;.</summary>
        public static string FolderOf(string remoteAddress)
        {
            if (string.IsNullOrEmpty(remoteAddress))
            {
                return null;
            }
            int port = remoteAddress.LastIndexOf(':');
            return Path.Combine(Root, port > 0 ? remoteAddress.Substring(0, port) : remoteAddress);
        }

        /// <summary>The project the device's runtime was started with last; null before a start.</summary>
        public static string RunningProject { get; set; }

        internal static bool Copy(object clientSession, IEnumerable<KeyValuePair<string, string>> files)
        {
            var session = clientSession as OmsClientSession;
            if (files == null || session == null || !session.IsLoggedIn)
            {
                return false;
            }
            foreach (KeyValuePair<string, string> file in files)
            {
                string target = Path.Combine(session.DeviceFolder, file.Value.TrimStart('\\', '/').Replace('\\', Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file.Key, target, true);
            }
            return true;
        }

        internal static bool IsLoggedIn(object clientSession)
        {
            var session = clientSession as OmsClientSession;
            return session != null && session.IsLoggedIn;
        }

        internal static bool Login(object clientSession, object messageHandler)
        {
            var session = clientSession as OmsClientSession;
            return session != null && (session.IsLoggedIn || session.Login(messageHandler, null));
        }

        internal static bool StartRuntime(object clientSession, string projectId)
        {
            if (!IsLoggedIn(clientSession))
            {
                return false;
            }
            RunningProject = projectId;
            return true;
        }
    }

    /// <summary>The session to the device at the helper's remote address: logged in while the device's folder is there.</summary>
    public partial class OmsClientSession
    {
        private readonly IOmsConnectionHelper m_Helper;

        public OmsClientSession() { }

        public OmsClientSession(IOmsConnectionHelper helper) { m_Helper = helper; }

        /// <summary>The folder of the device the session reaches.</summary>
        public string DeviceFolder { get { return m_Helper == null ? null : ScsDeviceStandIn.FolderOf(m_Helper.RemoteOmsAddressString); } }

        public virtual bool IsLoggedIn { get; set; }

        /// <summary>Logs in when the device answers (its folder exists) and the release check, if given, agrees.</summary>
        public virtual bool Login(object messageHandler, Func<bool> rmCallback)
        {
            IsLoggedIn = DeviceFolder != null && Directory.Exists(DeviceFolder) && (rmCallback == null || rmCallback());
            return IsLoggedIn;
        }

        public virtual bool Logout(object messageHandler)
        {
            bool wasLoggedIn = IsLoggedIn;
            IsLoggedIn = false;
            return wasLoggedIn;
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
    public partial class HmiScsClientSession : Siemens.Welrator.Hmi.Transfer.ScsFacade.ScsClientSessionStandIn
    {
        public HmiScsClientSession(object clientSession) : base(clientSession) { }
    }
}

namespace Siemens.Welrator.Hmi.Es2rt.Frame.Interfaces.DownloadSupport._HmiIL
{
    public partial class HmiScsUAClientSession : Siemens.Welrator.Hmi.Transfer.ScsFacade.ScsClientSessionStandIn
    {
        public HmiScsUAClientSession(object clientSession) : base(clientSession) { }
    }

    public partial class HmiScsUAGenericClientSession : Siemens.Welrator.Hmi.Transfer.ScsFacade.ScsClientSessionStandIn
    {
        public HmiScsUAGenericClientSession(object clientSession, object secureBehaviour) : base(clientSession) { }
    }
}

namespace Siemens.Welrator.Hmi.Transfer.ScsFacade
{
    /// <summary>What the three session types of newer devices share: each call goes to the device behind the session.</summary>
    public abstract class ScsClientSessionStandIn
    {
        private readonly object m_ClientSession;

        protected ScsClientSessionStandIn(object clientSession) { m_ClientSession = clientSession; }

        public virtual bool IsLoggedIn() { return ScsDeviceStandIn.IsLoggedIn(m_ClientSession); }

        public virtual bool Login(object messageHandler, object arg1) { return ScsDeviceStandIn.Login(m_ClientSession, messageHandler); }

        public virtual bool AbortFullDownload(object messageHandler) { return true; }

        public virtual void Dispose() { }

        public virtual bool FullDownload(IEnumerable<KeyValuePair<string, string>> files, IMessageHandler messageHandler) { return ScsDeviceStandIn.Copy(m_ClientSession, files); }

        public virtual bool DeltaDownload(Tuple<Dictionary<string, string>, string> deltaList, IMessageHandler messageHandler) { return deltaList != null && ScsDeviceStandIn.Copy(m_ClientSession, deltaList.Item1); }

        public virtual bool StartRuntime(string projectId, IMessageHandler messageHandler) { return ScsDeviceStandIn.StartRuntime(m_ClientSession, projectId); }
    }
}
