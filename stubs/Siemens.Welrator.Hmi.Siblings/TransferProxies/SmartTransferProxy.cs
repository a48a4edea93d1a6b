// Stand-in for the panel transfer DLL proxy (a device: plain): the panel at the transfer file's interface address is the folder <device root>/<address> (setting P011_DEVICE_ROOT, else p011-device in the temp folder; Ethernet: the IP, MPI: MPI<address>, serial: the port); it tells its type and version from its file panel.ini (Type=, Version=) and receives the files the transfer file names in its "project" folder.
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>Result codes of the panel transfer.</summary>
    public enum enTrCeResult
    {
        RES_OK = 0,
        RES_ERR_DEFAULT,
        RES_ERR_INVALID_USER_INPUT,
        RES_ERR_CONNECTION_FAILURE,
        /// <summary>The panel already runs the current operating system.</summary>
        eMakeHmiresultNoOstransferCurrentos,
    }

    /// <summary>Asks the user a question of the transfer; answers the button pressed.</summary>
    public delegate int NewMessageBoxHandler(string message, string caption, enTrCeResult lastError, int type, int defaultButton);

    /// <summary>
    /// The transfer through the panel family's transfer DLL: the transfer file's Datastore names the action, the interface and
    /// its address. "GetDeviceInfo" writes the panel's answer (type and build version) to the answer file; a download copies
    /// the files the transfer file lists (Datastore/FilesTransfer/File/@Key, relative to the transfer file's folder) to the
    /// panel, with progress and finish reported through the events.
    /// </summary>
    public partial class SmartTransferProxy
    {
        public NewMessageBoxHandler NewMessageBox { get; set; }

        public static string DeviceRoot
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("P011_DEVICE_ROOT");
                return string.IsNullOrEmpty(root) ? Path.Combine(Path.GetTempPath(), "p011-device") : root;
            }
        }

        /// <summary>The panel's folder at the interface address of a transfer file's Datastore (Ethernet: "PCNAME" names the second parameter).</summary>
        public static string PanelFolder(XmlElement store)
        {
            string first = store.GetAttribute("InterfaceParam1"), second = store.GetAttribute("InterfaceParam2");
            switch (store.GetAttribute("Interfacetype"))
            {
                case "ETHERNET": return Path.Combine(DeviceRoot, first == "PCNAME" ? second : first);
                case "MPI": return Path.Combine(DeviceRoot, "MPI" + first);
                case "SERIAL": return Path.Combine(DeviceRoot, first);
                default: return Path.Combine(DeviceRoot, store.GetAttribute("Interfacetype"));
            }
        }

        public virtual uint TryTransfer(string transferInfoFile, int mode, WaitForJobHandler waitHandler, string transferDllPath)
        {
            if (string.IsNullOrEmpty(transferDllPath) || !File.Exists(transferDllPath) || !File.Exists(transferInfoFile))
            {
                return (uint)enTrCeResult.RES_ERR_CONNECTION_FAILURE;
            }
            XmlDocument transfer = new XmlDocument();
            try
            {
                transfer.Load(transferInfoFile);
            }
            catch (XmlException)
            {
                return (uint)enTrCeResult.RES_ERR_INVALID_USER_INPUT;
            }
            var store = (XmlElement)transfer.SelectSingleNode("//Datastore");
            uint result = store == null ? (uint)enTrCeResult.RES_ERR_INVALID_USER_INPUT
                        : !Directory.Exists(PanelFolder(store)) ? (uint)enTrCeResult.RES_ERR_CONNECTION_FAILURE
                        : store.GetAttribute("Action") == "GetDeviceInfo" ? Answer(PanelFolder(store), store.GetAttribute("AnswerFile"))
                        : Copy(transfer, Path.GetDirectoryName(Path.GetFullPath(transferInfoFile)), Path.Combine(PanelFolder(store), "project"));
            NewProgressValue?.Invoke(100);
            TransferFinished?.Invoke();
            waitHandler?.Invoke();
            return result;
        }

        /// <summary>The panel's answer to "GetDeviceInfo": its type and build version (of this transfer protocol) from its panel.ini.</summary>
        private static uint Answer(string panel, string answerFile)
        {
            string ini = Path.Combine(panel, "panel.ini");
            var values = (File.Exists(ini) ? File.ReadAllLines(ini) : new string[0]).Where(l => l.Contains('=')).ToDictionary(l => l.Substring(0, l.IndexOf('=')).Trim(), l => l.Substring(l.IndexOf('=') + 1).Trim());
            string type, version;
            values.TryGetValue("Type", out type);
            values.TryGetValue("Version", out version);
            new XElement("TransferInfo",
                new XElement("Result", new XAttribute("OutputText", "Build Version : VSMART_" + version)),
                new XElement("Result", new XAttribute("OutputText", "Panel:  " + type))).Save(answerFile);
            return (uint)enTrCeResult.RES_OK;
        }

        private uint Copy(XmlDocument transfer, string folder, string project)
        {
            Directory.CreateDirectory(project);
            XmlNodeList files = transfer.SelectNodes("//Datastore/FilesTransfer/File/@Key");
            int done = 0;
            foreach (XmlNode file in files)
            {
                string source = Path.Combine(folder, file.Value.Replace('\\', Path.DirectorySeparatorChar));
                if (!File.Exists(source))
                {
                    return (uint)enTrCeResult.RES_ERR_DEFAULT;
                }
                File.Copy(source, Path.Combine(project, Path.GetFileName(source)), true);
                done++;
                NewProgressText?.Invoke("Transferring " + Path.GetFileName(source), true);
                NewProgressValue?.Invoke(done * 100 / files.Count);
            }
            return (uint)enTrCeResult.RES_OK;
        }
    }
}
