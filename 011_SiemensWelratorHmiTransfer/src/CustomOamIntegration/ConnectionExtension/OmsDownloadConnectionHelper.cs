/*
 * Builds the local and remote address strings and the address type that an OMS client session uses
 * to connect to a target device. The constructor chooses a filler method by the node address
 * family: Ethernet HMI addresses become a host:port string, while S7Sps7 and OMSp addresses become
 * colon-separated routing strings. Those strings are built from subnet, gateway, station and
 * connector parts. All results go into private fields. The static GetScsClientSession builds a
 * helper and wraps it in an OmsClientSession, which reads the fields only through the
 * IOmsConnectionHelper interface.
 */
using System;
using System.Linq;
using System.Text;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.Transfer.CustomOamIntegration.ConnectionExtension
{
    /// <summary>
    ///Dowloadconnection helper for the OMSp connection to the target device.(USB,TCP/IP,S7) 
    /// </summary>
    class OmsDownloadConnectionHelper : IOmsConnectionHelper
    {
        #region private attributes
        /// <summary>
        /// Stays empty for Ethernet targets; for routed targets it holds the connector and logical
        /// device in the "1:::{connector}::{logDevice}" layout.
        /// </summary>
        private string m_localOMSAddressString;
        /// <summary>
        /// Either "host:port" for Ethernet or four colon-terminated fields for routed targets;
        /// empty parts leave adjacent colons.
        /// </summary>
        private string m_remoteOMSAddressString;
        private AddressType m_addressType;
        /// <summary>
        /// Set only on the S7Sps7 and OMSp paths, before any USB station lookup in
        /// GetRemoteStationAddressInfo reads it.
        /// </summary>
        private string m_logDevice;
        private bool m_isRoutedConnection;
        #endregion

        #region OmsDownloadConnectionHelperCtor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="context">offline node of the device in the OAM config</param>
        ///<param name="connectorID">connectorID used for the communiction</param>
        public OmsDownloadConnectionHelper(INode context, string connectorID)
        {
            // Set up front because only the S7Sps7 and OMSp fillers overwrite it; Ethernet and
            // unknown families keep false.
            m_isRoutedConnection = false;            
            // The match is an exact, case-sensitive string comparison on the address family name.
            switch (context.Address.FamilyName)
            {
                case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetAddress":                
                    {
                        SetParameterFromHmiEthernetAddress(context, connectorID);
                        break;
                    }
                case "S7Sps7":
                    {
                        SetParameterFromS7Sps7(context, connectorID);
                        break;
                    }
                case "OMSp":
                    {
                        SetParameterFromOMSp(context, connectorID);
                        break;
                    }
                    //Unsupported case handled at the caller level
                default:
                    {
                        // On this path the address strings stay null and the address type keeps
                        // its default value.
                        return;
                    }
            } 
        }

        /// <summary>
        /// set the remote oms parameter for HmiEthernetAddress
        /// </summary>
        /// <param name="context">offline node of the device in the OAM config</param>
        ///<param name="connectorID">connectorID used for the communiction</param>
        private void SetParameterFromHmiEthernetAddress(INode context, string connectorID)
        {           
            // The connector ID normally is the port itself; the named runtime environments map to
            // fixed ports instead.
            string remotePort;
            //because oms protocols (connecotorId) do not work in es2rt we need to check for the
            //special environment and set remote port directly
            switch (connectorID)
            {
                //WINccRT
                case "WINCCRT-DM-ES":
                // Example: connector "WINCCRT-DM-ES" or "50.0" gives port "5001".
                case "50.0":
                    remotePort = "5001";
                    break;

                //WINccRT SCS
                case "WINCCRT-SCS-ES":
                    // The port comes from a "Port::" entry in the address extension data; if there
                    // is none, "5002" is used.
                    remotePort = this.GetRuntimePort(context);
                    if (string.IsNullOrEmpty(remotePort))
                    {
                        remotePort = "5002";
                    }
                    break;

                //default
                default:
                    // Any other connector ID is copied unchanged as the port text, so "X" gives
                    // "host:X".
                    remotePort = connectorID;
                    break;
            }


            var hmiEthernerAddress = context.Address as IHmiEthernetAddress;
            m_remoteOMSAddressString = string.Format("{0}:{1}", hmiEthernerAddress.AddressData.ComputerNameOrIpAddress, remotePort);


            m_localOMSAddressString = String.Empty;
            m_addressType = AddressType.Ethernet;
        }

        
        #endregion OmsDownloadConnectionHelperCtor

        #region OmsDownloadConnectionApi
              
        /// <summary>
        /// Gives the ScsComChannel to communicate with the device
        /// </summary>
        /// <param name="node">node form the OAM Configuration </param>
        /// <param name="selector">selector of the target device</param>
        /// <returns>ScsComChannel to communicate with the device</returns>
        internal static IOmsClientSession GetScsClientSession(INode node, string selector)
        {
            // The helper is typed as the interface because the properties below are explicit
            // implementations and can't be reached through the class type.
            IOmsConnectionHelper helper = new OmsDownloadConnectionHelper(node, selector);
            return new OmsClientSession (helper);
        }
        #endregion

        #region IOmsConnectionHelper Members

        string IOmsConnectionHelper.LocalOmsAddressString
        {
            get { return m_localOMSAddressString; }
        }

        string IOmsConnectionHelper.RemoteOmsAddressString
        {
            get { return m_remoteOMSAddressString; }
        }

        AddressType IOmsConnectionHelper.AddressType
        {
            get { return m_addressType; }
        }

        bool IOmsConnectionHelper.IsRoutedConnection
        {
            get { return m_isRoutedConnection; }
        }

        #endregion

        #region OMSAddress helper
        
        /// <summary>
        /// set the remote oms parameter for S7Sps7
        /// </summary>
        /// <param name="context">offline node of the device in the OAM config</param>
        ///<param name="selektor">connectorID used for the communiction</param>
        private void SetParameterFromS7Sps7(INode context, string selektor)
        {
            ISPS7Address sps7Address = context.Address as ISPS7Address;
            // This must run before GetRemoteStationAddressInfo, whose USB branch passes
            // m_logDevice to the USB address lookup.
            m_logDevice = DownloadUtils.GetLogDeviceFromOAMConfiguration(context.Configuration);
            m_isRoutedConnection = sps7Address.S7Routing;
            // Example: selector "S" and log device "L" give "1:::S::L".
            m_localOMSAddressString = String.Format("1:::{0}::{1}", selektor, m_logDevice);
            m_addressType = AddressType.Routing;

            // Throws InvalidOperationException if the remote station uses a protocol outside
            // ISOTCP, MPI, PROFIBUS and USB.
            string stationAddressInfo = this.GetRemoteStationAddressInfo(sps7Address.RemoteStationAddress);

            // Both start empty because GetRoutingInfo fills them only when a next gateway exists,
            // so an unrouted address yields "::station:S:".
            string subNetAddress = string.Empty;
            string nextGatewayAddress = string.Empty;

            this.GetRoutingInfo(sps7Address, ref subNetAddress, ref nextGatewayAddress);

            // Field order is subnet, gateway, station, connector, each followed by a colon.
            m_remoteOMSAddressString = String.Format("{0}:{1}:{2}:{3}:", subNetAddress, nextGatewayAddress, stationAddressInfo, selektor);
        }

        /// <summary>
        /// set the remote oms parameter for OMSAddress
        /// </summary>
        /// <param name="context">offline node of the device in the OAM config</param>
        ///<param name="connectorID">connectorID used for the communiction</param>
        private void SetParameterFromOMSp(INode context, string connectorID)
        {            
            IOMSAddress omsAddress = context.Address as IOMSAddress;
            m_logDevice = DownloadUtils.GetLogDeviceFromOAMConfiguration(context.Configuration);
            m_isRoutedConnection = omsAddress.S7Routing;
            m_localOMSAddressString = String.Format("1:::{0}::{1}", connectorID, m_logDevice);
            m_addressType = AddressType.Routing;

            string stationPort;
            // Only a softbus station address gives a station part; any other station type leaves
            // it empty.
            IOamSoftbusAddress sbStationAddress = omsAddress.RemoteStationAddress as IOamSoftbusAddress;

            if (sbStationAddress != null)
            {
                stationPort = sbStationAddress.SoftbusAddress.ToString();
            }
            else
            {
                stationPort = string.Empty;
            }        

            // Unlike the S7Sps7 path, the subnet is always filled here, even when there is no
            // gateway.
            string subnetAddress = this.GetDotedAddress(omsAddress.RemoteStationAddress.SubnetId);

            // A null gateway gives an empty gateway field; a gateway with a protocol outside the
            // four handled ones throws.
            string gatewayInfo = omsAddress.NextS7GatewayAddress != null ? this.GetRemoteStationAddressInfo(omsAddress.NextS7GatewayAddress) : string.Empty;
            m_remoteOMSAddressString = String.Format("{0}:{1}:{2}:{3}:", subnetAddress, gatewayInfo, stationPort, connectorID);
        }

        /// <summary>
        /// Gives the oms string from the remote station address
        /// </summary>
        /// <param name="stationAddress">addresses of the oms protocoll</param>
        /// <returns>oms string from the remote station address</returns>
        private string GetRemoteStationAddressInfo(IMediumAddress stationAddress)
        {
            // Stays empty when the address object doesn't implement the interface that matches its
            // declared protocol type.
            string stationAddressInfo = string.Empty;

            switch (stationAddress.ProtocolType)
            {
                case OamProtocolType.ISOTCP:
                    IOamInternetProtocolAddress internetProtocolStationAdress = stationAddress as IOamInternetProtocolAddress;

                    if (internetProtocolStationAdress != null)
                    {
                        stationAddressInfo = internetProtocolStationAdress.InternetProtocolAddress.ToString();
                    }
                    break;
                case OamProtocolType.MPI:
                    IOamMpiAddress mpiStationAddress = stationAddress as IOamMpiAddress;

                    if (mpiStationAddress != null)
                    {
                       stationAddressInfo =  mpiStationAddress.MpiAddress.ToString();
                    }
                    break;
                case OamProtocolType.PROFIBUS:
                    IOamProfibusAddress profibusStationAddress = stationAddress as IOamProfibusAddress;

                    if (profibusStationAddress != null)
                    {
                        stationAddressInfo = profibusStationAddress.ProfibusAddress.ToString();
                    }  
                    break;
                case OamProtocolType.USB:
                    IOamS7USBAddress mS7USBStationAddress = stationAddress as IOamS7USBAddress;

                    if (mS7USBStationAddress != null)
                    {
                        // The USB device address is looked up with the logical device, so
                        // m_logDevice must already be set.
                        stationAddressInfo = S7otbxdxWrapper.GetS7UsbDeviceAddress(mS7USBStationAddress, m_logDevice).ToString ();
                    }
                    break;
                default:  
                    // Raised for any protocol type not listed above.
                    throw new InvalidOperationException ("A unsupported protocol type was choosen");
            }

            return stationAddressInfo;
        }

        /// <summary>
        /// Gives the rounting info from the sps7 address
        /// </summary>
        /// <param name="sps7Address">sps7 address to create routing infos </param>       
        private void GetRoutingInfo(ISPS7Address sps7Address, ref string subnetId, ref string nextGateway)
        {            
            // Without a next gateway, both ref parameters keep the values the caller passed in.
            if (sps7Address.NextS7GatewayAddress != null)
            {
                subnetId = this.GetDotedAddress(sps7Address.RemoteStationAddress.SubnetId);

                switch (sps7Address.NextS7GatewayAddress.ProtocolType)
                {
                    case OamProtocolType.ISOTCP:
                        IOamInternetProtocolAddress ipAddress = sps7Address.NextS7GatewayAddress as IOamInternetProtocolAddress;

                        if (ipAddress != null)
                        {
                            nextGateway = GetDotedAddress(ipAddress.InternetProtocolAddress.GetAddressBytes());
                        }
                        break;

                    case OamProtocolType.MPI:
                        IOamMpiAddress mpiStationAddress = sps7Address.NextS7GatewayAddress as IOamMpiAddress;

                        if (mpiStationAddress != null)
                        {
                            nextGateway = mpiStationAddress.MpiAddress.ToString();
                        }
                        break;

                    case OamProtocolType.PROFIBUS:
                        IOamProfibusAddress profibusStationAddress = sps7Address.NextS7GatewayAddress as IOamProfibusAddress;

                        if (profibusStationAddress != null)
                        {
                            nextGateway = profibusStationAddress.ProfibusAddress.ToString();
                        }
                        break;

                    // Unlike the station lookup, the USB gateway uses the device address directly,
                    // without the logical device.
                    case OamProtocolType.USB:
                        IOamS7USBAddress mS7USBStationAddress = sps7Address.NextS7GatewayAddress as IOamS7USBAddress;

                        if (mS7USBStationAddress != null)
                        {
                            nextGateway = mS7USBStationAddress.DeviceAddress.ToString();
                        }                       
                        // Protocol types not listed here leave nextGateway as it was instead of
                        // throwing.
                        break;
                }        
            }
        }

        /// <summary>
        /// Gives a address string from a byte array.
        /// </summary>
        /// <param name="p">address which should be written as a string</param>
        /// <returns> address string</returns>
        private string GetDotedAddress(byte[] p)
        {
            StringBuilder sb = new StringBuilder();

            // An empty array yields an empty string; the first byte is written without a leading
            // dot.
            if (p.Length > 0)
            {
                sb.Append(p[0]);
            }
            for (int i = 1; i < p.Length; i++)
            {
                sb.Append('.').Append(p[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns an empty string when there is no node, no address or no usable port entry, and
        /// the caller then uses its fallback port.
        /// </summary>
        private string GetRuntimePort(INode context)
        {
            if (context != null)
            {
                // This is a direct cast, so an address that doesn't implement IServiceProvider
                // throws InvalidCastException.
                var address = (IServiceProvider)context.Address;

                if (address != null)
                {
                    var oamTypeConverter = (IOamAddressExtension)address.GetService(typeof(IOamAddressExtension));

                    // Only the first entry that starts with "Port::" is used.
                    string portAddress = oamTypeConverter.ExtraAddressData.Find(s => s.StartsWith("Port::"));

                    // Also rejects an entry that is only whitespace, so it can't replace the
                    // fallback port with a blank value.
                    if (!String.IsNullOrEmpty(portAddress?.Trim()))
                    {
                        // Example: "Port::5003" gives "5003".
                        return portAddress.Replace("Port::", string.Empty);
                    }
                }
            }

            return string.Empty;
        }

        #endregion OMSAddress helper 
    }
}
