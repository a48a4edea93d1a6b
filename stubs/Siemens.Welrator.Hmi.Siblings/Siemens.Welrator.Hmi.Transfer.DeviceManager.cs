// Stand-in for the device manager client of newer devices (sibling assembly; a device: plain): through a session to the device's manager it installs runtime and add-on files on the device (into its folder's "Installed" folder; a runtime file's RTCV becomes the device's, in its panel.ini) and removes add-ons by id; an add-on of the installation is a file named after its id in the runtime's or the add-ons' folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;

namespace Siemens.Welrator.Hmi.Transfer.DeviceManager
{
    public partial class AddonHelper
    {
        /// <summary>The files of the add-ons with these ids in the folder (a file whose name without extension is the id).</summary>
        public static List<string> GetFilesToInstallFromAddonIds(string[] addonIDs, string addonFolderPath, string modelPath)
        {
            if (string.IsNullOrEmpty(addonFolderPath) || !Directory.Exists(addonFolderPath) || addonIDs == null)
            {
                return new List<string>();
            }
            return Directory.GetFiles(addonFolderPath).Where(f => addonIDs.Contains(Path.GetFileNameWithoutExtension(f))).OrderBy(f => f).ToList();
        }
    }

    public partial interface IRuntimeFileInstaller
    {
        bool Install(object filesToInstall, IMessageHandler messageHandler);
        bool UnInstall(string[] addinIDs, IMessageHandler messageHandler);
    }

    /// <summary>The device manager of a newer device, reached through a session.</summary>
    public partial class OMSDeviceManagerClient : IRuntimeFileInstaller, System.IDisposable
    {
        private readonly OmsClientSession m_Session;

        public OMSDeviceManagerClient() { }

        public OMSDeviceManagerClient(OmsClientSession highestConnectionLevel) { m_Session = highestConnectionLevel; }

        private string Installed { get { return Path.Combine(m_Session.DeviceFolder, "Installed"); } }

        /// <summary>Copies each file onto the device; false when the device does not answer or a file is missing.</summary>
        public virtual bool Install(object filesToInstall, IMessageHandler messageHandler)
        {
            var files = ((IEnumerable<string>)filesToInstall).ToList();
            if (!LoggedIn(messageHandler) || files.Any(f => !File.Exists(f)))
            {
                return false;
            }
            Directory.CreateDirectory(Installed);
            foreach (string file in files)
            {
                File.Copy(file, Path.Combine(Installed, Path.GetFileName(file)), true);
                messageHandler.Handle(ScsServerTransferMessageCode.ScsServer_Info_GenericMessage, new[] { "installed", Path.GetFileName(file) });
                string rtcv;
                if (ScsDeviceStandIn.Settings(file).TryGetValue("RTCV", out rtcv))
                {
                    // A runtime update file: the device runs that runtime from now on.
                    string panel = Path.Combine(m_Session.DeviceFolder, "panel.ini");
                    Dictionary<string, string> settings = ScsDeviceStandIn.Settings(panel);
                    settings["RTCV"] = rtcv;
                    File.WriteAllLines(panel, settings.Select(setting => setting.Key + "=" + setting.Value));
                }
            }
            return true;
        }

        /// <summary>Removes the add-ons with the ids from the device; false when the device does not answer.</summary>
        public virtual bool UnInstall(string[] addinIDs, IMessageHandler messageHandler)
        {
            if (!LoggedIn(messageHandler))
            {
                return false;
            }
            foreach (string file in Directory.Exists(Installed) ? Directory.GetFiles(Installed) : new string[0])
            {
                if (addinIDs.Contains(Path.GetFileNameWithoutExtension(file)))
                {
                    File.Delete(file);
                    messageHandler.Handle(ScsServerTransferMessageCode.ScsServer_Info_GenericMessage, new[] { "removed", Path.GetFileName(file) });
                }
            }
            return true;
        }

        private bool LoggedIn(IMessageHandler messageHandler)
        {
            if (m_Session != null && ScsDeviceStandIn.Login(m_Session, messageHandler))
            {
                return true;
            }
            messageHandler.Handle(ScsClientTransferMessageCode.ScsClient_Failed_Login);
            return false;
        }

        public void Dispose()
        {
            m_Session?.Logout(null);
        }
    }
}
