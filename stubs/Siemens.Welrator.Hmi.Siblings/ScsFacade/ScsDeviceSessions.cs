// Stand-in for the session to a newer HMI device (a device: plain): the device at a session address is the folder <P011_DEVICE_ROOT>/<host>; it answers a login while the folder exists, receives the downloaded files and records the runtime start (runtime.ini: Project=<id>; a project whose ProjectCharacteristics.rdf is not on it does not start, a session that names no project, a comfort panel's, starts the one loaded over it, a delta without files is refused, both reported); its object model tells the panel as its panel.ini describes it (Type, ArticleNumber, Version of the image, RTCV) and the running project as its ProjectCharacteristics.rdf does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
            session.Loaded = true;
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

        /// <summary>
        /// Starts the runtime with the project; a project whose characteristics the device does not hold is an invalid configuration.
        /// A session that names no project (a comfort panel's: its projects carry no id) starts the project loaded over it.
        /// </summary>
        internal static bool StartRuntime(object clientSession, string projectId, IMessageHandler messageHandler)
        {
            if (!IsLoggedIn(clientSession))
            {
                return false;
            }
            string folder = ((OmsClientSession)clientSession).DeviceFolder;
            if (string.IsNullOrEmpty(projectId) ? !((OmsClientSession)clientSession).Loaded
                : !Directory.GetFiles(folder, "ProjectCharacteristics.rdf", SearchOption.AllDirectories).Any(file => { string id; return Settings(file).TryGetValue("ProjectId", out id) && id == projectId; }))
            {
                messageHandler.Handle(ScsServerTransferMessageCode.OMS_SCS_ERROR_INVALID_CONFIG_OF_PROJECT, new string[0]);
                return false;
            }
            RunningProject = projectId;
            File.WriteAllText(Path.Combine(folder, "runtime.ini"), "Project=" + projectId);
            return true;
        }

        /// <summary>The key=value lines of a file (empty when there is no such file).</summary>
        public static Dictionary<string, string> Settings(string file)
        {
            var settings = new Dictionary<string, string>();
            if (file != null && File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int equals = line.IndexOf('=');
                    if (equals > 0)
                    {
                        settings[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                    }
                }
            }
            return settings;
        }
    }

    /// <summary>
    /// The object model session with the device in a folder: its device manager object describes the panel as its panel.ini
    /// tells, and the project its runtime runs is an object whose attributes the project's characteristics file holds.
    /// </summary>
    public sealed class PanelClientSession : Siemens.Automation.OMSPlus.Managed.ClientSession
    {
        /// <summary>The object ids of the device manager and of the running project.</summary>
        public const uint DeviceManagerRid = 0x1, RunningProjectRid = 0x8A0E0001;

        /// <summary>The running project's attributes, by id, and the keys of its characteristics file that hold them.</summary>
        private static readonly Dictionary<uint, string> s_ProjectAttributes = new Dictionary<uint, string> { { 15000120, "ProjectName" }, { 15000119, "DeviceName" }, { 15000107, "Runtime" } };

        public PanelClientSession(string folder) { Folder = folder; }

        public string Folder { get; private set; }

        /// <summary>The id of the project the device's runtime runs; null when none runs.</summary>
        public string RunningProject
        {
            get { string project; return ScsDeviceStandIn.Settings(Path.Combine(Folder, "runtime.ini")).TryGetValue("Project", out project) ? project : null; }
        }

        /// <summary>The device manager: Device, with HardwareDescription/ProductData (type, article number) and Firmware (RTCV) with its Version (build).</summary>
        public override Siemens.Automation.OMSPlus.Managed.Error Explore(Siemens.Automation.OMSPlus.Managed.Rid rid, bool arg1, bool arg2, ref Siemens.Automation.OMSPlus.Managed.Object omsObject, ref int state)
        {
            if (!Equals(rid.RID, DeviceManagerRid))
            {
                return Siemens.Automation.OMSPlus.Managed.StandInPlcSession.Result("OMS_NOT_FOUND");
            }
            Dictionary<string, string> panel = ScsDeviceStandIn.Settings(Path.Combine(Folder, "panel.ini"));
            Siemens.Automation.OMSPlus.Managed.StandInOmsObject productData = Node(18238, panel, "Type", 18452, "ArticleNumber", 18457);
            Siemens.Automation.OMSPlus.Managed.StandInOmsObject firmware = Node(18230, panel, "RTCV", 18808);
            firmware.Children.Add(Node(18304, panel, "Version", 18306));
            Siemens.Automation.OMSPlus.Managed.StandInOmsObject hardware = Node(18223, panel);
            hardware.Children.Add(productData);
            Siemens.Automation.OMSPlus.Managed.StandInOmsObject device = Node(18216, panel);
            device.Children.Add(hardware);
            device.Children.Add(firmware);
            Siemens.Automation.OMSPlus.Managed.StandInOmsObject manager = Node(0, panel);
            manager.Children.Add(device);
            omsObject = manager;
            state = 0;
            return Siemens.Automation.OMSPlus.Managed.StandInPlcSession.Result(null);
        }

        /// <summary>An object of a class whose attributes (id after key) hold the values of the panel's keys it has.</summary>
        private static Siemens.Automation.OMSPlus.Managed.StandInOmsObject Node(uint classRid, Dictionary<string, string> panel, params object[] keysAndAttributes)
        {
            var node = new Siemens.Automation.OMSPlus.Managed.StandInOmsObject { ClassObject = new Siemens.Automation.OMSPlus.Managed.StandInOmsClass(classRid) };
            for (int i = 0; i < keysAndAttributes.Length; i += 2)
            {
                string value;
                if (panel.TryGetValue((string)keysAndAttributes[i], out value))
                {
                    node.SetAttribute((uint)(int)keysAndAttributes[i + 1], value);
                }
            }
            return node;
        }

        /// <summary>Reads an attribute of the running project from its characteristics file on the device.</summary>
        public override Siemens.Automation.OMSPlus.Managed.GetVariableRemoteResult GetVariableRemote(Siemens.Automation.OMSPlus.Managed.Rid rid, Siemens.Automation.OMSPlus.Managed.Aid aid, ref Siemens.Automation.OMSPlus.Managed.Value value, ref int count)
        {
            string key = null, running = RunningProject, text = null;
            if (running != null && Equals(rid.RID, RunningProjectRid) && s_ProjectAttributes.TryGetValue(aid.AID, out key))
            {
                foreach (string file in Directory.GetFiles(Folder, "ProjectCharacteristics.rdf", SearchOption.AllDirectories))
                {
                    Dictionary<string, string> project = ScsDeviceStandIn.Settings(file);
                    string id;
                    if (project.TryGetValue("ProjectId", out id) && id == running && project.TryGetValue(key, out text))
                    {
                        break;
                    }
                }
            }
            if (text != null)
            {
                value = new Siemens.Automation.OMSPlus.Managed.Value { Text = text };
            }
            return new Siemens.Automation.OMSPlus.Managed.GetVariableRemoteResult { Succeeded = text != null, Failed = text == null };
        }
    }

    /// <summary>Logs in to the object model of the device at the remote address (its folder exists).</summary>
    public partial class OmsClientSessionLoginHelper
    {
        private readonly string m_RemoteAddress;

        public OmsClientSessionLoginHelper() { }

        public OmsClientSessionLoginHelper(string localAddress, string remoteAddress, object addressType) { m_RemoteAddress = remoteAddress; }

        public virtual bool Login(object arg0, object arg1, ref Siemens.Automation.OMSPlus.Managed.ClientSession omsClientSession, ref Siemens.Automation.BrowseOmsLib.Managed.Root omsRoot)
        {
            string folder = ScsDeviceStandIn.FolderOf(m_RemoteAddress);
            if (omsRoot == null || folder == null || !Directory.Exists(folder))
            {
                return false;
            }
            omsClientSession = new PanelClientSession(folder);
            return true;
        }
    }

    /// <summary>The session to the device at the helper's remote address: logged in while the device's folder is there.</summary>
    public partial class OmsClientSession : IOmsClientSession
    {
        private readonly IOmsConnectionHelper m_Helper;

        public OmsClientSession() { }

        public OmsClientSession(IOmsConnectionHelper helper) { m_Helper = helper; }

        /// <summary>The folder of the device the session reaches.</summary>
        public string DeviceFolder { get { return m_Helper == null ? null : ScsDeviceStandIn.FolderOf(m_Helper.RemoteOmsAddressString); } }

        public virtual bool IsLoggedIn { get; set; }

        /// <summary>Whether a project was loaded over the session.</summary>
        public bool Loaded { get; set; }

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

        /// <summary>The object model session with the device, while logged in; a session not logged in reports the failed login.</summary>
        public virtual bool TryGetClientSession(out Siemens.Automation.OMSPlus.Managed.ClientSession clientSource, IMessageHandler messageHandler)
        {
            clientSource = IsLoggedIn ? new PanelClientSession(DeviceFolder) : null;
            if (clientSource == null && messageHandler != null)
            {
                messageHandler.Handle(ScsClientTransferMessageCode.ScsClient_Failed_Login);
            }
            return clientSource != null;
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

        /// <summary>Sends the changed files; a delta without files is reported and sends nothing.</summary>
        public virtual bool DeltaDownload(Tuple<Dictionary<string, string>, string> deltaList, IMessageHandler messageHandler)
        {
            if (deltaList != null && deltaList.Item1.Count == 0)
            {
                messageHandler.Handle(ScsClientTransferMessageCode.HMI_TRANSFER_NO_DELTA_FILES_AVAILABLE);
                return false;
            }
            return deltaList != null && ScsDeviceStandIn.Copy(m_ClientSession, deltaList.Item1);
        }

        public virtual bool StartRuntime(string projectId, IMessageHandler messageHandler) { return ScsDeviceStandIn.StartRuntime(m_ClientSession, projectId, messageHandler); }
    }
}

namespace Siemens.Automation.OMSPlus.Managed
{
    /// <summary>The backup side of a newer device's session: which project its runtime runs.</summary>
    public partial class HmiScsBackupUAClientSession : IHmiScsBackupClientSession
    {
        private readonly Siemens.Welrator.Hmi.Transfer.ScsFacade.IOmsClientSession m_Session;

        public HmiScsBackupUAClientSession() { }

        public HmiScsBackupUAClientSession(Siemens.Welrator.Hmi.Transfer.ScsFacade.IOmsClientSession omsClientSession) { m_Session = omsClientSession; }

        /// <summary>The object id of the running project; a device that runs none reports it and leaves the id as it was.</summary>
        public virtual void GetRunnigProjectRid(IMessageHandler messageHandler, ref Rid rid)
        {
            ClientSession session;
            if (m_Session == null || !m_Session.TryGetClientSession(out session, messageHandler))
            {
                return;
            }
            if (((Siemens.Welrator.Hmi.Transfer.ScsFacade.PanelClientSession)session).RunningProject == null)
            {
                messageHandler.Handle(ScsClientTransferMessageCode.HMI_TRANSFER_RUNTIME_NOT_RUNNING);
                return;
            }
            rid = new Rid(Siemens.Welrator.Hmi.Transfer.ScsFacade.PanelClientSession.RunningProjectRid);
        }
    }
}
