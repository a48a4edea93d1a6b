/*
 * Reads an XML device-mapping file that describes how an HMI device is transferred, and exposes
 * its values as read-only properties. There are three ways to build an instance. The device
 * constructor fetches the config-object type info service and also reads the transfer protocol and
 * OS update wait time from device-type info. The type-info constructor resolves the file under the
 * installation folder from its attributes. The path constructor loads a given file directly. The
 * type-info routes run InitFromCOTI, which resolves paths, parses the XML and then adds type-info
 * values, in that order. Many file-derived paths are combined with the transfer folder, so it must
 * be set before parsing.
 */
using Siemens.Automation.Basics.FileService;
using Siemens.Automation.Basics.Utilities;
using Siemens.Automation.Basics.Xml;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hwcn.Itf;
using Siemens.Welrator.Hwcn.Model.HmiModel;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.HwConfiguration.Hmi.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security;
using System.Xml;

namespace Siemens.Welrator.Hmi.Transfer
{
    using Siemens.Welrator.Hmi.Transfer.Prosave;

    /// <summary>
    /// This class represent one DeviceMappings.
    ///     The DeviceMappings define the basic behavior for a Hmi-Device.
    /// </summary>
    public class DeviceMapping : IDeviceMapping
    {
        /// <summary>
        /// Maps the element name of each child under FileNames/LoadableModule to its path under the
        /// runtime folder. It stays null until SetLoadableModulesPath runs, which the parameterless
        /// constructor never triggers.
        /// </summary>
        private Dictionary<string, string> m_loadableModulesPath;

        /// <summary>
        /// Selects the ImageReleaseNo attribute of TrVersion; the value is copied into
        /// ImageReleaseNo during parsing.
        /// </summary>
        private const string ImageReleaseNoXpath = "/DeviceMapping/TrVersion/@ImageReleaseNo";

        /// <summary>
        /// Selects the RTCV attribute of TrVersion; the value is copied into RTCV during parsing.
        /// </summary>
        private const string RtcvXpath = "/DeviceMapping/TrVersion/@RTCV";

        /// <summary>
        /// Gets the device
        /// </summary>
        public IHmiDevice HmiDevice { get; }

        /// <summary>
        /// Creates the device mapping class.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">device</exception>
        public static DeviceMapping CreateDeviceMappingClass(IHmiDevice device)
        {
            if (device == null)
            {
                throw new ArgumentNullException("device");
            }

            // The as-cast yields null exactly when the is-check below fails, so sp is only used
            // once it is known to be non-null.
            IServiceProvider sp = device as IServiceProvider;
            if (!(device is IServiceProvider))
            {
                throw new InvalidOperationException("The current device is not a \"IServiceProvider\".");
            }

            IConfigObjectTypeInfo coti = sp.GetService(typeof(IConfigObjectTypeInfo)) as IConfigObjectTypeInfo;
            if (coti == null)
            {
                throw new InvalidOperationException("The current device does not provide a service of type \"IConfigObjectTypeInfo\".");
            }
            string deviceMapping;
            // Only the presence of the DeviceMapping attribute is checked here. The constructor
            // called below can still throw if the TransferVersion attribute, the version folder or
            // the file itself is missing.
            if (!coti.GetTypeAttributeAsString("DeviceMapping", out deviceMapping))
            {
                // The fallback solution is to return an empty DeviceMapping instance to allow the invoking coode
                // to check for empropriate values. Any console appliaction relies on the
                // empty default constructor. If we thow a exception here and the variable can be null due to the
                // error value of default constructor, it could lead to null reference exception in this
                // parts. So it is by design to return default value.
                return new DeviceMapping();
            }

            // This route also reads the transfer protocol and OS update wait time, which the
            // type-info constructor does not.
            return new DeviceMapping(device);
        }

        /// <summary>
        /// Creates an empty device mapping.
        /// </summary>
        public DeviceMapping()
        {
        }

        /// <summary>
        /// The default of 120000 is kept by the parameterless, type-info and path constructors;
        /// only the device constructor overwrites it.
        /// </summary>
        private int m_osUpdateWaitTime = 120000;

        /// <summary>
        /// This Constructor is used to initialize via WinCC OA.
        /// Prosave is initialized using a COTI object.
        /// </summary>
        /// <param name="device">The device</param>
        public DeviceMapping(IHmiDevice device)
        {
            if (device == null)
            {
                throw new ArgumentNullException("device");
            }

            this.HmiDevice = device;

            IServiceProvider sp = device as IServiceProvider;
            if (!(device is IServiceProvider))
            {
                throw new InvalidOperationException("The current device is not a \"IServiceProvider\".");
            }

            IConfigObjectTypeInfo coti = sp.GetService(typeof(IConfigObjectTypeInfo)) as IConfigObjectTypeInfo;
            if (coti == null)
            {
                throw new InvalidOperationException("The current device does not provide a service of type \"IConfigObjectTypeInfo\".");
            }

            // The as-cast leaves WinCCTransferProtocol null when the device-type info is missing
            // or not a string.
            this.WinCCTransferProtocol = device.GetDeviceTypeInfo("Transfer_TransferProtocol", ((IDeviceType)device).DeviceTypeInternal) as string;

            // Throws InvalidOperationException when the TransferVersion attribute, the
            // installation folders or the mapping file are missing, or when the XML cannot be
            // loaded.
            this.InitFromCOTI(coti);
            // The int cast unboxes, so the device-type info must hold a boxed int; any other value
            // makes the cast throw. This runs after the mapping file has been parsed.
            this.m_osUpdateWaitTime = (int)device.GetDeviceTypeInfo("Transfer_OsUpdateWaitTime", ((IDeviceType)device).DeviceTypeInternal);
        }

        /// <summary>
        /// This ctor is used by ES code to access the needed properties.
        /// </summary>
        /// <param name="configObjectTypeInfo">The config object type info.</param>
        public DeviceMapping(IConfigObjectTypeInfo configObjectTypeInfo)
        {
            if (configObjectTypeInfo == null)
            {
                throw new ArgumentNullException("configObjectTypeInfo");
            }

            // HmiDevice and WinCCTransferProtocol stay null on this route, and OsUpdateWaitTime
            // keeps its default.
            this.InitFromCOTI(configObjectTypeInfo);
        }

        /// <summary>
        /// This ctor is used by console application, that have no Hmi objects or Hmi connection in proStep
        /// </summary>
        /// <param name="path">The path.</param>
        /// <exception cref="System.ArgumentNullException">path</exception>
        /// <exception cref="System.ArgumentException"></exception>
        public DeviceMapping(string path)
        {
            // An empty path is also reported as ArgumentNullException, not ArgumentException.
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path");
            }

            if (!File.Exists(path))
            {
                throw new ArgumentException("File does not exist:" + path, "path");
            }

            this.AbsoluteDeviceMappingFilePath = path;
            // For example, a path of C:\T\dm.xml gives C:\T\ as the transfer folder.
            // DeviceMappingFileName, DeviceMappingID, TransferName and PRCV are not set on this
            // route.
            this.AbsoluteTransferFolderPath = Path.GetDirectoryName(path) + @"\";

            // The model file path is only assigned when the file exists, so it stays null
            // otherwise.
            FilePath filePath = FilePath.CreateFilePath(FileServiceStrategy.RelativeFromCurrentInstallationDir, @"data\hmi\transfer\HMIDeviceModel.opb");

            if (FileServiceFacade.FileService.ExistsFile(filePath))
            {
                this.AbsoluteOMSModelFilePath = FileServiceFacade.FileService.GetAbsolutePath(filePath);
            }

            // AbsoluteTransferFolderPath is already set here, which parsing needs for the paths it
            // combines.
            this.SetPropertiesFromDeviceMapping();
        }

        /// <summary>
        /// Gets the absolute oms model file path.
        /// </summary>
        public string AbsoluteOMSModelFilePath
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the absolute device mapping file path.
        /// </summary>
        public string AbsoluteDeviceMappingFilePath
        {
            get;
            private set;
        }

        /// <summary>
        /// Get the device mapping file name.
        /// </summary>
        public string DeviceMappingFileName
        {
            get;
            private set;
        }

        /// <summary>
        /// Get the absolute path of the transfer folder with trailing backslash.
        /// </summary>
        public string AbsoluteTransferFolderPath
        {
            // The trailing backslash is appended by both path-setting routes. TransferDllPath,
            // RuntimeFolderPath and ImageFilePath are combined with this value.
            get;
            private set;
        }

        /// <summary>
        /// Get the relative runtime path.
        /// </summary>
        public string RuntimeFolderPath
        {
            // When set, this is the absolute transfer folder combined with the Runtime or
            // imagename attribute. It is an empty string when neither attribute is present.
            get;
            private set;
        }

        /// <summary>
        /// Gets the win cc transfer protocol.
        /// </summary>
        public string WinCCTransferProtocol
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the name of the pro save device.
        /// </summary>
        public string ProSaveDeviceName
        {
            get;
            private set;
        }

        /// <summary>
        /// Empty when the TrVersion RTCV attribute is absent from the file.
        /// </summary>
        public string RTCV
        {
            get;
            private set;
        }

        public string ImageReleaseNo
        {
            get;
            private set;
        }

        public string VersionBinCfgDataPc
        {
            get;
            private set;
        }

        /// <summary>
        /// Set only from the TransferName type-info attribute; it stays null on the path route or
        /// when the attribute is missing.
        /// </summary>
        public string TransferName
        {
            get;
            private set;
        }

        /// <summary>
        /// Empty when the type-info attribute is missing, and null on the path route, which never
        /// reads type info.
        /// </summary>
        public string PRCV
        {
            get;
            private set;
        }

        /// <summary>
        /// Uses the ProsSave transfername attribute, or "PC-OP" when that attribute is absent or
        /// empty.
        /// </summary>
        public string ProSaveTransferName
        {
            get;
            private set;
        }

        /// <summary>
        /// Stays null unless both the image folder name and the image name are present and pass the
        /// path-character checks in SetImageValues.
        /// </summary>
        public string ImageFilePath
        {
            get;
            private set;
        }

        /// <summary>
        /// Decoded from the bits of the devicelink attribute. The same list object is filled after
        /// this property is assigned.
        /// </summary>
        public IEnumerable<TransferModeEnum> AllowedProsaveLinks
        {
            get;
            private set;
        }

        public IList<string> AllowedProsaveLinkNames
        {
            get;
            private set;
        }

        /// <summary>
        /// Filled from the bootloader channel attributes; the list may contain duplicate names.
        /// </summary>
        public IList<string> AllowedProsaveBootloaderLinkNames
        {
            get;
            private set;
        }

        public string ImageFolderName
        {
            get;
            private set;
        }

        /// <summary>
        /// When the TransferDll attribute is absent, Path.Combine with an empty string returns the
        /// transfer folder itself.
        /// </summary>
        public string TransferDllPath
        {
            get;
            private set;
        }

        public string MyOpType
        {
            get;
            private set;
        }

        public string MyOpFamily
        {
            get;
            private set;
        }

        public string MyOpSubFamily
        {
            get;
            private set;
        }

        public string MyOpAddId
        {
            get;
            private set;
        }

        /// <summary>
        /// Derived only on the type-info route. For example, DeviceMapping_TP700.xml becomes tp700.
        /// </summary>
        public string DeviceMappingID
        {
            get;
            private set;
        }

        public string WebContentFile
        {
            get
            {
                // When RuntimeFolderPath is empty the result is just WebContent.zip. When it is
                // null, as on a parameterless instance, Path.Combine throws ArgumentNullException.
                return Path.Combine(this.RuntimeFolderPath, "WebContent.zip");
            }
        }

        public string SystemDataFile
        {
            get
            {
                // Follows the same rules as WebContentFile, with SystemData.zip as the file name.
                return Path.Combine(this.RuntimeFolderPath, "SystemData.zip");
            }
        }

        public int OsUpdateWaitTime
        {
            get
            {
                return this.m_osUpdateWaitTime;
            }
        }

        internal string GetModuleFilePath(string key)
        {
            // Keys are element names under LoadableModule and are matched case-sensitively. An
            // unknown key returns an empty string instead of throwing.
            if (this.m_loadableModulesPath.ContainsKey(key))
            {
                return this.m_loadableModulesPath[key];
            }
            return string.Empty;
        }

        private void InitFromCOTI(IConfigObjectTypeInfo configObjectTypeInfo)
        {
            // The order matters: SetPaths fixes the file and folder paths that parsing reads and
            // combines with, and the type-info attributes are added last.
            this.SetPaths(configObjectTypeInfo);
            this.SetPropertiesFromDeviceMapping();
            this.SetAdditionalParameter(configObjectTypeInfo);
        }

        private void SetAdditionalParameter(IConfigObjectTypeInfo configObjectTypeInfo)
        {
            string transferName;
            // TransferName is left untouched when the attribute is missing, whereas PRCV below is
            // reset to empty.
            if (configObjectTypeInfo.GetTypeAttributeAsString("TransferName", out transferName))
            {
                this.TransferName = transferName;
            }

            string prcv;
            if (configObjectTypeInfo.GetTypeAttributeAsString("PRCV", out prcv))
            {
                this.PRCV = prcv;
            }
            else
            {
                this.PRCV = string.Empty;
            }
        }

        private void SetPropertiesFromDeviceMapping()
        {
            #pragma warning disable // Disable "This function is obsolete" warning.
            SecureXmlDocument devMapDoc = new SecureXmlDocument();
            #pragma warning restore

            // Load failures of these three kinds are wrapped in InvalidOperationException with the
            // original as the inner exception; other exception types propagate unchanged.
            try
            {
                devMapDoc.Load(this.AbsoluteDeviceMappingFilePath);
            }
            catch (XmlException ex)
            {
                throw new InvalidOperationException("The DeviceMapping file format is invalid.", ex);
            }
            catch (IOException ex)
            {
                throw new InvalidOperationException("Could not access the DeviceMapping file.", ex);
            }
            catch (SecurityException ex)
            {
                throw new InvalidOperationException("Could not access the DeviceMapping file.", ex);
            }

            // A missing attribute yields an empty string through GetValue, so none of these
            // properties is null after parsing.
            this.ProSaveDeviceName = this.GetValue(devMapDoc, "/DeviceMapping/ProsSave/device/@Section");
            this.RTCV = this.GetValue(devMapDoc, RtcvXpath);
            this.ImageReleaseNo = this.GetValue(devMapDoc, ImageReleaseNoXpath);
            this.VersionBinCfgDataPc = this.GetValue(devMapDoc, "DeviceMapping/Device/@VersionBinCfgDataPc");

            this.MyOpType = this.GetValue(devMapDoc, "/DeviceMapping/Device/@MyOpType");
            this.MyOpFamily = this.GetValue(devMapDoc, "/DeviceMapping/Device/@MyOpFamily");
            this.MyOpSubFamily = this.GetValue(devMapDoc, "/DeviceMapping/Device/@MyOpSubFamily");
            this.MyOpAddId = this.GetValue(devMapDoc, "/DeviceMapping/Device/@MyOpAddId");

            // The link lists are rebuilt from scratch on every parse.
            this.SetAllowedProsaveLinks(devMapDoc);
            this.SetAllowedBootloaderProsaveLinks(devMapDoc);
            this.ProSaveTransferName = this.GetTransferName(devMapDoc);
            this.TransferDllPath = Path.Combine(this.AbsoluteTransferFolderPath, this.GetValue(devMapDoc, "/DeviceMapping/Device/@TransferDll"));
            // This must run before SetLoadableModulesPath, which combines each module name with
            // RuntimeFolderPath.
            this.SetRuntimeFolderPath(devMapDoc);
            this.SetImageValues(devMapDoc);
            this.SetLoadableModulesPath(devMapDoc);
        }

        /// <summary>
        /// Gets the allowed bootloader transfer channels.
        /// </summary>
        /// <param name="devMapDoc">The dev map doc.</param>
        private void SetAllowedBootloaderProsaveLinks(XmlDocument devMapDoc)
        {
            this.AllowedProsaveBootloaderLinkNames = new List<string>();
            // A single OsUpdateBootloaderTransferChannels attribute takes precedence and is added
            // as one whole value. Only when it is absent are BlChannel1 to BlChannel3 read, in
            // that order, skipping the missing ones.
            var node = devMapDoc.SelectSingleNode("/DeviceMapping/ProsSave/device/@OsUpdateBootloaderTransferChannels");
            IList<string> transferChannelList = new List<string>();

            if (node == null)
            {
                XmlNode blchannel1 = devMapDoc.SelectSingleNode("/DeviceMapping/ProsSave/device/@BlChannel1");
                if (blchannel1 != null)
                {
                    transferChannelList.Add(blchannel1.Value);
                }

                blchannel1 = devMapDoc.SelectSingleNode("/DeviceMapping/ProsSave/device/@BlChannel2");
                if (blchannel1 != null)
                {
                    transferChannelList.Add(blchannel1.Value);
                }

                blchannel1 = devMapDoc.SelectSingleNode("/DeviceMapping/ProsSave/device/@BlChannel3");
                if (blchannel1 != null)
                {
                    transferChannelList.Add(blchannel1.Value);
                }
            }
            else
            {
                transferChannelList.Add(node.Value);
            }

            // Each channel is mapped to link names. Matches are case-sensitive except ETHERNET,
            // which is compared upper-cased with the invariant culture. Unknown values add
            // nothing. For example, BlChannel1="SERIAL" and BlChannel2="ethernet" give Serial and
            // Ethernet.
            foreach (string channel in transferChannelList)
            {
                if (channel == "SERIAL")
                {
                    this.AllowedProsaveBootloaderLinkNames.Add("Serial");
                }

                // This value adds Serial as well, so combined with a SERIAL channel the list holds
                // Serial twice.
                if (channel == "SERIAL_VIARS232_PPIMULTI-MASTERCABLE_")
                {
                    this.AllowedProsaveBootloaderLinkNames.Add("Serial");
                    this.AllowedProsaveBootloaderLinkNames.Add("SerialPpi");
                }

                if (channel.ToUpper(CultureInfo.InvariantCulture) == "ETHERNET")
                {
                    this.AllowedProsaveBootloaderLinkNames.Add("Ethernet");
                }

                if (channel == "Usb")
                {
                    this.AllowedProsaveBootloaderLinkNames.Add("Usb");
                }

                if (channel == "UsbPpi")
                {
                    this.AllowedProsaveBootloaderLinkNames.Add("UsbPpi");
                }

                // Maps to the same UsbPpi name that the UsbPpi channel value produces.
                if (channel == "SERIAL_VIAUSB-PPICABLE_")
                {
                    this.AllowedProsaveBootloaderLinkNames.Add("UsbPpi");
                }

                if (channel == "S7Ethernet")
                {
                    this.AllowedProsaveBootloaderLinkNames.Add("S7Ethernet");
                }

                // S7Usb is reported under the name Usb, so the list cannot tell it apart from a
                // plain Usb channel.
                if (channel == "S7Usb")
                {
                    this.AllowedProsaveBootloaderLinkNames.Add("Usb");
                }
            }
        }


        private void SetLoadableModulesPath(XmlDocument devMapDoc)
        {
            this.m_loadableModulesPath = new Dictionary<string, string>();
            // Every child element of LoadableModule is taken, whatever its name; that element name
            // becomes the dictionary key.
            XmlNodeList loadableModules = devMapDoc.SelectNodes("/DeviceMapping/FileNames/LoadableModule/*");

            foreach (XmlNode loadableModule in loadableModules)
            {
                // The LoadableModuleName attribute must exist, since the indexer returns null
                // otherwise and reading Value then throws.
                string loadableModuleName = loadableModule.Attributes["LoadableModuleName"].Value;
                string loadableModulePath = Path.Combine(this.RuntimeFolderPath, loadableModuleName);
                // Dictionary.Add throws ArgumentException if two module elements share the same
                // name.
                this.m_loadableModulesPath.Add(loadableModule.Name, loadableModulePath);
            }
        }

        private void SetImageValues(XmlDocument devMapDoc)
        {
            // The // axis searches the whole document, and the first GenerateImage/Datastore match
            // supplies ImageName.
            string imageName = this.GetValue(devMapDoc, @"//GenerateImage/Datastore/@ImageName");
            this.ImageFolderName = this.GetImageFolderName(devMapDoc);

            // All four conditions must hold; otherwise ImageFilePath keeps its previous value,
            // which is null on a new instance.
            if (!string.IsNullOrEmpty(this.ImageFolderName)
                && !string.IsNullOrEmpty(imageName)
                && PathHelper.HasNoInvalidPathChars(ImageFolderName)
                && PathHelper.HasNoInvalidFileNameChars(imageName))
            {
                string usedImageName = Path.Combine(this.ImageFolderName, imageName);
                // For example, transfer folder C:\T\, folder OS and image img.bin give
                // C:\T\images\OS\img.bin.
                this.ImageFilePath = Path.Combine(this.AbsoluteTransferFolderPath, Path.Combine("images", usedImageName));
            }
        }

        /// <summary>
        /// Sets the paths.
        /// </summary>
        /// <param name="configObjectTypeInfo">The config object type info.</param>
        /// <exception cref="System.InvalidOperationException"></exception>
        private void SetPaths(IConfigObjectTypeInfo configObjectTypeInfo)
        {
            string deviceMapping;
            FilePath devMapFilePath;

            PrepareDevMapPath(configObjectTypeInfo, out deviceMapping, out devMapFilePath);

            string absoluteDeviceMappingPath = FileServiceFacade.FileService.GetAbsolutePath(devMapFilePath);

            // remove the file name
            this.AbsoluteTransferFolderPath = Path.GetDirectoryName(absoluteDeviceMappingPath) + @"\";

            FilePath filePath = FilePath.CreateFilePath(FileServiceStrategy.RelativeFromCurrentInstallationDir, @"data\Hmi\Transfer\HMIDeviceModel.opb");
            
            if (FileServiceFacade.FileService.ExistsFile(filePath))
            {
                this.AbsoluteOMSModelFilePath = FileServiceFacade.FileService.GetAbsolutePath(filePath);
            }

            this.AbsoluteDeviceMappingFilePath = FileServiceFacade.FileService.GetAbsolutePath(devMapFilePath);
            this.DeviceMappingFileName = deviceMapping;
            // The ID is lower-cased first, so the prefix and extension are removed whatever their
            // case in the attribute.
            this.DeviceMappingID = deviceMapping.ToLowerInvariant().Replace("devicemapping_", "").Replace(".xml", "");
        }

        /// <summary>
        /// Resolves data\hmi\transfer\&lt;TransferVersion&gt;\&lt;DeviceMapping&gt; relative to the
        /// installation directory. Each level is checked in turn, and a missing one throws with its
        /// own relative path in the message.
        /// </summary>
        private static void PrepareDevMapPath(IConfigObjectTypeInfo configObjectTypeInfo, out string deviceMapping, out FilePath devMapFilePath)
        {
            if (!configObjectTypeInfo.GetTypeAttributeAsString("DeviceMapping", out deviceMapping))
            {
                throw new InvalidOperationException("The ConfigObjectTypeInfo of the current device has no \"DeviceMapping\" attribute.");
            }

            string version;
            if (!configObjectTypeInfo.GetTypeAttributeAsString("TransferVersion", out version))
            {
                throw new InvalidOperationException("The ConfigObjectTypeInfo of the current device has no \"TransferVersion\" attribute.");
            }

            FilePath devMappingPath = FilePath.CreateFilePath(FileServiceStrategy.RelativeFromCurrentInstallationDir, @"data\hmi\transfer");

            if (!FileServiceFacade.FileService.ExistsDirectory(devMappingPath))
            {
                throw new InvalidOperationException(string.Format("The required folder {0} is missing in the installation.", devMappingPath.RelativePath));
            }

            FilePath versionFolder = FilePath.CombineFilePath(devMappingPath, version);
            if (!FileServiceFacade.FileService.ExistsDirectory(versionFolder))
            {
                throw new InvalidOperationException(string.Format("The required folder {0} is missing in the installation.", versionFolder.RelativePath));
            }

            // devMapFilePath is only assigned here, after both folders are confirmed to exist;
            // every earlier exit is a throw.
            devMapFilePath = FilePath.CombineFilePath(versionFolder, deviceMapping);
            if (!FileServiceFacade.FileService.ExistsFile(devMapFilePath))
            {
                throw new InvalidOperationException(string.Format("The required file {0} is missing in the installation.", devMapFilePath.RelativePath));
            }
        }

        /// <summary>
        /// Returns the first match for the XPath, or an empty string when nothing matches. Every
        /// caller in this class selects an attribute, whose Value is its text.
        /// </summary>
        private string GetValue(XmlDocument devMapDoc, string xpath)
        {
            XmlNode node = devMapDoc.SelectSingleNode(xpath);
            if (node == null)
            {
                return string.Empty;
            }
            return node.Value;
        }

        private void SetAllowedProsaveLinks(XmlDocument devMapDoc)
        {
            List<TransferModeEnum> transferModes = new List<TransferModeEnum>();
            this.AllowedProsaveLinkNames = new List<string>();
            // The property refers to the same list that is filled below, so modes added afterwards
            // are visible through it.
            this.AllowedProsaveLinks = transferModes;

            XmlNode devicelink = devMapDoc.SelectSingleNode("/DeviceMapping/ProsSave/device/@devicelink");
            if (devicelink == null)
            {
                return;
            }

            uint dLinkNumber;
            // The value must be an unsigned decimal number. A missing attribute, or a negative or
            // non-numeric value, leaves both lists empty.
            if (!uint.TryParse(devicelink.Value, out dLinkNumber))
            {
                return;
            }

            // check serial device
            if ((dLinkNumber & (1u << 0)) != 0u)
            {
                transferModes.Add(TransferModeEnum.SerialMpiDp);
                transferModes.Add(TransferModeEnum.SerialPpi);
                this.AllowedProsaveLinkNames.Add("Serial");
                this.AllowedProsaveLinkNames.Add("SerialPpi");
            }

            // check MPI/DP device
            if ((dLinkNumber & (1u << 1)) != 0u)
            {
                transferModes.Add(TransferModeEnum.MpiDp);
                this.AllowedProsaveLinkNames.Add("MpiDp");
            }

            // check Ethernet device
            if ((dLinkNumber & (1u << 2)) != 0u)
            {
                transferModes.Add(TransferModeEnum.Ethernet);
                this.AllowedProsaveLinkNames.Add("Ethernet");
            }

            // check Usb device
            if ((dLinkNumber & (1u << 3)) != 0u)
            {
                transferModes.Add(TransferModeEnum.Usb);
                this.AllowedProsaveLinkNames.Add("Usb");
            }

            // check UsbPpi device
            if ((dLinkNumber & (1u << 4)) != 0u)
            {
                transferModes.Add(TransferModeEnum.UsbPpi);
                this.AllowedProsaveLinkNames.Add("UsbPpi");
            }

            // check S7Ethernet device.
            if ((dLinkNumber & (1u << 5)) != 0u)
            {
                transferModes.Add(TransferModeEnum.S7Ethernet);
                this.AllowedProsaveLinkNames.Add("S7Ethernet");
            }

            // check S7Usb device.
            if ((dLinkNumber & (1u << 6)) != 0u)
            {
                // Bit 6 adds TransferModeEnum.Usb again but the name S7Usb, so with bits 3 and 6
                // both set the Usb mode appears twice.
                transferModes.Add(TransferModeEnum.Usb);
                this.AllowedProsaveLinkNames.Add("S7Usb");
            }
        }

        private string GetTransferName(XmlDocument devMapDoc)
        {
            string transferName = this.GetValue(devMapDoc, "/DeviceMapping/ProsSave/device/@transfername");
            if (!string.IsNullOrEmpty(transferName))
            {
                return transferName;
            }

            return "PC-OP";
        }

        private string GetImageFolderName(XmlDocument devMapDoc)
        {
            // The imagefolder attribute is preferred; the imagename attribute is used only when
            // imagefolder is absent or empty.
            string imageFolder = this.GetValue(devMapDoc, "/DeviceMapping/ProsSave/device/@imagefolder");

            if (string.IsNullOrEmpty(imageFolder))
            {
                imageFolder = this.GetValue(devMapDoc, "/DeviceMapping/ProsSave/device/@imagename");
            }

            return imageFolder;
        }

        private void SetRuntimeFolderPath(XmlDocument devMapDoc)
        {
            this.RuntimeFolderPath = string.Empty;
            // The predicate makes this match only when ProsSave has a Family_OS child. Otherwise
            // imagename is used, and when both are empty RuntimeFolderPath stays an empty string.
            string runtime = this.GetValue(devMapDoc, "/DeviceMapping[ProsSave/Family_OS]/Device/@Runtime");

            if (string.IsNullOrEmpty(runtime))
            {
                runtime = this.GetValue(devMapDoc, "/DeviceMapping/ProsSave/device/@imagename");
            }

            if (!string.IsNullOrEmpty(runtime))
            {
                this.RuntimeFolderPath = Path.Combine(this.AbsoluteTransferFolderPath, runtime);
            }
        }
    }
}
