/*
 * Supplies the online-access framework with addressing data for HMI device transfers. It builds
 * transfer addresses from caller-supplied data, turns addresses into display strings, and lists
 * the connection points and routing paths a device can use. The class must first be attached to a
 * working context, because its DlcManager loads the connection and online services that the
 * listing methods need. Candidates are filtered against the device's transfer modes, which come
 * from the download utilities and the device mapping for the given connection type. Kept addresses
 * are then stamped with prefixed device strings (runtime type, mapping path, device type, name,
 * port). Every public operation gives up early unless release management reports the device's
 * products as installed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainModel;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.HwConfiguration.Hmi.Model;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Device.Dlc.Common;
using Siemens.Welrator.Hmi.Transfer.RuntimeCompilerFamilyData;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Automation.CommonServices.ReleaseManagement;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    public class HmiAddressInfoExtension : IDlc, IAddressInfoExtension
    {
        #region IDlc-Members

        /// <summary>
        /// Set by Attach and cleared by Detach. Its DlcManager is dereferenced by GetRoutingPaths,
        /// IsLifeListNode and the connection-point helpers, so those need the instance to be
        /// attached.
        /// </summary>
        private IWorkingContext m_workingContext = null;
        /// <summary>
        /// Supplies release management, HMI device lookup, transfer modes and the plus-device
        /// check. The constructor creates a default instance, and the setter below can replace it.
        /// </summary>
        private IHmiDownloadUtils m_downloadUtils = null;

        /// <summary>
        /// This setter is write-only. A value set here only affects calls made after the
        /// assignment, because every method reads the field at call time.
        /// </summary>
        internal IHmiDownloadUtils HmiDownloadUtils
        {
            set { m_downloadUtils = value; }
        }

        /// <summary>
        /// Only stores the context, and always reports a successful attach.
        /// </summary>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            m_workingContext = workingContext;
            return true;
        }

        /// <summary>
        /// Unloading is never vetoed, because the instance has no pending work to finish.
        /// </summary>
        PreDetachResults IDlc.CanUnload
        {
            get
            {
                return PreDetachResults.CanUnload;
            }
        }

        string IDlc.ClassName
        {
            get
            {
                return this.GetType().FullName;
            }
        }

        /// <summary>
        /// Gives no copy for another working context and returns null.
        /// </summary>
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            return null;
        }

        /// <summary>
        /// Dropping the context means later calls that load services through DlcManager need a new
        /// Attach first.
        /// </summary>
        void IDlc.Detach()
        {
            m_workingContext = null;
        }

        void IDlc.PostAttach()
        {
        }

        void IDlc.PreDetach()
        {
        }

        IWorkingContext IDlc.WorkingContext
        {
            get { return m_workingContext; }
        }

        #endregion

        public HmiAddressInfoExtension()
        {
            m_downloadUtils = new HmiDownloadUtils();            
        }

        /// <summary>
        /// The same list object is handed to every HmiBaseConnectionPoint built in
        /// GetConnectionPoints for devices that are not in the lifelist. This class itself never
        /// reads or adds entries, and the list lives as long as the instance.
        /// </summary>
        private List<string> m_usedAddressIds = new List<string>();

        /// <summary>
        /// Chooses the address factory by the configuration type string, and each factory needs its
        /// own payload type. It returns null when release management is unavailable, when the
        /// products are not installed, when the type is unknown, or when customInputData fails the
        /// case's type check. A null configuration throws before any service is touched.
        /// </summary>
        IOamAddress IAddressInfoExtension.CreateAddressFromCustomData(
            ICoreObject device, string connectionType, IOamConfiguration configuration, object customInputData)
        {
            if (configuration == null)
                throw new ArgumentNullException("configuration");

            IOamAddress adress = null;
            // The installation check runs before the device lookup, so no device data is read for
            // devices whose products are missing.
            IReleaseManagementService releaseManagementService = m_downloadUtils.GetReleaseManagementService();

            if (releaseManagementService != null
                && releaseManagementService.AreProductsInstalled(new ICoreObject[] { device }))
            {
                IHmiDevice hmiDevice = m_downloadUtils.GetHmiDevice(device);

                switch (configuration.ConfigurationType)
                {
                    // Both Ethernet variants take different payload classes. If a payload does not
                    // pass the `is` check for its case, adress stays null and null is returned
                    // without an error.
                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetBootConfiguration":
                        if (customInputData is HmiEthernetBootAddressData)
                            adress = HmiEthernetBootAddress.CreateFromCustomData(
                                hmiDevice, configuration,
                                (HmiEthernetBootAddressData)customInputData);
                        break;

                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetConfiguration":
                        if (customInputData is HmiEthernetAddressData)
                            adress = HmiEthernetAddress.CreateFromCustomData(
                                hmiDevice, configuration,
                                (HmiEthernetAddressData)customInputData);
                        break;

                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileConfiguration":
                        // The payload must already be a string, so ToString returns the same text.
                        if (customInputData is String)
                            adress = HmiFileAddress.CreateFromCustomData(
                                hmiDevice, configuration,
                                customInputData.ToString());
                        break;

                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiHttpConfiguration":
                       if (customInputData is HttpTransferData)
                            adress = HmiHttpAddress.CreateFromCustom(
                                hmiDevice, configuration,
                                (HttpTransferData)customInputData);
                        break;

                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiComConfiguration":
                        // Both COM variants need a boxed int. A long, a short or a numeric string
                        // fails `is int` and yields null.
                        if (customInputData is int)
                            adress = HmiComAddress.CreateFromCustomData(
                                hmiDevice, configuration,
                                (int)customInputData);
                        break;

                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiComConfiguration":
                        if (customInputData is int)
                            adress = HmiPpiComAddress.CreateFromCustomData(
                                hmiDevice, configuration,
                                (int)customInputData);
                        break;

                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiUsbConfiguration":
                        // Neither USB configuration reads customInputData, so any payload, null
                        // included, is accepted.
                        adress = HmiUsbAddress.Create(hmiDevice, configuration);
                        break;

                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiUsbConfiguration":
                        adress = HmiPpiUsbAddress.Create(hmiDevice, configuration);
                        break;
                }
            }

            return adress;
        }

        /// <summary>
        /// For S7 addresses, returns only the station part: the MPI or PROFIBUS number, the IP
        /// address, or the S7 USB serial number. A null address gives an empty string. Any other
        /// address, protocol or mismatch falls through to address.ToString().
        /// </summary>
        string IAddressInfoExtension.GetAddressString(IOamAddress address)
        {
            if (address == null)
                return string.Empty;

            ISPS7Address s7Addr = address as ISPS7Address;
            if (s7Addr != null)
            {
                // The protocol type and the runtime interface are checked separately. If
                // ProtocolType says MPI but the object is not an IOamMpiAddress, break leads to
                // the ToString fallback rather than an exception.
                switch (s7Addr.RemoteStationAddress.ProtocolType)
                {
                    case OamProtocolType.MPI:
                        IOamMpiAddress mpiAddr = s7Addr.RemoteStationAddress as IOamMpiAddress;
                        if (mpiAddr != null) return mpiAddr.MpiAddress.ToString();
                        break;

                    case OamProtocolType.Profibus:
                        IOamProfibusAddress profAddr = s7Addr.RemoteStationAddress as IOamProfibusAddress;
                        if (profAddr != null) return profAddr.ProfibusAddress.ToString();
                        break;

                    case OamProtocolType.InternetProtocol:
                        IOamInternetProtocolAddress ipAddr = s7Addr.RemoteStationAddress as IOamInternetProtocolAddress;
                        if (ipAddr != null) return ipAddr.InternetProtocolAddress.ToString();
                        break;

                    case OamProtocolType.S7USB:
                        IOamS7USBAddress s7UsbAddr = s7Addr.RemoteStationAddress as IOamS7USBAddress;
                        if (s7UsbAddr != null) return s7UsbAddr.SerialNumber;
                        break;
                }
            }

            return address.ToString();
        }

        /// <summary>
        /// A null address yields an empty string. Otherwise the address's own family name is
        /// returned unchanged.
        /// </summary>
        string IAddressInfoExtension.GetAddressTypeString(IOamAddress address)
        {
            if (address == null)
                return string.Empty;

            return address.FamilyName;
        }

        /// <summary>
        /// Returns null, not an empty list, when release management is missing or the products are
        /// not installed. The branches are exclusive and tried in a fixed order: lifelist node,
        /// then S7 protocols, then HMI-specific configurations. If none applies, the list stays
        /// empty.
        /// </summary>
        IList<IConnectionPoint> IAddressInfoExtension.GetConnectionPoints(
            ICoreObject device, string connectionType, IOamConfiguration configuration)
        {
            if (configuration == null)
                throw new ArgumentNullException("configuration");

            IList<IConnectionPoint> connectionPoints = null;
            IReleaseManagementService releaseManagementService = m_downloadUtils.GetReleaseManagementService();

            if (releaseManagementService == null
                || !releaseManagementService.AreProductsInstalled(new ICoreObject[] { device }))
            {
                return connectionPoints;
            }

            IHmiDevice hmiDevice = m_downloadUtils.GetHmiDevice(device);
            // The modes are computed before the lifelist check, even though the lifelist branch
            // does not use them.
            List<string> supportedTransferModes = GetSupportedTransferModes(connectionType, hmiDevice);
            connectionPoints = new List<IConnectionPoint>();

            // This call throws InvalidOperationException when the online service cannot be loaded,
            // so the whole method fails in that case instead of returning a list.
            bool isLifeListNode = IsLifeListNode(device);

            if (isLifeListNode)
            {
                // Replaces the empty list with nodes or service points. Lifelist results are
                // excluded from device-data stamping below.
                connectionPoints = GetLifeListConnectionPoint(device, configuration);
            }
            else if (IsS7ConfigurationSupportedByDevice(hmiDevice, supportedTransferModes, configuration))
            {
                // The service's points come back already filtered by interface type against the
                // supported transfer modes.
                connectionPoints = GetSPS7ConnectionPoints(device, configuration, supportedTransferModes);
            }
            else if (IsConfigurationSupportedByDevice(
                        hmiDevice, supportedTransferModes, configuration.ConfigurationType))
            {
                // Adds a single point for the whole device. It is reached only when no S7 protocol
                // matched and the HMI configuration type has its needed transfer mode.
                connectionPoints.Add(
                    new HmiBaseConnectionPoint(device, hmiDevice, connectionType, configuration, m_usedAddressIds));
            }

            // The lifelist path can return the connection service's list as is, so a null result
            // is passed back here without stamping.
            if (connectionPoints == null)
                return connectionPoints;

            // Only points for devices outside the lifelist get the five device strings on their
            // addresses.
            if (!isLifeListNode)
            {
                foreach (IConnectionPoint point in connectionPoints)
                {
                    SetDeviceDataForConnectionPoint(device, point);
                }
            }

            return connectionPoints;
        }

        /// <summary>
        /// Returns an empty list, never null, on each early exit. Only the three routed S7
        /// configuration types qualify, and only when the device's Transfer_SupportsRouting
        /// property is true. The service is queried under "OMS" for plus devices and under "SPS7"
        /// otherwise. Paths are then filtered by interface type and kept only when they carry an
        /// address, which is stamped with device data.
        /// </summary>
        IList<IRoutingPath> IAddressInfoExtension.GetRoutingPaths(
            ICoreObject device, string connectionType, IOamConfiguration configuration, ICoreObject connectedSubnet)
        {
            if (configuration == null)
                throw new ArgumentNullException("configuration");

            IList<IRoutingPath> routingPaths = new List<IRoutingPath>();
            IReleaseManagementService releaseManagementService = m_downloadUtils.GetReleaseManagementService();

            if (releaseManagementService == null
                || !releaseManagementService.AreProductsInstalled(new ICoreObject[] { device }))
            {
                return routingPaths;
            }

            if (!IsRoutedS7ConfigurationSupportedByDevice(device, configuration.ConfigurationType))
                return routingPaths;

            // Needs an attached working context. A missing connection service just yields no
            // paths.
            IConnectionService connectionService =
                m_workingContext.DlcManager.Load("Siemens.Automation.DomainServices.ConnectionService") as IConnectionService;

            if (connectionService == null)
                return routingPaths;

            IHmiDevice hmiDevice = m_downloadUtils.GetHmiDevice(device);
            // An unknown connection type yields an empty mode list. That drops every MPI, PROFIBUS
            // and PN/IE path below, but not Softbus.
            IList<string> supportedTransferModes = GetSupportedTransferModes(connectionType, hmiDevice);

            if (supportedTransferModes == null)
                return routingPaths;

            IList<IRoutingPath> allRoutingPaths = m_downloadUtils.IsPlusDevice(device)
                ? connectionService.GetRoutingPaths(device, "OMS", configuration, connectedSubnet, true)
                : connectionService.GetRoutingPaths(device, "SPS7", configuration, connectedSubnet, true);

            // Inside the switch, continue skips to the next path and break goes on to keep it. For
            // example, with modes {"S7Ethernet"}, a PN/IE path is kept, an MPI path is skipped, a
            // Softbus path is kept regardless, and an unlisted interface type is always skipped.
            foreach (IRoutingPath routingPath in allRoutingPaths)
            {
                switch (routingPath.TargetConnectionPoint.ActualInterfaceType)
                {
                    case "MPI":
                    case "PROFIBUS":
                        if (!supportedTransferModes.Contains("MpiDp"))
                            continue;
                        break;

                    case "PN/IE":
                        if (!supportedTransferModes.Contains("S7Ethernet"))
                            continue;
                        break;

                    case "Softbus":
                        break;

                    default:
                        continue;
                }

                // A path that passes the interface filter is still dropped if it has no address,
                // because device data can only be stamped onto an address.
                IOamAddress routingAddress = routingPath.Address;
                if (routingAddress != null)
                {
                    SetDeviceDataOnAddress(device, routingAddress);
                    routingPaths.Add(routingPath);
                }
            }

            return routingPaths;
        }

        /// <summary>
        /// Always reports that routing across subnets is supported. Whether paths exist is decided
        /// per device in GetRoutingPaths.
        /// </summary>
        bool IAddressInfoExtension.SupportsSubnetRouting
        {
            get { return true; }
        }

        #region Private methods

        /// <summary>
        /// Returns an empty string when either attribute set is missing, and that blocks stamping
        /// in SetDeviceDataOnAddress. Only the Unified runtime gets the "RuntimeType::" prefix
        /// added here. Other runtimes return the family data's string exactly as it is produced.
        /// </summary>
        private string GetRuntimeTypeFromDevice(ICoreObject device)
        {
            IConfigBaseData baseData = device.GetAttributeSet(typeof(IConfigBaseData), false) as IConfigBaseData;
            IHmiApplicationAttributes appData = device.GetAttributeSet(typeof(IHmiApplicationAttributes), false) as IHmiApplicationAttributes;
            if (appData == null || baseData == null)
                return string.Empty;

            if (appData.HmiRuntimeId == HmiApplicationRtId.Unified)
                return "RuntimeType::" + appData.HmiRuntimeId;

            return RuntimeCompilerFamilyDataFactory.Singleton.GetRuntimeCompilerFamilyData(
                appData.RuntimeCompilerFamily).GetRuntimeType(baseData);
        }

        /// <summary>
        /// Never returns an empty string. A missing Transfer_Port property yields the bare
        /// "Port::", so the port never blocks stamping.
        /// </summary>
        private string GetPort(ICoreObject device)
        {
            object portValue = DlcCommon.GetPropertyValue(device, "Transfer_Port");
            if (portValue == null)
                return "Port::";

            return "Port::" + portValue.ToString();
        }

        /// <summary>
        /// Empty when the HMI device cannot be found. The mapping file path is taken from a
        /// DeviceMapping created for that device.
        /// </summary>
        private string GetFullDeviceMappingPath(ICoreObject device)
        {
            IHmiDevice hmiDevice = m_downloadUtils.GetHmiDevice(device);
            if (hmiDevice == null)
                return String.Empty;

            DeviceMapping deviceMapping = DeviceMapping.CreateDeviceMappingClass(hmiDevice);
            return "DeviceMappingPath::" + deviceMapping.AbsoluteDeviceMappingFilePath;
        }

        /// <summary>
        /// The name is read from the device's logical container, not from the device itself. A
        /// container without core attributes yields an empty string.
        /// </summary>
        private static string GetHmiDeviceName(ICoreObject device)
        {
            if (device == null)
                return String.Empty;

            ICoreObject containerObject = device.GetLinkedObject(
              BaseDeviceItemData.LogicalContainer,
              GetLinkedObjectsFlags.Attached | GetLinkedObjectsFlags.Standard);

            ICoreAttributes cora = containerObject.GetAttributeSet(typeof(ICoreAttributes), false) as ICoreAttributes;
            if (cora == null)
                return String.Empty;

            return "DeviceName::" + cora.Name;
        }

        /// <summary>
        /// Empty for a null device or for missing application attributes. Either case blocks
        /// stamping.
        /// </summary>
        private static string GetHmiDeviceType(ICoreObject device)
        {
            if (device == null)
                return String.Empty;

            IHmiApplicationAttributes appData = device.GetAttributeSet(
                                    typeof(IHmiApplicationAttributes), false)
                                    as IHmiApplicationAttributes;

            if (appData == null)
                return String.Empty;

            return "DeviceType::" + appData.DeviceApplicationType;
        }

        /// <summary>
        /// Unlike the connection service, a missing online service is treated as an error and
        /// throws, rather than being skipped.
        /// </summary>
        private bool IsLifeListNode(ICoreObject device)
        {
            IOnlineService onlineService =
                m_workingContext.DlcManager.Load("Siemens.Automation.DomainServices.OnlineService") as IOnlineService;

            if (onlineService == null)
                throw new InvalidOperationException("can not access OnlineService");

            return onlineService.IsLifelistNode(device);
        }

        /// <summary>
        /// Maps each HMI configuration type to the transfer mode it needs. Both Ethernet
        /// configurations need "Ethernet", and each PPI configuration accepts its normal or boot
        /// mode. A null device or an unlisted configuration gives false.
        /// </summary>
        private bool IsConfigurationSupportedByDevice(
            IHmiDevice hmiDevice, List<string> supportedTransferModes, string configuration)
        {
            if (hmiDevice == null)
                return false;

            bool isSupported = false;

            switch (configuration)
            {
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiHttpConfiguration":
                    if (supportedTransferModes.Contains("Http"))
                        isSupported = true;
                    break;

                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiComConfiguration":
                    if (supportedTransferModes.Contains("Serial"))
                        isSupported = true;
                    break;

                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileConfiguration":
                    if (supportedTransferModes.Contains("File"))
                        isSupported = true;
                    break;

                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetBootConfiguration":
                    if (supportedTransferModes.Contains("Ethernet"))
                        isSupported = true;
                    break;

                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetConfiguration":
                    if (supportedTransferModes.Contains("Ethernet"))
                        isSupported = true;
                    break;

                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiUsbConfiguration":
                    if (supportedTransferModes.Contains("Usb"))
                        isSupported = true;
                    break;

                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiUsbConfiguration":
                    if (supportedTransferModes.Contains("UsbPpi") ||
                        supportedTransferModes.Contains("UsbPpiBoot"))
                        isSupported = true;
                    break;

                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiComConfiguration":
                    if (supportedTransferModes.Contains("SerialPpi") ||
                        supportedTransferModes.Contains("SerialPpiBoot"))                    
                        isSupported = true;
                    break;
            }

            return isSupported;
        }

        /// <summary>
        /// Only the MPI, PROFIBUS and IP OAM configurations can be routed. The
        /// Transfer_SupportsRouting property must be a boxed bool, and a missing or non-bool value
        /// counts as false.
        /// </summary>
        private bool IsRoutedS7ConfigurationSupportedByDevice(ICoreObject device, string configuration)
        {
            bool isSupported = false;
            if (configuration == "OAM_Profibus_Mpi" ||
                configuration == "OAM_Profibus_Profibus" ||
                configuration == "OAM_Ethernet_InternetProtocol")
            {
                object supportRoutingValue = DlcCommon.GetPropertyValue(device, "Transfer_SupportsRouting");
                if (supportRoutingValue is bool)
                    isSupported = (bool)supportRoutingValue;
            }

            return isSupported;
        }

        /// <summary>
        /// Returns on the first protocol the device supports. For example, protocols
        /// {"Mpi","InternetProtocol"} with modes {"S7Ethernet"}: Mpi fails and InternetProtocol
        /// returns true. A null device, or no match, gives false.
        /// </summary>
        private bool IsS7ConfigurationSupportedByDevice(
            IHmiDevice hmiDevice, List<string> supportedTransferModes, IOamConfiguration configuration)
        {
            if (hmiDevice == null)
                return false;

            foreach (string protocolType in configuration.SupportedProtocolTypes)
            {
                switch (protocolType)
                {
                    case "Mpi":
                    case "Profibus":
                        if (supportedTransferModes.Contains("MpiDp"))
                            return true;
                        break;

                    case "InternetProtocol":
                        if (supportedTransferModes.Contains("S7Ethernet"))
                            return true;
                        break;

                    case "S7USB":
                        if (supportedTransferModes.Contains("S7Usb"))
                            return true;
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// Starts from all modes the download utilities report for the device. ProSave classic and
        /// bootloader classic keep only the modes allowed by the device mapping's link names. The
        /// five runtime connection types keep every mode. Any other connection type, or a null
        /// device, yields an empty list, never null.
        /// </summary>
        private List<String> GetSupportedTransferModes(string connectionType, IHmiDevice hmiDevice)
        {
            List<String> supportedTransferModes = new List<string>();

            if (hmiDevice != null)
            {
                DeviceMapping deviceMapping = DeviceMapping.CreateDeviceMappingClass(hmiDevice);
                List<String> transferModes = new List<String>(
                    m_downloadUtils.GetTransferModes(hmiDevice.CoreObject));

                switch (connectionType)
                {
                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiProSaveClassic":
                        ComposeAllowedTransferModeList(
                            supportedTransferModes, transferModes, deviceMapping.AllowedProsaveLinkNames);
                        break;
                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiBootloaderClassic":
                        ComposeAllowedTransferModeList(
                            supportedTransferModes, transferModes, deviceMapping.AllowedProsaveBootloaderLinkNames);
                        break;
                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiClassic":
                        // fall through
                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtensionStationRT":
                        // fall through
                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtensionRT":
                        // fall through
                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtension":
                        // fall through
                    case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtensionUnifiedComfort":
                        supportedTransferModes.AddRange(transferModes);
                        break;
                }
            }

            return supportedTransferModes;
        }

        /// <summary>
        /// Builds an intersection in the order of possibleModes and appends to the caller's list.
        /// For example, transfer modes {"Ethernet","Usb"} and possible {"Usb","Serial","Ethernet"}
        /// give {"Usb","Ethernet"}. A mode listed twice in possibleModes is added twice.
        /// </summary>
        private static void ComposeAllowedTransferModeList(
              IList<string> supportedTransferModes, IList<string> transferModes, IList<string> possibleModes)
        {
            foreach (string mode in possibleModes)
            {
                if (transferModes.Contains(mode))
                    supportedTransferModes.Add(mode);
            }
        }

        /// <summary>
        /// A null device leaves the point unchanged. A point without an address reaches
        /// SetDeviceDataOnAddress, which returns once the address is not an IServiceProvider.
        /// </summary>
        private void SetDeviceDataForConnectionPoint(ICoreObject device, IConnectionPoint point)
        {
            if (device == null)
                return;

            IOamAddress address = point.Address;
            SetDeviceDataOnAddress(device, address);
        }

        private void SetDeviceDataOnAddress(ICoreObject device, IOamAddress address)
        {
            // Add all HMI-device specific data to the address representation and the connection point          
            string runtimeType = GetRuntimeTypeFromDevice(device);
            string fullDeviceMapping = GetFullDeviceMappingPath(device);
            string hmiDeviceType = GetHmiDeviceType(device);
            string hmiDeviceName = GetHmiDeviceName(device);
            string port = GetPort(device);

            // All five strings are computed before the address is checked. If any of the first
            // four is empty, nothing is changed, so an address is either stamped fully or not at
            // all. Port is exempt because it is never empty.
            if (string.IsNullOrEmpty(runtimeType) ||
                string.IsNullOrEmpty(fullDeviceMapping) ||
                string.IsNullOrEmpty(hmiDeviceType) ||
                string.IsNullOrEmpty(hmiDeviceName))
                return;

            // The extra data is reached only through the address's service provider. Addresses
            // without one, or without the extension service, are left as they are.
            IServiceProvider serviceProvider = address as IServiceProvider;
            if (serviceProvider == null)
                return;

            IOamAddressExtension extraAddressData =
                serviceProvider.GetService(typeof(IOamAddressExtension)) as IOamAddressExtension;
            if (extraAddressData == null)
                return;

            // remove existing device data
            extraAddressData.ExtraAddressData.RemoveAll(delegate(string s) {
                return s.StartsWith("DeviceMappingPath::"); });
            extraAddressData.ExtraAddressData.RemoveAll(delegate(string s) {
                return s.StartsWith("RuntimeType::"); });
            extraAddressData.ExtraAddressData.RemoveAll(delegate(string s) {
                return s.StartsWith("DeviceType::"); });
            extraAddressData.ExtraAddressData.RemoveAll(delegate(string s) {
                return s.StartsWith("DeviceName::"); });
            extraAddressData.ExtraAddressData.RemoveAll(delegate(string s) {
                return s.StartsWith("Port::"); });

            // Removing entries by prefix first means stamping the same address again replaces its
            // entries rather than stacking them. For example, two calls still leave one
            // DeviceType:: entry and one Port:: entry.
            extraAddressData.ExtraAddressData.Add(runtimeType);
            extraAddressData.ExtraAddressData.Add(fullDeviceMapping);
            extraAddressData.ExtraAddressData.Add(hmiDeviceType);
            extraAddressData.ExtraAddressData.Add(hmiDeviceName);
            extraAddressData.ExtraAddressData.Add(port);
        }

        /// <summary>
        /// The plus-device check picks the OMS or SPS7 service query. Points are kept only if their
        /// interface matches a supported mode: MPI or PROFIBUS need "MpiDp", PN/IE needs
        /// "S7Ethernet", and S7USB needs "S7Usb". Unlike routing paths, Softbus and other
        /// interfaces are dropped.
        /// </summary>
        private IList<IConnectionPoint> GetSPS7ConnectionPoints(
            ICoreObject device, IOamConfiguration configuration, List<String> supportedTransferModes)
        {
            IList<IConnectionPoint> connectionPoints = m_downloadUtils.IsPlusDevice(device) ?
                      GetOMSDeviceConnectionPoint(device, configuration) :
                      GetSPS7DeviceConnectionPoint(device, configuration);            

            IList<IConnectionPoint> filteredConnectionPoints = new List<IConnectionPoint>();
            
            foreach (IConnectionPoint connectionPoint in connectionPoints)
            {
                switch (connectionPoint.ActualInterfaceType)
                {
                    case "MPI":
                    case "PROFIBUS":
                        if (supportedTransferModes.Contains("MpiDp"))
                            filteredConnectionPoints.Add(connectionPoint);
                        break;

                    case "PN/IE":
                        if (supportedTransferModes.Contains("S7Ethernet"))
                            filteredConnectionPoints.Add(connectionPoint);
                        break;

                    case "S7USB":
                        if (supportedTransferModes.Contains("S7Usb"))
                            filteredConnectionPoints.Add(connectionPoint);
                        break;
                }
            }
            return filteredConnectionPoints;
        }
        
        /// <summary>
        /// Queries the connection service under "SPS7". An empty list is returned when the service
        /// cannot be loaded, and the instance must be attached.
        /// </summary>
        private IList<IConnectionPoint> GetSPS7DeviceConnectionPoint(
            ICoreObject device, IOamConfiguration configuration)
        {
            IConnectionService connectionService =
                m_workingContext.DlcManager.Load("Siemens.Automation.DomainServices.ConnectionService") as IConnectionService;

            if (connectionService != null)
            {
                return 
                    connectionService.GetDeviceConnectionPoints(device, "SPS7", configuration, true);
            }

            return new List<IConnectionPoint>();
        }
        
        /// <summary>
        /// Same as the SPS7 query but under "OMS". It is used only for devices the download
        /// utilities flag as plus devices.
        /// </summary>
        private IList<IConnectionPoint> GetOMSDeviceConnectionPoint(
            ICoreObject device, IOamConfiguration configuration)
        {
            IConnectionService connectionService =
                m_workingContext.DlcManager.Load("Siemens.Automation.DomainServices.ConnectionService") as IConnectionService;

            if (connectionService != null)
                return connectionService.GetDeviceConnectionPoints(device, "OMS", configuration, true);

            return new List<IConnectionPoint>();
        }
     
        /// <summary>
        /// For HMI-specific configurations, creates one connection point per configuration node, so
        /// a configuration with no nodes gives an empty list. Every other configuration type goes
        /// to the SPS7 service query, even for plus devices, and its points are not filtered by
        /// transfer mode.
        /// </summary>
        private IList<IConnectionPoint> GetLifeListConnectionPoint(
            ICoreObject device, IOamConfiguration configuration)
        {
            switch (configuration.ConfigurationType)
            {
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiHttpConfiguration":
                    // fall through
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiComConfiguration":
                    // fall through
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileConfiguration":
                    // fall through
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetBootConfiguration":
                    // fall through
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetConfiguration":
                    // fall through
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiUsbConfiguration":
                    // fall through
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiUsbConfiguration":
                    // fall through
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiComConfiguration":
                    IList<IConnectionPoint> connectionPoints = new List<IConnectionPoint>();
                    foreach (INode node in configuration.Nodes)
                    {
                        connectionPoints.Add(new HmiBaseConnectionPoint(configuration, node));
                    }
                    return connectionPoints;
            }

            return GetSPS7DeviceConnectionPoint(device, configuration);
        }

        #endregion
    }
}
