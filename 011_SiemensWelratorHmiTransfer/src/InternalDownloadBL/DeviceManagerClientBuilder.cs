/*
 * Builds the installer objects that transfer firmware, runtime and add-ons to a target device,
 * deriving connection details from the node's address family. The firmware installer gets the
 * target's device mapping plus a log device, link name and link parameter taken from the node. The
 * runtime and add-on installers each get their own device-manager client, built on a session over
 * an "WINCCRT-DM-ES" download connection to the node. Only the HMI Ethernet and "S7Sps7" address
 * families are handled; any other family makes the link lookups throw NotImplementedException.
 */
using System;
using Siemens.Automation.Basics.FileService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Transfer.CustomOamIntegration;
using Siemens.Welrator.Hmi.Transfer.CustomOamIntegration.ConnectionExtension;
using Siemens.Welrator.Hmi.Transfer.DeviceManager;
using Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.Hmi.Transfer.Wrapper;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// This class builds the device manager client types.
    /// </summary>
    public class DeviceManagerClientBuilder
    {
        internal virtual IESFirmwareInstaller CreateFirmwareInstaller(ICoreObject target, INode node)
        {
            // The arguments are evaluated left to right, so an unsupported address family throws
            // from GetLinkName before any installer is constructed.
            return new ESFirmwareInstallerPS(GetDeviceMapping(target), GetLogDevice(node), GetLinkName(node), GetLinkParameter(node));

        }

        internal virtual IESRuntimeInstaller CreateRuntimeInstaller(ICoreObject target, INode node)
        {
            // Each call builds a new session and client; CreateAddonManipulator follows the same
            // pattern, so the two installers never share a connection object.
            var     highestConnectionLevel = new OmsClientSession(new OmsDownloadConnectionHelper(node, "WINCCRT-DM-ES"));
            var     imageRuntimeDataProvider = new ImageRuntimeDataProvider(new DeviceMapping(DownloadUtils.GetCurrentDevice(target)));
            // The runtime installer receives only the file path of the provider's
            // LatestRuntimeData entry, resolved from the target's current device.
            return new ESRuntimeInstaller(new OMSDeviceManagerClient(highestConnectionLevel), imageRuntimeDataProvider.LatestRuntimeData.FilePath);
        }

        internal virtual IESAddonManager CreateAddonManipulator(ICoreObject target, INode node)
        {
            // One mapping serves the add-on manager twice: it supplies the runtime and image
            // folder names, and AbsoluteOMSModelFilePath is passed as the model path.
            var deviceMapping = GetDeviceMapping(target);
            var hmiEthernetDeviceManagerClient = new OMSDeviceManagerClient(new OmsClientSession(new OmsDownloadConnectionHelper(node, "WINCCRT-DM-ES")));

            return new ESAddonManager(hmiEthernetDeviceManagerClient, deviceMapping, deviceMapping.AbsoluteOMSModelFilePath);
        }

        // Get Link Parameter i.e. the IP address for TCIP, the S7 address string for S7...
        private string GetLinkParameter(INode node)
        {
            // The ordinal comparison means the family name must match exactly, including case.
            if (string.Equals(node.Address.FamilyName, "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetAddress", StringComparison.Ordinal))
            {
                var ethernetAddress = node.Address as IHmiEthernetAddress;
                // If the address does not implement IHmiEthernetAddress, control falls through to
                // the S7 check and then to the exception.
                if (ethernetAddress != null)
                    return ethernetAddress.AddressData.ComputerNameOrIpAddress;
            }
            if (string.Equals(node.Address.FamilyName, "S7Sps7", StringComparison.Ordinal))
            {
                // The log device is passed along so the S7 address string is built from both the
                // remote station address and that device.
                return GetS7LinkParameter(node.Address as ISPS7Address, GetLogDevice(node));
            }
            throw new NotImplementedException();
        }

        private string GetS7LinkParameter(ISPS7Address sps7Address, string logDevice)
        {
            return DownloadUtils.GetS7AddressString(sps7Address.RemoteStationAddress, logDevice);
        }


        // Get global section address i.e. "ETHERNET" for TCIP, "MPI", "S7ETHERNET" or "S7USB" for S7...
        private string GetLinkName(INode node)
        {
            if (string.Equals(node.Address.FamilyName, "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetAddress", StringComparison.Ordinal))
                return "ETHERNET";
            if (string.Equals(node.Address.FamilyName, "S7Sps7", StringComparison.Ordinal))
                return GetS7LinkName(node.Address as ISPS7Address);
            throw new NotImplementedException();
        }

        /// <summary>
        /// Example: a Profibus station yields "MPI", the same as MPI, and ISO over TCP yields
        /// "S7ETHERNET". A null address or any other protocol type returns an empty string instead
        /// of throwing.
        /// </summary>
        private string GetS7LinkName(ISPS7Address address)
        {
            if (address != null)
            {
                switch (address.RemoteStationAddress.ProtocolType)
                {
                    case OamProtocolType.Mpi:
                    case OamProtocolType.Profibus: return "MPI";
                    case OamProtocolType.IsoOverTcpRfc1006: return "S7ETHERNET";
                    case OamProtocolType.Usb: return "S7USB";
                }
            }
            return string.Empty;
        }
      
        private string GetLogDevice(INode node)
        {
            // For an S7 firmware installer this runs twice: once for the log device argument and
            // once inside GetLinkParameter.
            return DownloadUtils.GetLogDeviceFromOAMConfiguration(node.Configuration);
        }

        private DeviceMapping GetDeviceMapping(ICoreObject target)
        {
            // Nothing is cached, so every call builds a fresh DeviceMapping from the target's
            // current device.
            return new DeviceMapping(DownloadUtils.GetCurrentDevice(target));
        }
    }
}
