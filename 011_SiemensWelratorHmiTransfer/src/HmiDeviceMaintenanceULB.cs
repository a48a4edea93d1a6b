/*
 * Implements the HmiDeviceMaintenance actions by passing a fixed keyword, plus an optional
 * argument string, to the base class's StartProSaveAction. The ProSave parameters given to the
 * constructor feed Authorize. Backup, Restore, License and Options ignore their arguments. OS and
 * boot loader updates pass the image file path from DeviceMapping, or report a missing image
 * through the feedback service. Authorize finds an external license manager in the registry, may
 * hand it an XML request through the clipboard, and starts it. All registry reads and process
 * starts go through lazily created wrappers.
 */
using System;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.ReleaseManagement;

using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Device.HmiDevice;
using Siemens.Welrator.Hmi.Global.Base;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Helper;

using Siemens.Welrator.Hmi.Transfer.DeviceProxies;
using Siemens.Welrator.Hmi.Transfer.Wrapper;

namespace Siemens.Welrator.Hmi.Transfer
{
	/// <summary>
	/// <seealso cref="Siemens.Welrator.Hmi.Transfer.HmiDeviceMaintenance"/>
	/// </summary>
    internal class HmiDeviceMaintenanceULB : HmiDeviceMaintenance
    {
        /// <summary>
        /// Created on first use by the ProcessWrapper property; every process start in this class
        /// goes through it.
        /// </summary>
        private IProcessWrapper m_processWrapper;

        /// <summary>
        /// Created on first use; Authorize and PrepareXmlData read every registry value through it.
        /// </summary>
        private IRegistryWrapper m_registryWrapper;

        #region Constructor
        public HmiDeviceMaintenanceULB(IHmiDevice device, IWorkingContext workingContext, ProSaveParameter parameter)
            : base(device, workingContext)
        {
            // Stored in the inherited field, where Authorize reads AlmParams and PrepareXmlData
            // reads DeviceType.
            proSaveParameter = parameter;
        }
        #endregion

        private IProcessWrapper ProcessWrapper
        {
            get
            {
                if (this.m_processWrapper == null)
                {
                    this.m_processWrapper = new ProcessWrapper();
                }

                return m_processWrapper;
            }
        }

        private IRegistryWrapper RegistryWrapper
        {
            get
            {
                if (this.m_registryWrapper == null)
                {
                    this.m_registryWrapper = new RegistryWrapper();
                }

                return m_registryWrapper;
            }
        }

        /// <summary>
        /// <seealso cref="Siemens.Welrator.Hmi.Transfer.HmiDeviceMaintenance.BackTransfer"/>
        /// </summary>
        public override void BackTransfer()
        {
            throw new NotSupportedException("The methode is not supported at the moment, whoever called this methode: don't do it!");
        }

        /// <summary>
        /// <seealso cref="Siemens.Welrator.Hmi.Transfer.HmiDeviceMaintenance.Backup(string,string)"/>
        /// </summary>
        public override void Backup(string backupFile, string backupType)
        {
            // The file and type arguments are not used; only the keyword and an empty extra
            // argument are sent.
            StartProSaveAction("BACKUP", String.Empty);
        }

        /// <summary>
        /// <seealso cref="Siemens.Welrator.Hmi.Transfer.HmiDeviceMaintenance.Restore(string)"/>
        /// </summary>
        public override void Restore(string restoreFile)
        {
            // The restore file argument is not used.
            StartProSaveAction("RESTORE", String.Empty);
        }

        /// <summary>
        /// <seealso cref="Siemens.Welrator.Hmi.Transfer.HmiDeviceMaintenance.License"/>
        /// </summary>
        public override void License()
        {
            StartProSaveAction("LICENSE", String.Empty);
        }

        /// <summary>
        /// <seealso cref="Siemens.Welrator.Hmi.Transfer.HmiDeviceMaintenance.Authorize"/>
        /// </summary>
        public override void Authorize()
        {
            // Log texts are looked up by key in the resources tied to DownloadService.
            System.Resources.ResourceManager resources = UtahResourceManagerHelper.CachedResourceManager(typeof(DownloadService));
            // The culture's LCID, for example 1033 for en-US, is later written both in decimal and
            // in hex.
            int iLangID = System.Globalization.CultureInfo.CurrentCulture.LCID;
            // Get the path to the license manager
            string subkey = RegistryWrapper.LocalMachineKeyName + "\\Software\\Siemens\\AUTSW\\LicenseManager";
            // A missing or non-string value gives null, which is logged, and no process is
            // started.
            string almExecutablePath = RegistryWrapper.GetValue(subkey, "MainFile") as String;

            if (almExecutablePath == null)
            {
                SetWriteLog(resources, "NoLicenseManager");
                return;
            }
            try
            {
                // An XML request is prepared only when ALM parameters are present; otherwise the
                // manager is just started.
                if (!String.IsNullOrEmpty(this.proSaveParameter.AlmParams))
                {
                    // Get GUID of the STEP 7 Plugin "SCP3- Panel Configuration"
                    subkey = RegistryWrapper.LocalMachineKeyName + "\\SOFTWARE\\SIEMENS\\SWS\\PlugIns\\ALMPlugInSCP3.ALMPlugIn";
                    string parentGUID = RegistryWrapper.GetValue(subkey, "TypeID") as string;
                    // A missing TypeID ends the method with no log entry and no process start.
                    if (parentGUID == null)
                    {
                        return;
                    }
                    this.PrepareXmlData(iLangID, almExecutablePath, parentGUID);
                }

                // This start also runs after PrepareXmlData has made its own start with -connect.
                ProcessWrapper.StartProcess(almExecutablePath);

            }
            catch (Exception exp)
                when (exp is System.Runtime.InteropServices.ExternalException || exp is System.IO.IOException)
            {
                // Only interop and I/O exceptions turn into this log entry; any other exception
                // reaches the caller.
                SetWriteLog(resources, "NoPanelPlugin");
                return;
            }
        }

        private static void SetWriteLog(System.Resources.ResourceManager resources, string text)
        {
            DownloadUtils.WriteLog(resources.GetString(text));
        }

        /// <summary>
        /// Builds the connect request as a string, puts its UTF-16 bytes on the clipboard under a
        /// custom format, then starts the manager with -connect.
        /// </summary>
        private void PrepareXmlData(int iLangID, string almExecutablePath, string parentGUID)
        {
            string blaConnectStart = @"<?xml version=""1.0"" encoding=""utf-8"" ?>";

            // With LCID 1033 this writes LANGUAGE_ID="1033"; the PARENTGUID attribute is the
            // TypeID read by Authorize.
            string convStr = "<connect LANGUAGE_ID=\"" + iLangID.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\" ";
            convStr += "PROGRESS_INFO=\"0\" ";
            convStr += "HOST=\"" + System.Environment.MachineName + "\" ";
            convStr += "PARENTGUID=\"" + parentGUID + "\" ";
            convStr += "SUBPLUGINGUID=\"";

            // add guid for parameter transfer
            string subkey = RegistryWrapper.ClassesRootKeyName + "\\ALMPanelSubPlugIn.ALMPlugIn\\CLSID";
            string subPluginGUID = RegistryWrapper.GetValue(subkey, "", "SUBPLUGINGUID not found!") as String;

            string blaconnect_1 = blaConnectStart;
            blaconnect_1 += convStr;
            // Closes the SUBPLUGINGUID attribute and the opening connect tag.
            blaconnect_1 += subPluginGUID + @""">";
            blaconnect_1 += @"<parameter>";
            // Hex form without padding: 1033 becomes LANGID="0x409".
            blaconnect_1 += @"<PanelParam LANGID=""0x" + iLangID.ToString("x", System.Globalization.CultureInfo.InvariantCulture) + "\">";
            blaconnect_1 += @"<Host Name=""" + System.Environment.MachineName + @"""/>";
            // DeviceType fills both TransferName and DisplayName.
            blaconnect_1 += @"<Panel TransferName=""" + proSaveParameter.DeviceType
                + @""" DisplayName=""" + proSaveParameter.DeviceType + @"""/>";
            // AlmParams is inserted as-is, without escaping, so any markup it holds becomes part
            // of the request.
            blaconnect_1 += this.proSaveParameter.AlmParams;

            blaconnect_1 += @"</PanelParam>";
            blaconnect_1 += @"</parameter>";
            // A trailing NUL character is encoded together with the rest of the text.
            blaconnect_1 += @"</connect>" + '\0';

            // UnicodeEncoding.GetBytes gives UTF-16 little-endian bytes with no byte order mark.
            System.IO.MemoryStream m1 = new System.IO.MemoryStream(new System.Text.UnicodeEncoding().GetBytes(blaconnect_1));
            System.Windows.Forms.DataObject b1 = new System.Windows.Forms.DataObject();
            b1.SetData("ALM_XML_CALL", m1);
            // The true argument keeps the data on the clipboard after this process exits.
            System.Windows.Forms.Clipboard.SetDataObject(b1, true);

            string argument = "-connect";

            ProcessWrapper.StartProcess(almExecutablePath, false, argument, false, true);
        }

        /// <summary>
        /// <seealso cref="Siemens.Welrator.Hmi.Transfer.HmiDeviceMaintenance.Options"/>
        /// </summary>
        public override void Options()
        {
            StartProSaveAction("ADDON", String.Empty);
        }

        /// <summary>
        /// <seealso cref="Siemens.Welrator.Hmi.Transfer.HmiDeviceMaintenance.OSUpdate"/>
        /// </summary>
        public override void OSUpdate()
        {
            // The image path comes from the device mapping, and whether that file exists decides
            // between update and feedback.
            DeviceMapping deviceMapping = new DeviceMapping(Device);
            String osImageFilePath = deviceMapping.ImageFilePath;

            if (System.IO.File.Exists(osImageFilePath))
            {
                // The path is wrapped in quotes so that a path with spaces stays one argument.
                StartProSaveAction("OSUPDATE", "\"" + osImageFilePath + "\"");
            }
            else
            {
                // The service is loaded by name; if it cannot be loaded, the missing image goes
                // unreported.
                IFeedbackService feedbackService = WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService") as IFeedbackService;
                if (feedbackService != null)
                {
                    // The first message carries the missing path; the second asks for an install.
                    feedbackService.DefaultContext.Log("HmiDownloadFeedback", "ImageFile_Missing", DisplayStrategy.Show, new MessageCellParameters(null, new object[] { osImageFilePath }));
                }
                if (feedbackService != null)
                {
                    feedbackService.DefaultContext.Log("HmiDownloadFeedback", "MAINTENANCE_UPDATEOS_IMAGENOTEXIST_ASKTOINSTALL", DisplayStrategy.Show, new MessageCellParameters(null, (object[])null));
                }
            }
        }

        /// <summary>
        /// <seealso cref="Siemens.Welrator.Hmi.Transfer.HmiDeviceMaintenance.BootLoaderUpdate"/>
        /// </summary>
        public override void BootLoaderUpdate()
        {
            DeviceMapping deviceMapping = new DeviceMapping(Device);
            String osImageFilePath = deviceMapping.ImageFilePath;

            if (System.IO.File.Exists(osImageFilePath))
            {
                // The same OSUPDATE keyword is used, with /DOWNLOAD_BOOT placed before the quoted
                // image path.
                StartProSaveAction("OSUPDATE", "/DOWNLOAD_BOOT \"" + osImageFilePath + "\"");
            }
            else
            {
                IFeedbackService feedbackService = WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService") as IFeedbackService;
                if (feedbackService != null)
                {
                    feedbackService.DefaultContext.Log("HmiDownloadFeedback", "ImageFile_Missing", DisplayStrategy.Show, new MessageCellParameters(null, new object[] { osImageFilePath }));
                }
                if (feedbackService != null)
                {
                    // Only the follow-up message key differs from OSUpdate's.
                    feedbackService.DefaultContext.Log("HmiDownloadFeedback", "MAINTENANCE_RESETTOFACTORYSETTINGS_IMAGENOTEXIST_ASKTOINSTALL", DisplayStrategy.Show, new MessageCellParameters(null, (object[])null));
                }
            }
        }
    }
}
