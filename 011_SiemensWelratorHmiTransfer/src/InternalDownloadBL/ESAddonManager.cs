/*
 * Installs and removes add-ons on a device through an IRuntimeFileInstaller. Install gathers the
 * files for the given add-on IDs from the mapping's runtime folder. When a global add-on directory
 * exists under a Recovery file-service path named after the image folder, it gathers files from
 * there too. It then hands the combined list to the installer in a single call. UnInstall passes
 * the IDs straight through. Both operations require a message handler.
 */
using System;
using System.IO;
using Siemens.Automation.Basics.FileService;
using Siemens.Welrator.Hmi.Transfer.DeviceManager;
using Siemens.Welrator.Hmi.Transfer.OMSFileReader;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    public class ESAddonManager : IESAddonManager
    {

        private IRuntimeFileInstaller m_runtimeFileInstaller;
        private string m_addonFolderPath;
        private FilePath m_addonGlobalPath;
        private string m_modelPath;

        public ESAddonManager(IRuntimeFileInstaller runtimeFileInstaller, DeviceMapping deviceMapping, string modelPath)
        {
            m_runtimeFileInstaller = runtimeFileInstaller;            
            // With a null mapping, both folder paths stay null and only the installer and model
            // path are stored.
            if (deviceMapping != null)
            {
                m_addonFolderPath = deviceMapping.RuntimeFolderPath;
                m_addonGlobalPath = FilePath.CreateFilePath(FileServiceStrategy.Recovery,
                    Path.Combine("data\\hmi\\transfer\\addons", deviceMapping.ImageFolderName));
            }
            m_modelPath = modelPath;
        }

        bool IESAddonManager.Install(string[] addonIDs, IMessageHandler messageHandler)
        {
            if (messageHandler == null)
                throw new ArgumentNullException("messageHandler");

            bool result = true;
            var filesToInstall = AddonHelper.GetFilesToInstallFromAddonIds(addonIDs, m_addonFolderPath, m_modelPath);
            // The global directory is optional. Its files are appended after the device-specific
            // ones, so the list keeps device files first.
            if (FileServiceFacade.FileService.ExistsDirectory(m_addonGlobalPath))
            {
                var globalFilesToInstall = AddonHelper.GetFilesToInstallFromAddonIds(addonIDs,
                    FileServiceFacade.FileService.GetAbsolutePath(m_addonGlobalPath), m_modelPath);
                filesToInstall.AddRange(globalFilesToInstall);
            }
            // Because result starts as true, the value returned is exactly the installer's result.
            result &= m_runtimeFileInstaller.Install(filesToInstall, messageHandler);
            return result;
        }

        bool IESAddonManager.UnInstall(string[] addinIDs, IMessageHandler messageHandler)
        {
            bool result = true;

            // The check runs before any installer call, so a null handler leaves the device
            // untouched.
            if (messageHandler == null)
                throw new ArgumentNullException("messageHandler");

            result &= m_runtimeFileInstaller.UnInstall(addinIDs, messageHandler);

            return result;
        }

    }
}
