// Stand-in (generated from the callers in part 011): Siemens.Welrator.Hmi.Transfer.DeviceManager, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Transfer.DeviceManager
{
    public partial class AddonHelper
    {
        public static global::System.Collections.Generic.List<string> GetFilesToInstallFromAddonIds(string[] addonIDs, string addonFolderPath, string modelPath) { return default; }
    }
    public partial interface IRuntimeFileInstaller
    {
        bool Install(object filesToInstall, global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IMessageHandler messageHandler);
        bool UnInstall(string[] addinIDs, global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IMessageHandler messageHandler);
    }
    public partial class OMSDeviceManagerClient : global::Siemens.Welrator.Hmi.Transfer.DeviceManager.IRuntimeFileInstaller
    {
        public OMSDeviceManagerClient() { }
        public OMSDeviceManagerClient(global::Siemens.Welrator.Hmi.Transfer.ScsFacade.OmsClientSession highestConnectionLevel) { }
        public virtual bool Install(object filesToInstall, global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IMessageHandler messageHandler) { return default; }
        public virtual bool UnInstall(string[] addinIDs, global::Siemens.Welrator.Hmi.Transfer.ScsFacade.IMessageHandler messageHandler) { return default; }
    }
}
