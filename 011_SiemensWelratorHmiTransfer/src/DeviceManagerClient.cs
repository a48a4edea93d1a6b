/*
 * Queries an HMI device over an OMS client session for its type, firmware version and maintenance
 * data, and reads compatible device types and a version from a firmware image file. Each public
 * Try method forwards to a delegate field, which by default points at a private static worker. The
 * online workers share one path: build local and remote addresses from the address string, start
 * an OMS Root, load the HMI device model file found by the static constructor, log in, then
 * explore the device manager object and hand it to DeviceManagerClientUtility.HandleDeviceChild.
 * The session and root created on that path are torn down in a finally block whether the lookup
 * succeeded or not.
 */
using System;
using System.Globalization;
using System.Text;
using Siemens.Automation.Basics.FileService;
using Siemens.Automation.OMSPlus.Managed;
using Rid = Siemens.Automation.OMSPlus.Managed.Rid;
using Object = Siemens.Automation.OMSPlus.Managed.Object;
using Version = Siemens.Welrator.Hmi.Transfer.OMSFileReader.Version;
using Siemens.Automation.BrowseOmsLib.Managed;
using Siemens.Automation.BrowseOmsLib;
using Siemens.Welrator.Hmi.Transfer.OMSFileReader;

namespace Siemens.Welrator.Hmi.Transfer
{
    public class DeviceManagerClient
    {
        /// <summary>
        /// Absolute path of the HMI device model file; stays null when the static constructor does
        /// not find the file.
        /// </summary>
        private static readonly string s_HmiDeviceModelPath;
        /// <summary>
        /// Appended to the address only on the maintenance path, not for comfort device info.
        /// </summary>
        private static readonly string s_deviceManagerAddressPort = ":5001";

        /// <summary>
        /// These values are cast directly to AddressType in TryGetAddressValues.
        /// </summary>
        private enum AddressFamily
        {
            AF_L4 = 0x80,
            AF_INET = 2,
            AF_INET6 = 23			// IPv6
        }

        /// <summary>
        /// Object IDs used with the OMS API: DeviceManager is explored on the session, and
        /// ObjectModel is fetched from the root before the device model is loaded.
        /// </summary>
        private enum DmObjectRids : uint
        {
            DeviceManager = 0x1,
            ObjectModel = 0x2710
        }

        /// <summary>
        /// Default targets of the public Try methods. The comfort-device and firmware-file
        /// delegates can be replaced through the internal setters below; the maintenance delegate
        /// has no setter.
        /// </summary>
        private GetComfortDeviceInfoCaller m_getComfortDeviceInfoProperty = GetComfortDeviceInfo;
        private GetMaintenanceDeviceInfoCaller m_getDeviceInfoProperty = GetMaintenanceDeviceInfo;
        private GetComfortFileInfoCaller m_getComfortFileInfoProperty = GetComfortFileInfo;

        /// <summary>
        /// Resolves the device model path once, when the type is initialized. If the file does not
        /// exist, the field stays null, and later model loads and image reads receive null.
        /// </summary>
        static DeviceManagerClient()
        {
            FilePath devModelPath = FilePath.CreateFilePath(FileServiceStrategy.Standard,
                                                            "data\\hmi\\transfer\\HMIDeviceModel.opb");

            if (FileServiceFacade.FileService.ExistsFile(devModelPath))
                s_HmiDeviceModelPath = FileServiceFacade.FileService.GetAbsolutePath(devModelPath);
        }

        internal GetComfortDeviceInfoCaller GetComfortDeviceInfoCaller { set { m_getComfortDeviceInfoProperty = value;} }
        internal GetComfortFileInfoCaller GetComfortFileInfoCaller { set { m_getComfortFileInfoProperty = value; } }

        public bool TryGetComfortDeviceInfo(string strAddress, out string strDeviceType, out string strFirmwareVersion, out string strRTCV)
        {
            return m_getComfortDeviceInfoProperty(strAddress, out strDeviceType, out strFirmwareVersion, out strRTCV);
        }

        public bool TryGetMaintenanceDeviceInfo(string strAddress, out IMaintenanceData deviceInfo)
        {
            return m_getDeviceInfoProperty(strAddress, out deviceInfo);
        }

        public bool TryGetDeviceInfoFromFirmwareFile(string pathToFirmwareFile, out string compatibleDeviceTypes, out string version)
        {
            return m_getComfortFileInfoProperty(pathToFirmwareFile, out compatibleDeviceTypes, out version);
        }

        /// <summary>
        /// deviceInfo is never null on return: on failure it is the freshly constructed, unfilled
        /// MaintenanceData.
        /// </summary>
        private static bool GetMaintenanceDeviceInfo(string strAddress, out IMaintenanceData deviceInfo)
        {
            // must not be null. Will be filled by by method DeviceManagerClientUtility.HandleDeviceChild() if call succeeds
            deviceInfo = new MaintenanceData();

            StringBuilder strOmsPath = new StringBuilder(strAddress);
            // Example: "[fe80::1]" becomes "[fe80::1]:5001", which TryGetAddressValues still
            // classifies as IPv6 because of the bracket.
            SetAddressInformationEthernet(strOmsPath);

            Root srvroot = null;
            ClientSession omsClientSession = null;
            Object objDeviceManager = null;

            try
            {
                if (GetDeviceManagerObjectFromOms(strOmsPath.ToString(), out srvroot, ref omsClientSession, ref objDeviceManager))
                {
                    DeviceManagerClientUtility.HandleDeviceChild(ref deviceInfo, objDeviceManager);
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                // The root and session may be only partly created when login or explore fails, so
                // teardown runs here and not only on success. The session is destroyed in its
                // container before both objects are disposed.
                if (srvroot != null && omsClientSession != null)
                {
                    srvroot.ClientSessionContainer.DestroySession(ref omsClientSession);
                }

                DisposeObject(omsClientSession);
                DisposeObject(srvroot);
            }

            return true;
        }

        private static void SetAddressInformationEthernet(StringBuilder address)
        {
            address.Append(s_deviceManagerAddressPort);
        }

        private static bool GetComfortDeviceInfo(string strAddress, out string strDeviceType, out string strFirmwareVersion, out string strRTCV)
        {
            // Outputs are set to empty first, so a failed lookup returns false with empty strings.
            strDeviceType = string.Empty;
            strFirmwareVersion = string.Empty;
            strRTCV = string.Empty;
            Root srvroot = null;
            ClientSession omsClientSession = null;
            Object objDeviceManager = null;

            try
            {
                if (GetDeviceManagerObjectFromOms(strAddress, out srvroot, ref omsClientSession, ref objDeviceManager))
                {
                    DeviceManagerClientUtility.HandleDeviceChild(ref strDeviceType, ref strFirmwareVersion, ref strRTCV, objDeviceManager);

                }
                else
                {
                    return false;
                }
            }
            finally
            {
                if (srvroot != null && omsClientSession != null)
                {
                    srvroot.ClientSessionContainer.DestroySession(ref omsClientSession);
                }

                DisposeObject(omsClientSession);
                DisposeObject(srvroot);
            }

            return true;
        }

        private static bool GetDeviceManagerObjectFromOms(string strAddress, out Root omsRoot, ref ClientSession omsClientSession, ref Object omsObjectDeviceManager)
        {
            // On failure omsRoot may already hold a started Root; the caller's finally block
            // disposes it.
            if (!LoginToOmsClientSession(strAddress, out omsRoot, ref omsClientSession))
            {
                return false;
            }

            int aState = -1;
            // Explores the device manager object by its fixed ID; the state value is not read
            // afterwards.
            Error aError = omsClientSession.Explore(new Rid((uint)DmObjectRids.DeviceManager), true, false, ref omsObjectDeviceManager, ref aState);

            if (aError.Failed)
            {
                return false;
            }

            return true;
        }

        private static bool LoginToOmsClientSession(string strAddress, out Root omsRoot, ref ClientSession omsClientSession)
        {
            string localAddress = string.Empty;
            string remoteAddress = strAddress;

            // get addresstype and fill addresses for normal or level4 connections
            AddressType addressType = TryGetAddressValues(strAddress, ref localAddress, ref remoteAddress);

            ScsFacade.OmsClientSessionLoginHelper omsClientSessionLoginHelper =
                new ScsFacade.OmsClientSessionLoginHelper(localAddress, remoteAddress, addressType);

            // start OMS
            omsRoot = new Root();

            // Each step runs only after the previous one succeeded: start the client, extend the
            // object model with the HMI types, then log in with null credentials.
            if (omsRoot.StartClient().Failed)
            {
                return false;
            }
            if (!LoadAndExtendObjectModelForHmiSpecificTypes(omsRoot))
            {
                return false;
            }

            if (!omsClientSessionLoginHelper.Login(null, null, ref omsClientSession, ref omsRoot))
            {
                return false;
            }

            // A true Login result still counts as failure if no session was returned.
            return omsClientSession != null;
        }

        private static bool LoadAndExtendObjectModelForHmiSpecificTypes(Root omsRoot)
        {
            Object omsObjectModel = new Object();

            Error omsError = omsRoot.GetObjectFromID((uint)DmObjectRids.ObjectModel, ref omsObjectModel);
			if (omsError.Failed)
			{
				return false;
			}

			Object omsSpecificObjectModel = new Object();
			// The loaded model object is not used further; only whether the load succeeded is
			// checked.
			if (omsObjectModel.LoadFromFile(s_HmiDeviceModelPath, ref omsSpecificObjectModel, StorageReadFlags.None).Failed)
			{
				return false;
			}
            return true;
        }

        private static void DisposeObject(Object omsObject)
        {
            if (omsObject != null)
            {
                omsObject.Dispose();
            }
        }

        private static AddressType TryGetAddressValues(string strAddress, ref string localAddress, ref string remoteAddress)
        {
            const AddressFamily defaultAddressFamily = AddressFamily.AF_INET;
            const char ipv6Identifier = '[';
            const string normalProtocol = "scp://";

            AddressType type;
            if (strAddress.Length >= normalProtocol.Length &&
                strAddress.Substring(0, 6).ToLower(CultureInfo.InvariantCulture) == normalProtocol)
            {
                TryGetLocalAndRemoteAddress(strAddress, ref localAddress, ref remoteAddress);
                type = (AddressType)AddressFamily.AF_L4;
            }
            else
            {
                type = (AddressType)defaultAddressFamily;

                if (strAddress.IndexOf(ipv6Identifier) >= 0)
                {
                    type = (AddressType)AddressFamily.AF_INET6;
                }
            }

            return type;
        }

        private static void TryGetLocalAndRemoteAddress(string strAddress, ref string localAddress, ref string remoteAddress)
        {
            const char scsProtocolIdentifier = ':';
            string strAddressRedundant = strAddress.Substring(6);
            string strSuffix = string.Empty;

            int nPosProtocol = strAddressRedundant.IndexOf(scsProtocolIdentifier);
            if (nPosProtocol == 1 && strAddressRedundant[0] == '1')
            {
                // Scp-Protocol
                strAddressRedundant = strAddressRedundant.Substring(nPosProtocol);
            }

            int nPosTransport = strAddressRedundant.LastIndexOf(scsProtocolIdentifier);
            if (nPosTransport >= 0)
            {
                // Suffix
                strSuffix = strAddressRedundant.Substring(nPosTransport + 1);
                remoteAddress = strAddressRedundant.Substring(0, nPosTransport);
            }

            StringBuilder localAddressBuilder = new StringBuilder();
            localAddressBuilder.Append("1:::");
            localAddressBuilder.Append("50.0::");
            localAddressBuilder.Append(strSuffix);

            localAddress = localAddressBuilder.ToString();
        }

        private static bool GetComfortFileInfo(string pathToFirmwareFile, out string compatibleDeviceTypes, out string version)
        {
			// The reader is built on the same device model file as the online path.
			IImageReader reader = new ImageReader(s_HmiDeviceModelPath);

			// On a failed read both outputs are empty and false is returned.
			if (!reader.Read(pathToFirmwareFile))
            {
                compatibleDeviceTypes = string.Empty;
				version = string.Empty;
                return false;
            }

            compatibleDeviceTypes = reader.CompatibleDevices;
            version = reader.VersionNumber;
            return true;
        }
    }
}
