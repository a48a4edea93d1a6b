/*
 * Packages an HMI device's compiled runtime data into a zip file, and can split that zip into
 * numbered parts. The constructor resolves the device, builds the list of transfer modes and
 * preselects the device's current one. ShowDialog stores the user's mode, split size and target
 * path in fields, then starts an asynchronous full software rebuild. Packaging happens only in
 * PackNGoCompileFinished: it stages files in a temporary folder, zips that folder to the target
 * and, after a successful zip, calls SplitFile. SplitFile rewrites the zip's central directory
 * headers and end record so that the parts form a split archive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Text;
using System.Xml;
using System.Xml.Schema;

using Siemens.Automation.Archiving;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.FileService;
using Siemens.Automation.Basics.Xml;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;

using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.HwConfiguration.Hmi.Model;
using Siemens.Welrator.Hmi.Global.Common.Services;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Implements the handling of the PackNGo Dialog and execution of PackNGo process.
    /// </summary>
    internal class PackNGoWorker
    {
        #region Fields

        /// <summary>
        /// Holds one ITransferMode for each mode name the device reports that TransferMode.Create
        /// could build. The list goes both to the dialog and to the configuration writer, and it is
        /// empty rather than null after construction.
        /// </summary>
        private List<ITransferMode> m_transferIfs;
        /// <summary>
        /// These three display strings are captured once in the constructor and passed to the
        /// dialog. Later changes to the device do not reach them.
        /// </summary>
        private string m_deviceDisplayName;
        private string m_deviceDisplayType;
        private string m_deviceDisplayVersion;
        /// <summary>
        /// Backing field for the lazily created ResourceManager property.
        /// </summary>
        private ResourceManager m_resourceManager;
        /// <summary>
        /// Resolved from the core object by the download utilities. It supplies the transfer mode,
        /// type info, runtime settings and paths that every later step reads.
        /// </summary>
        private IHmiDevice m_device;
        /// <summary>
        /// Passed as the only target object of the compile command.
        /// </summary>
        private ICoreObject m_coreObject;
        private IWorkingContext m_workingContext;

        /// <summary>
        /// Contains the selected transfermode
        /// </summary>
        private ITransferMode m_selectedTransferMode;

        /// <summary>
        /// Contains the selected splitsize
        /// </summary>
        private SplitSize m_selectedSplitSize;

        /// <summary>
        /// Contains the selected target file name
        /// </summary>
        private string m_targetFileName;

        /// <summary>
        /// The feedback context for the output of targets.
        /// </summary>
        private IFeedbackContext m_feedbackContext;

        /// <summary>
        /// Contains the IPackNGoDialogCreator used by the worker.
        /// </summary>
        private IPackNGoDialogCreator m_packNGoCreator;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Each argument is checked for null before it is used. The constructor maps the device's
        /// current TransferModeEnum to a mode name. It then keeps the created ITransferMode with
        /// that name as the preselection.
        /// </summary>
        internal PackNGoWorker(ICoreObject coreObject, IWorkingContext workingContext, IHmiDownloadUtils downloadUtils)
        {
            this.m_workingContext = workingContext;

            if (coreObject == null)
            {
                throw new ArgumentNullException("coreObject", "The parameter coreObject in the c'tor of PackNGoWorker is null, but shouldn't.");
            }
            if (workingContext == null)
            {
                throw new ArgumentNullException("workingContext", "The parameter workingContext in the c'tor of PackNGoWorker is null, but shouldn't.");
            }
            if (downloadUtils == null)
            {
                throw new ArgumentNullException("downloadUtils", "The parameter downloadUtils in the c'tor of PackNGoWorker is null, but shouldn't.");
            }

            this.m_coreObject = coreObject;

            // Every later member reads the device resolved here.
            this.m_device = downloadUtils.GetHmiDevice(coreObject);
            // An enum value not listed in the switch leaves this empty. No mode name matches
            // empty, so the first-mode fallback below applies.
            string selectedTransferModeName = string.Empty;

            // determine the current selected transfermode
            switch (this.m_device.TransferMode)
            {
                case TransferModeEnum.Transfer_ETH:
                    {
                        selectedTransferModeName = "Ethernet";
                        break;
                    }
                case TransferModeEnum.Transfer_HTTP:
                    {
                        selectedTransferModeName = "Http";
                        break;
                    }
                case TransferModeEnum.Transfer_MPIDP:
                    {
                        selectedTransferModeName = "MpiDp";
                        break;
                    }
                case TransferModeEnum.Transfer_S7Eth:
                    {
                        selectedTransferModeName = "S7Ethernet";
                        break;
                    }
                case TransferModeEnum.Transfer_Serial:
                    {
                        selectedTransferModeName = "Serial";
                        break;
                    }
                case TransferModeEnum.Transfer_SerialPPI:
                    {
                        selectedTransferModeName = "SerialPpi";
                        break;
                    }
                // USB maps to one of two names. If the device's mode list offers S7Usb, that mode
                // is preselected; otherwise Usb is. This calls GetTransferModes separately from
                // the list built below.
                case TransferModeEnum.Transfer_USB:
                    {
                        List<string> tmList = new List<string>(downloadUtils.GetTransferModes(this.m_device.CoreObject));
                        if (tmList.Contains("S7Usb"))
                        {
                            selectedTransferModeName = "S7Usb";
                        }
                        else
                        {
                            selectedTransferModeName = "Usb";
                        }

                        break;
                    }
                case TransferModeEnum.Transfer_USBPPI:
                    {
                        selectedTransferModeName = "UsbPpi";
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            // create all ITransferModes
            string[] transferModes = downloadUtils.GetTransferModes(this.m_device.CoreObject);
            // The list is created before the null check, so it exists even when the device reports
            // no modes.
            this.m_transferIfs = new List<ITransferMode>();
            // If GetTransferModes returns null, m_transferIfs stays empty and
            // m_selectedTransferMode stays null.
            if (transferModes != null)
            {
                foreach (string tm in transferModes)
                {
                    // Names for which Create returns null are dropped, so the list can be shorter
                    // than the name array. Reading the ResourceManager property here may create
                    // the default manager on first access.
                    ITransferMode transferMode = TransferMode.Create(tm, this.m_device, ResourceManager);

                    if (transferMode != null)
                    {
                        this.m_transferIfs.Add(transferMode);
                        // Ordinal, case-sensitive comparison with the name chosen in the switch
                        // above.
                        if (tm.Equals(selectedTransferModeName))
                        {
                            this.m_selectedTransferMode = transferMode;
                        }
                    }
                }

                // if NO transfermode is selected select the first one
                if ((this.m_selectedTransferMode == null) && (this.m_transferIfs.Count > 0))
                {
                    this.m_selectedTransferMode = this.m_transferIfs[0];
                }
            }

            // get the current display strings
            this.m_deviceDisplayName = this.m_device.HmiStationName;
            this.m_deviceDisplayType = this.m_device.GetDeviceTypeInfo().OfficalDeviceName;
            // GetFwVersion throws InvalidOperationException when the device lacks the services it
            // needs, and that aborts construction.
            this.m_deviceDisplayVersion = this.GetFwVersion();

            // The feedback service is loaded by name. Its default context handles all later
            // logging, including the modal overwrite question.
            IFeedbackService feedbackService = this.WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService", true) as IFeedbackService;
            this.m_feedbackContext = feedbackService.DefaultContext;
        }

        #endregion Constructors

        #region Properties

        private IWorkingContext WorkingContext
        {
            get
            {
                return this.m_workingContext;
            }
        }

        /// <summary>
        /// Creates a PackNGoCreator on first read unless a different creator was assigned through
        /// the setter before then.
        /// </summary>
        internal IPackNGoDialogCreator PackNGoDialogCreator
        {
            get
            {
                if (this.m_packNGoCreator == null)
                {
                    this.m_packNGoCreator = new PackNGoCreator();
                }

                return this.m_packNGoCreator;
            }
            set
            {
                this.m_packNGoCreator = value;
            }
        }

        /// <summary>
        /// Returns the resource manger for localized strings.
        /// </summary>
        internal ResourceManager ResourceManager
        {
            get
            {
                if (this.m_resourceManager == null)
                {
                    // Message and label keys are looked up in the resources attached to the
                    // DownloadService type.
                    this.m_resourceManager = new ResourceManager(typeof(DownloadService));
                }

                return this.m_resourceManager;
            }

            set
            {
                this.m_resourceManager = value;
            }
        }

        #endregion Properties

        #region Methods

        #region internal Methods

        /// <summary>
        /// Shows the PackNGo dialog and executes PackNgo.
        /// </summary>
        /// <returns>Always true.</returns>
        internal bool ShowDialog()
        {
            // The dialog gets a snapshot of the display strings, all created modes and the
            // edition. GetEdition throws if the configuration service cannot be loaded, which
            // happens before any dialog is created.
            PackNGoDialogData dialogData = new PackNGoDialogData(this.m_deviceDisplayName, this.m_deviceDisplayType, this.m_deviceDisplayVersion, this.m_transferIfs, this.GetEdition());
            IPackNGoDialog dlg = this.PackNGoDialogCreator.CreateDialog(ResourceManager, dialogData);

            // This preselection can be null when no transfer mode could be created.
            dlg.SelectedTransferMode = this.m_selectedTransferMode;

            // show PackNGo dialog
            dlg.ShowDialog();

            // The dialog's choices are copied into fields only when the user confirms. The compile
            // handler later reads these fields, not the dialog.
            if (dlg.DoPackNGo)
            {
                this.m_selectedTransferMode = dlg.SelectedTransferMode;
                this.m_selectedSplitSize = dlg.SplitSize;
                // Ensures the .zip extension, so the existence check, the zip step and SplitFile
                // all use the same path.
                this.m_targetFileName = this.SetTargetFileName(dlg.TargetFileName);
                // Short-circuit: the overwrite question appears only when the file already exists.
                // If the user declines, the run ends with nothing logged.
                if (!File.Exists(this.m_targetFileName) || this.AskUserToOverwrite())
                {
                    // This only starts the rebuild; the packaging itself continues in
                    // PackNGoCompileFinished.
                    this.CreatePackNGoFile();
                }
            }
            else
            {
                // dialog canceled
                this.m_feedbackContext.Log("HmiDownloadFeedback", "PACKNGO_CANCELED", DisplayStrategy.OnlyLogFile);
            }

            return true;
        }

        #endregion internal Methods

        #region private Methods

        /// <summary>
        /// get the current edition
        /// </summary>
        private string GetEdition()
        {
            // get the configuration manager
            IConfiguration configManager = this.m_workingContext.DlcManager.Load("Siemens.Welrator.Hmi.Utah.Framework.ConfigurationService") as IConfiguration;

            // A missing configuration service raises InvalidOperationException, which propagates
            // out of ShowDialog.
            if (configManager == null)
            {
                throw new InvalidOperationException("Configuration manager is not available.");
            }

            return configManager.Edition;
        }

        /// <summary>
        /// Gets the firmware version (build number) of the device
        /// </summary>
        private string GetFwVersion()
        {
            // The device must expose IConfigObjectTypeInfo through IServiceProvider. If either is
            // missing, the method throws instead of returning a default.
            IServiceProvider serviceProvider = this.m_device as IServiceProvider;

            if (serviceProvider == null)
            {
                throw new InvalidOperationException("The current device is not a \"IServiceProvider\".");
            }

            string fwVersion = string.Empty;
            IConfigObjectTypeInfo typeInfo = serviceProvider.GetService(typeof(IConfigObjectTypeInfo)) as IConfigObjectTypeInfo;

            if (typeInfo == null)
            {
                throw new InvalidOperationException("The current device does not provide a service of type \"" + typeof(IConfigObjectTypeInfo).Name + "\".");
            }

            // try to read the FwVersion
            if (!typeInfo.GetTypeAttributeAsString("FwVersion", out fwVersion))
            {
                // if it does not work read the OfficalVersion
                fwVersion = this.m_device.GetDeviceTypeInfo().OfficalVersion;
            }

            // Returns the FwVersion type attribute when it can be read, otherwise the official
            // version from the device type info.
            return fwVersion;
        }

        /// <summary>
        /// Asks the user if he really wants to overwrite (see PACKNGO_FILE_EXISTS_ASK_OVERWRITE)
        /// </summary>
        /// <returns>True if the user pressed Yes, False if the user pressed No</returns>
        private bool AskUserToOverwrite()
        {
            // Shown as a modal prompt. Any confirmation result other than No counts as consent to
            // overwrite.
            IMessageOutputResult result  = this.m_feedbackContext.Log("HmiDownloadFeedback", "PACKNGO_FILE_EXISTS_ASK_OVERWRITE", DisplayStrategy.Modal);

            // overwrite file
            return result.ConfirmationResult != FeedbackService.ConfirmationResult.No;
        }

        /// <summary>
        /// Creates the PackNGo target file.
        /// </summary>
        private void CreatePackNGoFile()
        {
            // The broker is looked up in this working context first. If it is not found there, the
            // device's PeWorkingContext is tried when one exists.
            IAsyncCompile es2rtbroker = this.m_workingContext.DlcManager.Load("Siemens.Welrator.Hmi.Es2rt.Frame.Broker.Es2rtBrokerDlc", false) as IAsyncCompile;
            if (es2rtbroker == null)
            {
                // not found so far -> try in the PeWorkingContext
                IWorkingContext peWorkingContext = this.m_device.Context.PeWorkingContext;
                if (peWorkingContext != null)
                {
                    es2rtbroker = (peWorkingContext.DlcManager.Load("Siemens.Welrator.Hmi.Es2rt.Frame.Broker.Es2rtBrokerDlc", false) as IAsyncCompile);
                }
            }

            // If neither context yields the broker, or the command processor cannot be loaded, no
            // compile starts and nothing is packaged.
            if (es2rtbroker != null)
            {
                // The handler is subscribed before Execute, so a finish event raised during
                // execution still reaches it. The handler unsubscribes itself, so each
                // subscription serves exactly one run.
                es2rtbroker.CompileFinished += this.PackNGoCompileFinished;
                ICommandProcessor cp = this.m_workingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;

                if (cp != null)
                {
                    // The compile command targets exactly the core object given to the
                    // constructor.
                    System.Collections.ArrayList coList = new System.Collections.ArrayList(1);

                    coList.Add(this.m_coreObject);
                    ICommand cmd = cp.CreateCommand("Application.Compile", coList);

                    NameObjectCollection options = new NameObjectCollection();
                    // These options ask for a full rebuild of the SW compile group.
                    options.Add("CompileGroups", "SW");
                    options.Add("AdditionalCompileInfo", "REBUILD_ALL");

                    cmd.Arguments = options;

                    cp.Execute(cmd);
                }
            }
        }

        /// <summary>
        /// Event-handler the is called when the Compile has finished
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="Siemens.Automation.DomainServices.BlCompileEventArgs" /> instance containing the event data.</param>
        internal void PackNGoCompileFinished(object sender, BlCompileEventArgs args)
        {
            // Turns on adding feedback to the message list for this run; the handler's last
            // statement turns it off again.
            this.m_feedbackContext.SetShallAddToMessageList(true);
            this.m_feedbackContext.Log("HmiDownloadFeedback", "PACKNGO_START", DisplayStrategy.OnlyLogFile);

            // The sender must be the broker itself; any other sender throws ArgumentException
            // before the handler unsubscribes.
            IAsyncCompile es2rt = sender as IAsyncCompile;

            if (es2rt == null)
            {
                throw new ArgumentException("Parameter not of type " + typeof(IAsyncCompile).Name, "sender");
            }

            // Unsubscribing here makes the handler one-shot, so a later compile does not trigger
            // packaging again.
            es2rt.CompileFinished -= this.PackNGoCompileFinished;

            // Only OK and OnlyWarnings continue. Any other result logs PACKNGO_COMPILEERROR and
            // returns before anything is written to disk.
            if ((args.CompileReturnValue != CompileReturnValue.OK) && (CompileReturnValue.OnlyWarnings != args.CompileReturnValue))
            {
                this.m_feedbackContext.Log("HmiDownloadFeedback", "PACKNGO_COMPILEERROR", DisplayStrategy.OnlyLogFile);
                return;
            }

            // create a tempdir to store all the packNGo files
            DirectoryInfo rootDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(Path.GetRandomFileName())));

            // create the PackNGo Dir
            string dirName = Directory.CreateDirectory(Path.Combine(rootDir.FullName, "PackNGo")).FullName;

            // create the DllDir
            string dllDirName = Directory.CreateDirectory(Path.Combine(dirName, "lib")).FullName;

            // create the DataDir 
            string dataDirName = Directory.CreateDirectory(Path.Combine(dirName, "data")).FullName;
            // The staging layout is a temp folder with a random name (from GetRandomFileName,
            // extension removed), containing PackNGo with lib and data subfolders. The transfer
            // configuration, with all modes and the chosen one, is written to data\transfer.config
            // before any files are copied.
            PackNGoConfigurationWriter.CreateWriter(this.m_device).WriteConfiguration(this.m_workingContext, Path.Combine(dataDirName, "transfer.config"), this.m_transferIfs, this.m_selectedTransferMode);
            // False means the device image file was missing. The user has already been told, so
            // the handler returns without zipping.
            if (!this.CopyPackNGoFiles(dirName, dllDirName, dataDirName))
            {
                return;
            }
            
            // zip the packNgo stuff
            this.m_feedbackContext.Log("HmiDownloadFeedback", "PACKNGO_ZIP", DisplayStrategy.OnlyLogFile);
            // The whole random root is zipped, so the archive's top-level entry is the PackNGo
            // folder. The returned code selects one of the messages below.
            ZipErrorCode zipRes = DownloadUtils.ZipFolder(rootDir.FullName, this.m_targetFileName);

            //Check on Error
            switch (zipRes)
            {
                case ZipErrorCode.Failed:
                {
                    //"PackNGo failed while zipping!
                    this.m_feedbackContext.Log("HmiDownloadFeedback", "PACKNGO_FINISHED_ERROR", DisplayStrategy.OnlyMessageBox);
                    break;
                }

                // Failure to create the target file and unauthorized access share the same
                // file-access message.
                case ZipErrorCode.CouldNotCreateTargetFile:
                {
                    //"PackNGo failed while creating the target file! Is access denied?"
                    this.m_feedbackContext.Log("HmiDownloadFeedback", "PACKNGO_FINISHED_FILE_ACCESS_ERROR", DisplayStrategy.OnlyMessageBox);
                    break;
                }

                case ZipErrorCode.UnauthorizedAccess:
                {
                    //"PackNGo failed while zipping! Unauthorized Access??"
                    this.m_feedbackContext.Log("HmiDownloadFeedback", "PACKNGO_FINISHED_FILE_ACCESS_ERROR", DisplayStrategy.OnlyMessageBox);
                    break;
                }

                case ZipErrorCode.InvalidPathFormat:
                {
                    //"PackNGo failed while zipping! Invalid path format?""
                    this.m_feedbackContext.Log("HmiDownloadFeedback", "PACKNGO_FINISHED_PATH_FORMAT_ERROR", DisplayStrategy.OnlyMessageBox);
                    break;
                }

                case ZipErrorCode.OK:
                {
                    // Splitting runs only after a successful zip and before the success message.
                    // It returns at once for SplitSize.none, or when the zip already fits into one
                    // part.
                    this.SplitFile();

                    //"PackNGo has finished successfully!"
                    this.m_feedbackContext.Log("HmiDownloadFeedback", "PACKNGO_FINISHED", DisplayStrategy.OnlyMessageBox);
                    break;
                }
            }

            // everything finished -> delete the PackNGO Directory with all files
            Directory.Delete(rootDir.FullName, true);

            // The staging tree was deleted recursively just above for every zip result; now
            // message-list collection ends.
            this.m_feedbackContext.SetShallAddToMessageList(false);
        }

        /// <summary>
        /// Copies all needed Files for the PackNGo to the Target directory 
        /// </summary>
        /// <param name="dirName">Name of the dir.</param>
        /// <param name="dllDirName">Name of the DLL dir.</param>
        /// <param name="dataDirName">Name of the data dir.</param>
        /// <returns>true on succeed</returns>
        private bool CopyPackNGoFiles(string dirName, string dllDirName, string dataDirName)
        {
            // Copy the files from the PackNGo_Filelist.xml
            Dictionary<string, string> packnGoDirs = new Dictionary<string, string>();
            // These keys are the names the per-protocol helpers look up: dirName for PackNGo,
            // dllDirName for lib, dataDirName for data.
            packnGoDirs.Add("dirName", dirName);
            packnGoDirs.Add("dllDirName", dllDirName);
            packnGoDirs.Add("dataDirName", dataDirName);

            DeviceMapping devMap = new DeviceMapping(this.m_device);

            // Path of the CE recipe archive inside data. CopyFilesCe deletes any file at this
            // path, and CopyRecipieFiles recreates it.
            string dataBaseFile = Path.Combine(dataDirName, "pdata.recipe.zip");

            string subDirectory = AppPaths.Instance.GetSubdirectory("HmiDataPath");

            bool schemaIsValid;
            // The file list is loaded even when it fails validation; only the flag decides whether
            // it is used.
            SecureXmlDocument xDocFileList = this.GetAndValidatexDocFileList(subDirectory, out schemaIsValid);

            // get the current transfer Protocol type
            string transferProtocolType = this.m_device.GetDeviceTypeInfo("Transfer_TransferProtocol", this.m_device.DeviceTypeInternal) as string;

            // With an invalid list, neither the common nor the protocol-specific files are copied.
            // The device mapping, image and recipe steps still run.
            if (schemaIsValid)
            {
                this.CopyFilesFromxDocFileList(packnGoDirs, xDocFileList, devMap, transferProtocolType);
            }

            // copy the devicemapping file
            if (!this.CopyDeviceMappingAndImageFile(dllDirName, dataDirName, devMap))
            {
                // Returning here skips the recipe copy, and the caller then skips zipping.
                return false;
            }

            // Recipes are copied last, so the CE archive is built after CopyFilesCe has removed
            // any older one.
            this.CopyRecipieFiles(dataDirName, transferProtocolType, dataBaseFile);
            return true;
        }

        /// <summary>
        /// Copies the files from xDoc file list.
        /// </summary>
        /// <param name="packnGoDirs">The pack n go dirs.</param>
        /// <param name="xDocFileList">The x doc file list.</param>
        /// <param name="devMap">The dev map.</param>
        /// <param name="transferProtocolType">Type of the transfer protocol.</param>
        private void CopyFilesFromxDocFileList(Dictionary<string, string> packnGoDirs, SecureXmlDocument xDocFileList, DeviceMapping devMap, string transferProtocolType)
        {
            XmlNamespaceManager nsMgr = new XmlNamespaceManager(xDocFileList.NameTable);

            // The file list puts its elements in the root element's namespace. XPath needs a
            // prefix to match them, so nns is bound to that URI.
            nsMgr.AddNamespace("nns", xDocFileList.DocumentElement.NamespaceURI);
            // Top-level File elements must carry both fileName and targetDir. They are copied for
            // every protocol type.
            XmlNodeList defaultFilesToCopy = xDocFileList.SelectNodes("/nns:FileLists/nns:File[@fileName][@targetDir]", nsMgr);
            CopyConfiguredFiles(devMap.AbsoluteTransferFolderPath, packnGoDirs["dirName"], defaultFilesToCopy);

            // Protocol-specific lists exist for SmaRT, CE and ComfortCE (both use the CE list),
            // and SCS. Any other value, including null, copies only the common list.
            switch (transferProtocolType)
            {
                case "SmaRT":
                    {
                        this.CopyFilesSmartCase(packnGoDirs, xDocFileList, nsMgr, devMap);
                        break;
                    }

                case "CE":
                case "ComfortCE":
                    {
                        this.CopyFilesCe(packnGoDirs, xDocFileList, nsMgr, devMap);
                        break;
                    }

                case "SCS":
                    {
                        this.CopyFilesScs(packnGoDirs, xDocFileList, nsMgr, devMap);
                        break;
                    }

                default:
                    {
                        // no we accept what we have now
                        break;
                    }
            }
        }

        /// <summary>
        /// Gets xDoc file list and set true if the file is valid.
        /// </summary>
        /// <param name="subDirectory">The sub directory.</param>
        /// <param name="schemaIsValid">if set to <c>true</c> the schema is valid.</param>
        private SecureXmlDocument GetAndValidatexDocFileList(string subDirectory, out bool schemaIsValid)
        {
            SecureXmlDocument xDocFileList = new SecureXmlDocument();
            // The list file is read through the file service from Transfer\PackNGo below the
            // HmiData subdirectory.
            FilePath fp = FilePath.CreateFilePath(FileServiceStrategy.DefaultFileSystem, subDirectory + @"\Transfer\PackNGo\Siemens.Welrator.Hmi.PackNGo.FileList.xml");

            using (Stream stream = FileServiceFacade.FileService.ReadFile(fp))
            {
                xDocFileList.Load(stream);
            }

            // The schema is embedded in this assembly and read from its manifest resource stream.
            string resource = "Siemens.Welrator.Hmi.Transfer._Data.Hmi.Transfer.PackNGo.Siemens.Welrator.Hmi.PackNGo.FileList.xsd";

            xDocFileList.Schemas.Add(XmlSchema.Read(this.GetType().Assembly.GetManifestResourceStream(resource), null));
            xDocFileList.Schemas.Compile();

            bool tmpSchemaIsValid = true;
            // The callback fires for each validation error or warning, and any one of them marks
            // the list invalid. Messages only go to the console.
            xDocFileList.Validate((s, e) => { Console.WriteLine(e.Message); tmpSchemaIsValid = false; });
            schemaIsValid = tmpSchemaIsValid;
            return xDocFileList;
        }

        /// <summary>
        /// Copies the device mapping and image file.
        /// </summary>
        /// <param name="dllDirName">Name of the DLL dir.</param>
        /// <param name="dataDirName">Name of the data dir.</param>
        /// <param name="devMap">The dev map.</param>
        private bool CopyDeviceMappingAndImageFile(string dllDirName, string dataDirName, DeviceMapping devMap)
        {
            // The device mapping file is copied under its own file name into both data and lib.
            DownloadUtils.CopyFileNotReadOnly(devMap.AbsoluteDeviceMappingFilePath, Path.Combine(dataDirName, Path.GetFileName(devMap.AbsoluteDeviceMappingFilePath)));
            DownloadUtils.CopyFileNotReadOnly(devMap.AbsoluteDeviceMappingFilePath, Path.Combine(dllDirName, Path.GetFileName(devMap.AbsoluteDeviceMappingFilePath)));

            string imageFilePath = devMap.ImageFilePath;
            // File.Exists returns false for null, so the null check belongs inside this branch. A
            // null path throws. A path that does not exist logs a message box and a message-list
            // entry naming it, then returns false.
            if (!File.Exists(imageFilePath))
            {
                if (imageFilePath == null)
                {
                    throw new InvalidOperationException("Devicemapping doesn't have an imagefilepath.");
                }

                MessageCellParameters parameters = new MessageCellParameters(null, imageFilePath);
                this.m_feedbackContext.Log("HmiDownloadFeedback", "ImageFile_Missing", DisplayStrategy.OnlyMessageBox, parameters);
                this.m_feedbackContext.Log("HmiDownloadFeedback", "IMAGEFILE_MISSING_REQUESTTOINSTALL", DisplayStrategy.LogFileAndMessageList, parameters);
                return false;
            }

            // The image file goes only into data.
            DownloadUtils.CopyFileNotReadOnly(imageFilePath, Path.Combine(dataDirName, Path.GetFileName(imageFilePath)));
            return true;
        }

        /// <summary>
        /// Copies the recipie files.
        /// </summary>
        /// <param name="dataDirName">Name of the data dir.</param>
        /// <param name="transferProtocolType">Type of the transfer protocol.</param>
        /// <param name="recipieZipFile">The recipie zip file.</param>
        private void CopyRecipieFiles(string dataDirName, string transferProtocolType, string recipieZipFile)
        {

            // Copy Recipe Files its diffrent for every case
            string[] csvFiles = Directory.GetFiles(DownloadUtils.GetGeneratesPath(this.m_device), "*.*");
            // Every file in the device's generates folder is a candidate; the variable name
            // csvFile does not restrict the set.
            foreach (string csvFile in csvFiles)
            {
                // For protocols other than CE and ComfortCE, every file is copied. For CE or
                // ComfortCE, .csv files (any case) are skipped. Example: under CE with recipe.CSV
                // and info.txt, only info.txt is copied. transferProtocolType must be non-null,
                // since Equals is called on it.
                if ((!transferProtocolType.Equals("CE") && !transferProtocolType.Equals("ComfortCE")) || (!Path.GetExtension(csvFile).Equals(".csv", StringComparison.InvariantCultureIgnoreCase)))
                {
                    string tmpTarget = Path.Combine(dataDirName, Path.GetFileName(csvFile));
                    DownloadUtils.CopyFileNotReadOnly(csvFile, tmpTarget);
                }
            }

            // For CE protocols, the CSV files skipped above are packed into the recipe archive
            // instead, after any older archive is deleted. The filter object decides which files
            // go in.
            if (transferProtocolType.Equals("CE") || transferProtocolType.Equals("ComfortCE"))
            {
                // Delete old zipped csv files and create a fresh one
                if (!string.IsNullOrEmpty(recipieZipFile))
                {
                    if (File.Exists(recipieZipFile))
                    {
                        File.Delete(recipieZipFile);
                    }

                    ArchivingServiceFacade.DirectoryArchivingHelper.ArchiveDirectory(DownloadUtils.GetGeneratesPath(this.m_device), recipieZipFile, new FileSystemFilterForCsvFiles());
                }
            }
        }

        /// <summary>
        /// Copy the SCS files.
        /// </summary>
        /// <param name="packnGoDirs">The PackNGodirs.</param>
        /// <param name="xDocFileList">The x document file list.</param>
        /// <param name="nsMgr">The NS MGR.</param>
        /// <param name="devMap">The device map.</param>
        private void CopyFilesScs(Dictionary<string, string> packnGoDirs, SecureXmlDocument xDocFileList, XmlNamespaceManager nsMgr, DeviceMapping devMap)
        {
            // The SCS list requires only fileName, but CopyConfiguredFiles also reads targetDir
            // from each node.
            XmlNodeList scsFilesToCopy = xDocFileList.SelectNodes("/nns:FileLists/nns:DeviceFileList[@rtType='SCS']/nns:File[@fileName]", nsMgr);
            CopyConfiguredFiles(devMap.AbsoluteTransferFolderPath, packnGoDirs["dirName"], scsFilesToCopy);

            // Files from the runtime folder are copied flat into data. A null, empty or missing
            // folder skips this step.
            if (!string.IsNullOrEmpty(devMap.RuntimeFolderPath) && Directory.Exists(devMap.RuntimeFolderPath))
            {
                string[] scsRuntimeFiles = Directory.GetFiles(devMap.RuntimeFolderPath, "*");

                foreach (string file in scsRuntimeFiles)
                {
                    string fileDest = Path.Combine(packnGoDirs["dataDirName"], Path.GetFileName(file));
                    DownloadUtils.CopyFileNotReadOnly(file, fileDest);
                }
            }

            // When service remoting is supported and the provider reports a file, that file is
            // copied into data under the fixed name SmartServer.rld, whatever its source name.
            if (this.m_device.RuntimeSettings.SupportServiceRemoting)
            {
                RLDPathProvider rldPathProvider = new RLDPathProvider(this.m_device);
                if (rldPathProvider.IsAvailable)
                {
                    string tmpTarget = Path.Combine(packnGoDirs["dataDirName"], "SmartServer.rld");
                    DownloadUtils.CopyFileNotReadOnly(rldPathProvider.RLDPath, tmpTarget);
                }
            }
        }

        /// <summary>
        /// Copy CE Files
        /// </summary>
        /// <param name="dirs">The dirs.</param>
        /// <param name="xDocFileList">The x document file list.</param>
        /// <param name="nsMgr">The NS MGR.</param>
        /// <param name="devMap">The device map.</param>
        private void CopyFilesCe(Dictionary<string, string> dirs, SecureXmlDocument xDocFileList, XmlNamespaceManager nsMgr, DeviceMapping devMap)
        {
            XmlNodeList ceFilesToCopy = xDocFileList.SelectNodes("/nns:FileLists/nns:DeviceFileList[@rtType='CE']/nns:File[@fileName]", nsMgr);
            CopyConfiguredFiles(devMap.AbsoluteTransferFolderPath, dirs["dirName"], ceFilesToCopy);

            if (!string.IsNullOrEmpty(devMap.RuntimeFolderPath))
            {
                DirectoryInfo runtimeSettingsDirectory = Directory.CreateDirectory(Path.Combine(dirs["dllDirName"], Path.GetFileName(devMap.RuntimeFolderPath)));

                string[] ceRuntimeFiles = Directory.GetFiles(devMap.RuntimeFolderPath, "*");

                foreach (string file in ceRuntimeFiles)
                {
                    string fileDest = Path.Combine(runtimeSettingsDirectory.FullName, Path.GetFileName(file));
                    DownloadUtils.CopyFileNotReadOnly(file, fileDest);
                }
            }

            if (this.m_device.RuntimeSettings.SupportServiceRemoting)
            {
                RLDPathProvider rldPathProvider = new RLDPathProvider(this.m_device);
                if (rldPathProvider.IsAvailable)
                {
                    string tmpTarget = Path.Combine(dirs["dataDirName"], "SmartServer.rld");
                    DownloadUtils.CopyFileNotReadOnly(rldPathProvider.RLDPath, tmpTarget);
                }
            }

            // Any pdata.recipe.zip already in data is deleted here; CopyRecipieFiles creates it
            // again afterwards.
            string dataBaseFile = Path.Combine(dirs["dataDirName"], "pdata.recipe.zip");
            if (File.Exists(dataBaseFile))
            {
                File.Delete(dataBaseFile);
            }
        }

        /// <summary>
        /// Copy SmaRT runtime files.
        /// </summary>
        /// <param name="packnGoDirs">The pack n go dirs.</param>
        /// <param name="xDocFileList">The x document file list.</param>
        /// <param name="nsMgr">The NS MGR.</param>
        /// <param name="devMap">The device map.</param>
        private void CopyFilesSmartCase(Dictionary<string, string> packnGoDirs, SecureXmlDocument xDocFileList, XmlNamespaceManager nsMgr, DeviceMapping devMap)
        {
            // Works like the SCS case without the remote file: list entries first, then runtime
            // folder files copied flat into data.
            XmlNodeList smartFilesToCopy = xDocFileList.SelectNodes("/nns:FileLists/nns:DeviceFileList[@rtType='SmaRT']/nns:File[@fileName]", nsMgr);
            CopyConfiguredFiles(devMap.AbsoluteTransferFolderPath, packnGoDirs["dirName"], smartFilesToCopy);

            if (!string.IsNullOrEmpty(devMap.RuntimeFolderPath) && Directory.Exists(devMap.RuntimeFolderPath))
            {
                string[] smartRuntimeFiles = Directory.GetFiles(devMap.RuntimeFolderPath, "*");

                foreach (string file in smartRuntimeFiles)
                {
                    string fileDest = Path.Combine(packnGoDirs["dataDirName"], Path.GetFileName(file));
                    DownloadUtils.CopyFileNotReadOnly(file, fileDest);
                }
            }
        }

        /// <summary>
        /// For each node, the destination is dirName\targetDir plus only the file-name part of
        /// fileName. Folder parts inside fileName therefore never reach the destination. The
        /// destination folder is created before the source is resolved.
        /// </summary>
        private static void CopyConfiguredFiles(string deviceMappingFolderPath, string dirName, XmlNodeList fileList)
        {
            foreach (XmlNode fileToCopy in fileList)
            {
                string absolutXmlPath = string.Empty;
                string fileDest = Path.Combine(dirName, Path.Combine(fileToCopy.Attributes["targetDir"].Value, Path.GetFileName(fileToCopy.Attributes["fileName"].Value)));
                string destDir = Path.GetDirectoryName(fileDest);
                if (!Directory.Exists(destDir))
                {
                    Directory.CreateDirectory(destDir);
                }

                // A fileName containing [TransferDir] is resolved by substituting the device
                // mapping transfer folder. Example: [TransferDir]\bin\a.dll with targetDir lib
                // copies <transfer folder>\bin\a.dll to PackNGo\lib\a.dll.
                if (fileToCopy.Attributes["fileName"].Value.Contains(@"[TransferDir]"))
                {
                    // Files on Devicemapping source dir
                    absolutXmlPath = fileToCopy.Attributes["fileName"].Value.Replace(@"[TransferDir]", deviceMappingFolderPath);
                }
                else
                {
                    // Files on HmiData dir
                    string relativPath = AppPaths.Instance.GetSubdirectory("HmiDataPath") + @"\..\..\" + fileToCopy.Attributes["fileName"].Value;
                    // Other names resolve relative to two levels above the HmiData subdirectory.
                    // They become absolute paths only if the file service finds them.
                    FilePath fp = FilePath.CreateFilePath(FileServiceStrategy.DefaultFileSystem, relativPath);
                    if (FileServiceFacade.FileService.ExistsFile(fp))
                    {
                        absolutXmlPath = FileServiceFacade.FileService.GetAbsolutePath(fp);
                    }
                }

                // A source that is unresolved or absent leaves an empty or nonexistent path, and
                // that entry is skipped without any message.
                if (File.Exists(absolutXmlPath))
                {
                    DownloadUtils.CopyFileNotReadOnly(absolutXmlPath, fileDest);
                }
            }
        }

        /// <summary>
        /// Create an file info structure for every archive entry
        /// </summary>
        /// <param name="sourceZipFile">input file</param>
        /// <param name="archiveFileHeadersComplete">List with file headers</param>
        private void CreateArchiveFileHeaderList(FileStream sourceZipFile, ref List<FileHeaderEntryComplete> archiveFileHeadersComplete)
        {
            // Reads consecutive central directory records, starting from the stream position that
            // ReadFileInfos set to the directory start. Each record is a fixed 46-byte header,
            // followed by a name, an extra field and a comment whose lengths come from that
            // header.
            FileHeaderEntryComplete fileHeaderEntryComplete;
            fileHeaderEntryComplete = new FileHeaderEntryComplete();
            fileHeaderEntryComplete.archiveFileHeader = new FileHeaderEntry();
            byte[] data = new byte[FileHeaderEntry.SizeInBytes];
            int read = sourceZipFile.Read(data, 0, FileHeaderEntry.SizeInBytes);
            // The loop runs while the first three bytes match the header signature prefix and the
            // read returned data. The end record, whose third byte is 5, stops it.
            while ((((data[0] == 0x50) && (data[1] == 0x4b)) && (data[2] == 1)) && (read > 0))
            {
                fileHeaderEntryComplete.archiveFileHeader = new FileHeaderEntry(data);
                // Position of this header's first byte in the source zip; WriteFileHeadersSplit
                // uses it to rewrite the header in place.
                long posFile = sourceZipFile.Position - FileHeaderEntry.SizeInBytes;

                // The list is created only when a matching header is found, so it stays null for
                // an archive without any.
                if (archiveFileHeadersComplete == null)
                {
                    archiveFileHeadersComplete = new List<FileHeaderEntryComplete>();
                }
                fileHeaderEntryComplete.offsetFile = posFile;
                byte[] data1 = new byte[fileHeaderEntryComplete.archiveFileHeader.FileNameLength];
                sourceZipFile.Read(data1, 0, fileHeaderEntryComplete.archiveFileHeader.FileNameLength);
                fileHeaderEntryComplete.fileName = Encoding.Default.GetString(data1);
                data1 = new byte[fileHeaderEntryComplete.archiveFileHeader.ExtraFieldLength];
                sourceZipFile.Read(data1, 0, fileHeaderEntryComplete.archiveFileHeader.ExtraFieldLength);
                // The extra field is read only to move the stream forward; its bytes are
                // discarded.
                data1 = new byte[fileHeaderEntryComplete.archiveFileHeader.fileCommentLength];
                sourceZipFile.Read(data1, 0, fileHeaderEntryComplete.archiveFileHeader.fileCommentLength);
                fileHeaderEntryComplete.fileComment = Encoding.Default.GetString(data1);
                // FileHeaderEntryComplete is a struct, so Add stores a copy. Reusing the same
                // local for the next record leaves earlier entries unchanged.
                archiveFileHeadersComplete.Add(fileHeaderEntryComplete);
                read = sourceZipFile.Read(data, 0, FileHeaderEntry.SizeInBytes);
            }
        }

        /// <summary>
        /// Gets some values out of zip archiv.
        /// </summary>
        /// <param name="sourceZipFile">input file</param>
        /// <param name="posArchiveCentralDirectory">posistion of archive central directory</param>
        /// <param name="archiveCentralDirectory">archive central directory</param>
        /// <param name="archiveFileHeadersComplete">list of file headers</param>
        private void ReadFileInfos(FileStream sourceZipFile, out long posArchiveCentralDirectory, out EndOfCentralDirectoryRecord archiveCentralDirectory, out List<FileHeaderEntryComplete> archiveFileHeadersComplete)
        {
            // Saves the caller's stream position; it is restored once the record has been found
            // and processed.
            long posOld = sourceZipFile.Position;
            posArchiveCentralDirectory = -1;
            archiveFileHeadersComplete = null;
            archiveCentralDirectory = new EndOfCentralDirectoryRecord();

            int sizeEndOfCentralDirectoryRecord = EndOfCentralDirectoryRecord.SizeInBytes;
            long offsetEndheader = (-1) * sizeEndOfCentralDirectoryRecord;
            byte[] data = new byte[sizeEndOfCentralDirectoryRecord];
            bool notfound = true;

            // The search starts with the last 22 bytes, where the end record sits when the archive
            // has no comment. A match at i = 0 then places the record at length - 22.
            sourceZipFile.Seek(offsetEndheader, SeekOrigin.End);
            while (notfound == true)
            {
                long currnetSeekPosition = sourceZipFile.Position;
                sourceZipFile.Read(data, 0, sizeEndOfCentralDirectoryRecord);

                for (long i = 0; i < sizeEndOfCentralDirectoryRecord; i++)
                {
                    // Scans the current window for the four-byte end-of-central-directory
                    // signature.
                    if ((data[i + 0] == 0x50) && (data[i + 1] == 0x4b) && (data[i + 2] == 0x5) && (data[i + 3] == 0x6))
                    {
                        notfound = false;

                        // ZIP archiv file found
                        byte[] dataArray = new byte[sizeEndOfCentralDirectoryRecord];
                        posArchiveCentralDirectory = currnetSeekPosition + i;
                        sourceZipFile.Seek(currnetSeekPosition + i, SeekOrigin.Begin);
                        sourceZipFile.Read(dataArray, 0, dataArray.Length);
                        archiveCentralDirectory = new EndOfCentralDirectoryRecord(dataArray);

                        // Jumps to the central directory offset stored in the end record and
                        // collects the headers found there.
                        sourceZipFile.Seek(archiveCentralDirectory.offsetStartCentralDirWithRespectStartingDiskNumber, SeekOrigin.Begin);
                        this.CreateArchiveFileHeaderList(sourceZipFile, ref archiveFileHeadersComplete);
                        break;
                    }
                }

                if (notfound)
                {
                    // offset of the end of central directory record
                    offsetEndheader = (-2) * sizeEndOfCentralDirectoryRecord - 4;
                    // After the 22-byte read, the stream sits at window start + 22. Seeking back
                    // 48 starts the next window 26 bytes before the previous one.
                    sourceZipFile.Seek(offsetEndheader, SeekOrigin.Current);
                }
            }

            sourceZipFile.Seek(posOld, SeekOrigin.Begin);
        }

        /// <summary>
        /// Creates an list of filesizes for every archive file
        /// </summary>
        /// <param name="sizekb4OneDisk">size of archiv is calculated based on the size of one split disk</param>
        /// <param name="posArchiveCentralDirectory">position of the archive central directory</param>
        /// <param name="sourcefilesize">size of archiv</param>
        /// <param name="offsetCentralDirectory">offset to the central directory</param>
        /// <param name="countfiles">count of archiv files</param>
        /// <param name="fileIndex4FileList">in which file is the archive file list</param>
        /// <param name="disksSizeArray">file size list per file</param>
        private void CreateFileSizeArray(long sizekb4OneDisk, long posArchiveCentralDirectory, long sourcefilesize, long offsetCentralDirectory, out long countfiles, out long fileIndex4FileList, out long[] disksSizeArray)
        {
            // filesizeEndArchiv spans from the end record to end of file.
            // filesizeLeftForCentralDir spans from the central directory start to end of file.
            // Both are used to keep these trailing structures from being cut across parts.
            long filesizeEndArchiv = sourcefilesize - posArchiveCentralDirectory;                   // not checked values
            long filesizeLeftForCentralDir = sourcefilesize - offsetCentralDirectory;               // not checked values
            fileIndex4FileList = 0;

            // The output is the source plus the 4-byte marker written at the start of the first
            // part, so size4EOCD is the total to distribute.
            long size4EOCD = sourcefilesize + 4;                                                    // 0x504b0708 will be insert on the front
            long rest = size4EOCD % sizekb4OneDisk;

            // countfiles is the ceiling of size4EOCD divided by the part size. Example: 3,000,004
            // bytes at 1,440,000 per part gives 2 full parts plus a 120,004-byte remainder, so 3
            // parts.
            countfiles = size4EOCD / sizekb4OneDisk;
            long capacitySmall = sizekb4OneDisk;
            bool testsmall = false;
            if (0 < size4EOCD % sizekb4OneDisk)
            {
                countfiles++;
            }

            // last disk is the small one
            if (rest < filesizeEndArchiv)
            {
                // check the freespace
                testsmall = true;
                // If the remainder is shorter than the end record, the second-to-last part gives
                // up bytes so the last part holds exactly the end record. Example: a
                // 2,880,006-byte zip with a 22-byte end record gives size4EOCD 2,880,010 and rest
                // 10. capacitySmall becomes 1,440,000 - 12 = 1,439,988 and rest becomes 22.
                capacitySmall = sizekb4OneDisk - (filesizeEndArchiv - rest);
                rest = filesizeEndArchiv;  // last file contains the end of CentralDirectory
            }
            else
            {
                // preinfo 1 minus one
                if (rest < filesizeLeftForCentralDir)
                {
                    // check the freespace
                    capacitySmall = sizekb4OneDisk - (filesizeLeftForCentralDir - rest);
                    // Otherwise, if the remainder cannot hold the central directory through end of
                    // file, the second-to-last part shrinks by the shortfall. With 3,000,004 bytes
                    // and a 10,000-byte tail, the remainder of 120,004 is large enough, so nothing
                    // moves.
                    rest = filesizeLeftForCentralDir; // last file contains rest of Central directory
                }

                // preinfo 2 plus one
            }

            disksSizeArray = new long[countfiles];

            // the index of the last file in list with archive entries
            if (testsmall)
            {
                // This is the index of the part that holds the central directory headers: the
                // second-to-last when the last part holds only the end record, otherwise the last.
                fileIndex4FileList = countfiles - 2;
            }
            else
            {
                fileIndex4FileList = countfiles - 1;
            }

            // Every part gets the full size except the last two, which get capacitySmall and rest;
            // the sizes add up to size4EOCD. Examples: 1,440,000, 1,440,000, 120,004, or
            // 1,440,000, 1,439,988, 22.
            for (int index = 0; index < countfiles; index++)
            {
                // last file contains the rest, that needs the least space
                if (index == countfiles - 2)
                {
                    disksSizeArray[index] = capacitySmall;
                }
                else if (index == countfiles - 1)
                {
                    disksSizeArray[index] = rest;
                }
                else
                {
                    disksSizeArray[index] = sizekb4OneDisk;
                }
            }
        }

        /// <summary>
        /// Creates an output filename for one split file
        /// </summary>
        /// <param name="sourceFilePath">path of the source file</param>
        /// <param name="filename">name of the source file</param>
        /// <param name="countFiles">count of the all files</param>
        /// <param name="fileIndex">current file</param>
        private string CreateFileNameLikeWinZip(string sourceFilePath, string filename, long countFiles, int fileIndex)
        {
            string outputFile;
            // SplitFile passes countfiles - 1 here, so the last index gets .zip and earlier ones
            // get .z01, .z02 and so on, switching to three digits from index 99. Example: three
            // parts named proj become proj.z01, proj.z02, proj.zip.
            if (fileIndex == countFiles)
            {
                outputFile = Path.Combine(sourceFilePath, filename + ".zip");
            }
            else if (fileIndex < 99)
            {
                outputFile = Path.Combine(sourceFilePath, filename + string.Format(".z{0:00}", fileIndex + 1));
            }
            else
            {
                outputFile = Path.Combine(sourceFilePath, filename + string.Format(".z{0:000}", fileIndex + 1));
            }

            return outputFile;
        }

        /// <summary>
        /// Copy file blockwise to new file
        /// </summary>
        /// <param name="sourceStream">input file to cppoy</param>
        /// <param name="destinationStream">output file</param>
        /// <param name="size">size of file part</param>
        private void CopyBytesFromSource(FileStream sourceStream, FileStream destinationStream, long size)
        {
            // Copies size bytes in 5,000-byte blocks, starting at the source's current position.
            // Example: 12,345 bytes is two full blocks and a 2,345-byte tail. Each Write uses the
            // count that Read returned.
            long maxBlock = 5000;
            int countOfBytesToRead;

            byte[] data = new byte[maxBlock];

            long n = size / maxBlock;
            long s = size % maxBlock;
            for (long i = 0; i < n; i++)
            {
                countOfBytesToRead = sourceStream.Read(data, 0, (int)maxBlock);
                destinationStream.Write(data, 0, countOfBytesToRead);
            }

            if (s > 0)
            {
                countOfBytesToRead = sourceStream.Read(data, 0, (int)s);
                destinationStream.Write(data, 0, countOfBytesToRead);
            }
        }

        /// <summary>
        /// Writes file headers to file part
        /// </summary>
        /// <param name="sizekb4OneDisk">size of one split file</param>
        /// <param name="archiveFileHeaders">archive file entries</param>
        /// <param name="fs">file writer</param>
        /// <param name="deltaoffset">offset to old file</param>
        private void WriteFileHeadersSplit(long sizekb4OneDisk, List<FileHeaderEntryComplete> archiveFileHeaders, FileStream fs, long deltaoffset)
        {
            for (int index = 0; index < archiveFileHeaders.Count; index++)
            {
                FileHeaderEntry tmp = archiveFileHeaders[index].archiveFileHeader;

                // calculate new offset into the file (file could be greater then given filesize)
                int jump = (tmp.RelativeOffsetOfLocalHeader + 4) / (int)sizekb4OneDisk;
                int offset = tmp.RelativeOffsetOfLocalHeader + 4;
                if (jump > 0)
                {
                    offset = offset - (jump * (int)sizekb4OneDisk);
                }

                tmp.RelativeOffsetOfLocalHeader = offset;
                tmp.diskNumberStart = (short)jump;

                // Position of this header within the current part: its source offset, plus 4 for
                // the marker, minus deltaoffset, the bytes held by earlier parts.
                long seek = archiveFileHeaders[index].offsetFile - deltaoffset + 4;
                fs.Seek(seek, SeekOrigin.Begin);
                byte[] data = tmp.ToByteArray();
                fs.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Split the targetfile
        /// </summary>
        private void SplitFile()
        {
            // ......Preparation.....//
            long sizekb4OneDisk = 1440000;   // min size is floppy

            // Part sizes are in bytes for each option. SplitSize.none skips splitting, and an
            // unlisted value keeps the 1,440,000 default.
            switch (this.m_selectedSplitSize)
            {
                case SplitSize.none:
                    return;
                case SplitSize.disk:
                    sizekb4OneDisk = 1440000;
                    break;
                case SplitSize.smallMail:
                    sizekb4OneDisk = 2000000;
                    break;
                case SplitSize.bigMail:
                    sizekb4OneDisk = 10000000;
                    break;
                case SplitSize.usbStick:
                    sizekb4OneDisk = 128000000;
                    break;
            }

            // no need to check zip file is smaller than wanted disksize
            using (FileStream sourceZipFile = File.Open(this.m_targetFileName, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                // An archive no larger than one part stays as the single target file.
                if (sourceZipFile.Length <= sizekb4OneDisk)
                {
                    return;
                }
            }

            string tempZipFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string sourceFile = this.m_targetFileName;
            // The zip is moved to a random temp name, freeing its folder for the parts; the last
            // part takes the target's own name.
            File.Move(this.m_targetFileName, tempZipFile);
            using (FileStream sourceZipFile = File.Open(tempZipFile, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                // ................Reading Zip File Info.................//
                EndOfCentralDirectoryRecord archiveCentralDirectory;
                List<FileHeaderEntryComplete> archiveFileHeadersComplete;
                long posArchiveCentralDirectory;
                // Finds the end record and reads all central directory headers, leaving the stream
                // back at offset 0.
                this.ReadFileInfos(sourceZipFile, out posArchiveCentralDirectory, out archiveCentralDirectory, out archiveFileHeadersComplete);

                // .................ReadingFinished.....................//

                // ..............Caluculation of NumberOfFiles................//
                long sourcefilesize = sourceZipFile.Length;
                long filesizeEndArchiv = sourcefilesize - posArchiveCentralDirectory;
                // Length of the central directory plus the end record through end of file; used
                // for the directory offset in the standard last-part case.
                long filesizeArchivCentralDir = sourcefilesize - posArchiveCentralDirectory + archiveCentralDirectory.sizeCentralDir;
                long offsetCentralDirectory = archiveCentralDirectory.offsetStartCentralDirWithRespectStartingDiskNumber;

                // calculate filedisks
                long countfiles, fileIndex4FileList;
                long[] fileSizeFromOneDisk;
                this.CreateFileSizeArray(sizekb4OneDisk, posArchiveCentralDirectory, sourcefilesize, offsetCentralDirectory, out countfiles, out fileIndex4FileList, out fileSizeFromOneDisk);

                // ..............GeneratedCountOfTargetFiles................//

                // create files
                string filename = Path.GetFileNameWithoutExtension(sourceFile);
                string sourceFilePath = Path.GetDirectoryName(sourceFile);
                for (int i = 0; i < countfiles; i++)
                {
                    long countOfBytesToCopy = fileSizeFromOneDisk[i];

                    // Passing countfiles - 1 makes the final index the .zip part.
                    string fileNameString = this.CreateFileNameLikeWinZip(sourceFilePath, filename, countfiles - 1, i);
                    // File.Open with FileMode.Create opens for reading and writing, which the
                    // end-record rewrite below needs. An existing file with the same name is
                    // replaced.
                    using (FileStream fs = File.Open(fileNameString, FileMode.Create))
                    {
                        // first file starts with the split archive signature
                        if (i == 0)
                        {
                            // The first part holds the 4-byte marker and 4 fewer source bytes, so
                            // its length still equals its planned size.
                            countOfBytesToCopy -= 4;
                            byte[] data = new byte[] { 0x50, 0x4b, 0x07, 0x08 };
                            fs.Write(data, 0, 4);
                        }

                        // copy file blockwise to new file
                        this.CopyBytesFromSource(sourceZipFile, fs, countOfBytesToCopy);

                        // if this partfile contains file entries to place
                        if (fileIndex4FileList == i)
                        {
                            // Once this part's bytes are copied, its central headers are
                            // overwritten in place with adjusted disk numbers and offsets. The
                            // position is then restored to the end of the copied data.
                            long offsetAnfangFileEntriesNeu = fs.Position;
                            long deltaoffset = 0;
                            // deltaoffset sums all earlier parts, including the marker bytes in
                            // part 0.
                            for (int j = 0; j < fileIndex4FileList; j++)
                            {
                                deltaoffset += fileSizeFromOneDisk[j];
                            }

                            // write file entries
                            this.WriteFileHeadersSplit(sizekb4OneDisk, archiveFileHeadersComplete, fs, deltaoffset);
                            fs.Seek(offsetAnfangFileEntriesNeu, SeekOrigin.Begin);
                        }

                        // if this file contains the archiv end
                        if (i == countfiles - 1)
                        {
                            // Jump to archive end
                            fs.Seek((-1) * filesizeEndArchiv, SeekOrigin.End);
                            // Reads the end record back from the tail of the finished last part.
                            // It is rewritten only if the signature is found there.
                            byte[] arrayHeaderEnd = new byte[filesizeEndArchiv];
                            fs.Read(arrayHeaderEnd, 0, arrayHeaderEnd.Length);

                            if ((arrayHeaderEnd[0] == 0x50) && (arrayHeaderEnd[1] == 0x4b) && (arrayHeaderEnd[2] == 0x5) && (arrayHeaderEnd[3] == 0x6))
                            {
                                EndOfCentralDirectoryRecord newEnd = new EndOfCentralDirectoryRecord(arrayHeaderEnd);

                                // Disk numbers are zero-based: the last of 3 parts is disk 2.
                                newEnd.numberOfDisk = (short)(countfiles - 1);

                                long offsetCentralDir = 0;
                                short newindex = (short)(countfiles - 1);

                                // if new disk starts
                                if (fileIndex4FileList != i)
                                {
                                    // When the central directory sits on the second-to-last part,
                                    // the end record names that disk and reports no entries on
                                    // this one. Its offset is that part's size minus the directory
                                    // size.
                                    newindex = (short)(countfiles - 2);
                                    newEnd.totalNumbersOfEntriesInCentralDirOnThisDisk = 0;
                                    offsetCentralDir = fileSizeFromOneDisk[fileSizeFromOneDisk.Length - 2] - newEnd.sizeCentralDir;
                                }
                                else
                                {
                                    // standard
                                    offsetCentralDir = fileSizeFromOneDisk[fileSizeFromOneDisk.Length - 1] - filesizeArchivCentralDir;
                                }

                                newEnd.numberOfDiskWithStartOfCentralDir = newindex;
                                newEnd.offsetStartCentralDirWithRespectStartingDiskNumber = (int)offsetCentralDir;
                                arrayHeaderEnd = newEnd.ToByteArray();

                                fs.Seek((-1) * filesizeEndArchiv, SeekOrigin.End);
                                fs.Write(arrayHeaderEnd, 0, arrayHeaderEnd.Length);
                            }
                        }
                    }
                }
            }

            // The moved original is deleted only after every part has been written.
            File.Delete(tempZipFile);
        }

        /// <summary>
        /// Sets the name of the target file.
        /// </summary>
        /// <param name="dialodTargetName">Name of the dialod target.</param>
        /// <returns>Returns new target file name.</returns>
        private string SetTargetFileName(string dialodTargetName)
        {
            // Comparison ignores case, so proj.ZIP is kept as is, and proj becomes proj.zip.
            if (dialodTargetName.EndsWith(".zip", StringComparison.InvariantCultureIgnoreCase))
            {
                return dialodTargetName;
            }
            else
            {
                return dialodTargetName + ".zip";
            }
        }

        #endregion private Methods

        #endregion Methods

        /// <summary>
        /// File Header Entry structure
        /// </summary>
        private struct FileHeaderEntry
        {
            /// <summary>
            /// Fields follow the ZIP central directory file header in order. Their widths,
            /// 4,2,2,2,2,2,2,4,4,4,2,2,2,2,2,4,4, add up to SizeInBytes.
            /// </summary>
            public int CentralFileHeaderSignature;
            public short VersionMadeBy;
            public short VersionNeedeToExtract;
            public short GeneralPurposeBitFlag;
            public short CompressionMode;
            public short LastModFileTime;
            public short LastModFileDate;
            public int CRC_32;
            public int CompressedSize;
            public int UnCompressedSize;
            public short FileNameLength;
            public short ExtraFieldLength;
            public short fileCommentLength;
            public short diskNumberStart;
            public short InternalFileAttributes;
            public int ExternalFileAttribues;
            public int RelativeOffsetOfLocalHeader;

            public const int SizeInBytes = 46;

            /// <summary>
            /// Initializes a new instance of the FileHeaderEntry struct.
            /// </summary>
            /// <param name="data">Data.</param>
            public FileHeaderEntry(byte[] data)
            {
                // A null array skips the length check and fails in the first BitConverter call; an
                // array shorter than 46 bytes throws ArgumentException.
                if (data != null)
                {
                    if (data.Length < FileHeaderEntry.SizeInBytes)
                    {
                        throw new System.ArgumentException("not enough data, at least 22 bytes are needed", "data");
                    }
                }

                int offset = 0;
                // Each field is read with BitConverter in the host's byte order, advancing offset
                // by the field's width.
                this.CentralFileHeaderSignature = BitConverter.ToInt32(data, offset);
                offset += 4;
                this.VersionMadeBy = BitConverter.ToInt16(data, offset);
                offset += 2;
                this.VersionNeedeToExtract = BitConverter.ToInt16(data, offset);
                offset += 2;
                this.GeneralPurposeBitFlag = BitConverter.ToInt16(data, offset);
                offset += 2;
                this.CompressionMode = BitConverter.ToInt16(data, offset);
                offset += 2;
                this.LastModFileTime = BitConverter.ToInt16(data, offset);
                offset += 2;
                this.LastModFileDate = BitConverter.ToInt16(data, offset);
                offset += 2;
                this.CRC_32 = BitConverter.ToInt32(data, offset);
                offset += 4;
                this.CompressedSize = BitConverter.ToInt32(data, offset);
                offset += 4;
                this.UnCompressedSize = BitConverter.ToInt32(data, offset);
                offset += 4;
                this.FileNameLength = BitConverter.ToInt16(data, offset);
                offset += 2;
                this.ExtraFieldLength = BitConverter.ToInt16(data, offset);
                offset += 2;
                this.fileCommentLength = BitConverter.ToInt16(data, offset);
                offset += 2;
                this.diskNumberStart = BitConverter.ToInt16(data, offset);
                offset += 2;
                this.InternalFileAttributes = BitConverter.ToInt16(data, offset);
                offset += 2;
                this.ExternalFileAttribues = BitConverter.ToInt32(data, offset);
                offset += 4;
                this.RelativeOffsetOfLocalHeader = BitConverter.ToInt32(data, offset);
                offset += 4;
            }

            /// <summary>
            /// Converts the data to an byte array
            /// </summary>
            /// <returns>byte[] of data</returns>
            public byte[] ToByteArray()
            {
                // Writes the fields back in the constructor's order and widths, so an unchanged
                // header serializes to the same 46 bytes.
                byte[] data = new byte[FileHeaderEntry.SizeInBytes];
                int offset = 0;
                foreach (byte entry in BitConverter.GetBytes(this.CentralFileHeaderSignature))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.VersionMadeBy))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.VersionNeedeToExtract))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.GeneralPurposeBitFlag))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.CompressionMode))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.LastModFileTime))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.LastModFileDate))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.CRC_32))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.CompressedSize))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.UnCompressedSize))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.FileNameLength))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.ExtraFieldLength))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.fileCommentLength))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.diskNumberStart))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.InternalFileAttributes))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.ExternalFileAttribues))
                {
                    data[offset] = entry;
                    offset++;
                }

                foreach (byte entry in BitConverter.GetBytes(this.RelativeOffsetOfLocalHeader))
                {
                    data[offset] = entry;
                    offset++;
                }

                return data;
            }
        }

        /// <summary>
        /// end of file structure
        /// </summary>
        private struct EndOfCentralDirectoryRecord
        {
            /// <summary>
            /// The 22-byte end-of-central-directory record without its trailing comment; the field
            /// widths are 4,2,2,2,2,4,4,2.
            /// </summary>
            public int endSignature;
            public short numberOfDisk;
            public short numberOfDiskWithStartOfCentralDir;
            public short totalNumbersOfEntriesInCentralDirOnThisDisk;
            public short entriesInCentralDir;
            public int sizeCentralDir;
            public int offsetStartCentralDirWithRespectStartingDiskNumber;
            public short zipFileCommentLength;

            public const int SizeInBytes = 22;

            /// <summary>
            /// Initializes a new instance of the EndOfCentralDirectoryRecord struct.
            /// </summary>
            /// <param name="data">Data.</param>
            public EndOfCentralDirectoryRecord(byte[] data)
            {
                // A null array skips this check and fails in BitConverter; an array shorter than
                // 22 bytes throws ArgumentException.
                if (data != null)
                {
                    if (data.Length < EndOfCentralDirectoryRecord.SizeInBytes)
                    {
                        throw new System.ArgumentException("not enough data, at least 22 bytes are needed", "data");
                    }
                }

                int offset = 0;
                this.endSignature = BitConverter.ToInt32(data, offset);
                offset += 4;
                this.numberOfDisk = BitConverter.ToInt16(data, offset);
                offset += 2;
                this.numberOfDiskWithStartOfCentralDir = BitConverter.ToInt16(data, offset);
                offset += 2;
                this.totalNumbersOfEntriesInCentralDirOnThisDisk = BitConverter.ToInt16(data, offset);
                offset += 2;
                this.entriesInCentralDir = BitConverter.ToInt16(data, offset);
                offset += 2;
                this.sizeCentralDir = BitConverter.ToInt32(data, offset);
                offset += 4;
                this.offsetStartCentralDirWithRespectStartingDiskNumber = BitConverter.ToInt32(data, offset);
                offset += 4;
                this.zipFileCommentLength = BitConverter.ToInt16(data, offset);
                offset += 2;
            }

            /// <summary>
            /// Converts the data to an byte array
            /// </summary>
            /// <returns>byte[] of data</returns>
            public byte[] ToByteArray()
            {
                // Same field order as the constructor. Comment bytes are not part of the output,
                // so a rewrite in place leaves any comment after the record untouched.
                byte[] data = new byte[EndOfCentralDirectoryRecord.SizeInBytes];
                int offset = 0;
                foreach (byte entry in BitConverter.GetBytes(this.endSignature))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.numberOfDisk))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.numberOfDiskWithStartOfCentralDir))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.totalNumbersOfEntriesInCentralDirOnThisDisk))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.entriesInCentralDir))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.sizeCentralDir))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.offsetStartCentralDirWithRespectStartingDiskNumber))
                {
                    data[offset] = entry;
                    offset++;
                }
                foreach (byte entry in BitConverter.GetBytes(this.zipFileCommentLength))
                {
                    data[offset] = entry;
                    offset++;
                }

                return data;
            }
        }

        /// <summary>
        /// Pairs a parsed header with offsetFile, its position in the source zip, plus the name and
        /// comment decoded with Encoding.Default.
        /// </summary>
        private struct FileHeaderEntryComplete
        {
            public long offsetFile;
            public FileHeaderEntry archiveFileHeader;
            public string fileName;
            public string fileComment;
        }
    }
}
