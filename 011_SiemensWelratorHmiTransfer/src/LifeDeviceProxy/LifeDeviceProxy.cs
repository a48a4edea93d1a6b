using System;
using System.Collections.Generic;
using System.IO;
using Siemens.Automation.DomainServices;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Transfer.Interfaces;
using Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces;
using Siemens.Welrator.HwConfiguration.Hmi.Model;

namespace Siemens.Welrator.Hmi.Transfer.LifeDeviceProxy
{
	/// <summary>
	/// Base of the proxies that ask a panel over one connection who it is: holds the connection's parameters.
	/// </summary>
	public abstract class LifeDeviceProxy : ILifeDeviceProxy
	{
		protected LifeDeviceProxy(ConnectionParameterContainer connectionParameter)
		{
			ConnectionParameter = connectionParameter;
		}

		protected ConnectionParameterContainer ConnectionParameter { get; private set; }

		public abstract bool IsValidTransferSetting(out LifeDeviceInfo info);

		/// <summary>Reads the panel information; a password is not needed by the classic transfer.</summary>
		public virtual bool GetDeviceInfo(SecurePassword password, out LifeDeviceInfo info)
		{
			return IsValidTransferSetting(out info);
		}
	}

	/// <summary>
	/// The parameters of one connection: the "Key::Value" entries of the address's extra data, the transfer mode and
	/// interface parameters of the address, and the paths (and device type) that follow from the device mapping file.
	/// </summary>
	public class ConnectionParameterContainer
	{
		private readonly Dictionary<string, string> m_parameters = new Dictionary<string, string>(StringComparer.Ordinal);

		public ConnectionParameterContainer(INode node, string deviceMappingPath)
		{
			IServiceProvider serviceProvider = node != null ? node.Address as IServiceProvider : null;
			IOamAddressExtension extension = serviceProvider != null ? serviceProvider.GetService(typeof(IOamAddressExtension)) as IOamAddressExtension : null;
			if (extension != null && extension.ExtraAddressData != null)
			{
				foreach (string entry in extension.ExtraAddressData)
				{
					int separator = entry.IndexOf("::", StringComparison.Ordinal);
					if (separator > 0)
					{
						m_parameters[entry.Substring(0, separator)] = entry.Substring(separator + 2);
					}
				}
			}
			if (node != null && node.Address != null)
			{
				SetTransferMode(node);
			}
			if (!string.IsNullOrEmpty(deviceMappingPath))
			{
				m_parameters["DeviceMappingPath"] = deviceMappingPath;
				m_parameters["DeviceMappingFolderPath"] = Path.GetDirectoryName(deviceMappingPath);
				DeviceMapping deviceMapping = new DeviceMapping(deviceMappingPath);
				m_parameters["TransferDllPath"] = deviceMapping.TransferDllPath;
				if (!m_parameters.ContainsKey("DeviceType") && !string.IsNullOrEmpty(deviceMapping.ProSaveDeviceName))
				{
					m_parameters["DeviceType"] = deviceMapping.ProSaveDeviceName;
				}
			}
		}

		/// <summary>The transfer mode and its interface parameters, as the address the connection goes to names them.</summary>
		private void SetTransferMode(INode node)
		{
			IOamAddress address = node.Address;
			IOamLocalBoard board = node.Configuration != null ? node.Configuration.Board : null;
			switch (address.FamilyName)
			{
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetAddress":
					m_parameters["TransferMode"] = "ETHERNET";
					m_parameters["PcNameOrIp"] = ((IHmiEthernetAddress)address).AddressData.ComputerNameOrIpAddress;
					break;
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiComAddress":
					m_parameters["TransferMode"] = "SERIAL";
					SetSerial(board, ((IHmiComAddress)address).AddressData);
					break;
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiComAddress":
					m_parameters["TransferMode"] = "SERIAL_VIASERIAL-PPICABLE_";
					SetSerial(board, ((IHmiPpiComAddress)address).AddressData);
					break;
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiPpiUsbAddress":
					m_parameters["TransferMode"] = "SERIAL_VIAUSB-PPICABLE_";
					break;
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiUsbAddress":
					m_parameters["TransferMode"] = "USB";
					break;
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiHttpAddress":
					m_parameters["TransferMode"] = "HTTP";
					break;
				case "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiFileAddress":
					m_parameters["TransferMode"] = "FILE";
					m_parameters["FilePath"] = ((IHmiFileAddress)address).AddressData;
					break;
				case "S7Sps7":
					ISPS7Address s7Address = (ISPS7Address)address;
					OamProtocolType protocol = s7Address.RemoteStationAddress.ProtocolType;
					m_parameters["TransferMode"] = protocol == OamProtocolType.TCPIP ? "S7ETHERNET" : protocol == OamProtocolType.USB ? "S7USB" : "MPI";
					m_parameters["MpiAddress"] = DownloadUtils.GetS7AddressString(s7Address.RemoteStationAddress);
					m_parameters["LogDevice"] = DownloadUtils.GetLogDeviceFromOAMConfiguration(node.Configuration);
					break;
			}
		}

		private void SetSerial(IOamLocalBoard board, SerialBaudRateEnum baudRate)
		{
			m_parameters["SerialPort"] = board != null ? board.Name + board.Number : null;
			m_parameters["SerialBaudRate"] = DownloadUtils.MapBaudRate(baudRate);
		}

		public bool HasParameter(string name)
		{
			return m_parameters.ContainsKey(name);
		}

		public string GetParameter(string name)
		{
			string value;
			return m_parameters.TryGetValue(name, out value) ? value : null;
		}
	}

	/// <summary>What a panel tells about itself.</summary>
	public class LifeDeviceInfo
	{
		public LifeDeviceInfo(string deviceType, string transferProtocol)
		{
			DeviceType = deviceType;
			TransferProtocol = transferProtocol;
		}

		public string DeviceType { get; set; }

		public string TransferProtocol { get; set; }

		public string DeviceVersion { get; set; }

		public ErrorCodeLocal ErrorCode { get; set; }
	}

	/// <summary>
	/// Classic CE panels: the panel at the connection is asked who it is through the transfer DLL of its device mapping, as the
	/// basic panels' proxy asks it; the setting is valid when the panel answers.
	/// </summary>
	public class LifeDeviceProxyCeClassic : LifeDeviceProxy
	{
		internal LifeDeviceProxyCeClassic(ConnectionParameterContainer connectionParameter)
			: base(connectionParameter)
		{
		}

		public override bool IsValidTransferSetting(out LifeDeviceInfo info)
		{
			return new LifeDeviceProxySmaRT(ConnectionParameter).IsValidTransferSetting(out info);
		}
	}

	/// <summary>Comfort CE panels: as the classic ones, over the Comfort transfer modes.</summary>
	public class LifeDeviceProxyCeComfort : LifeDeviceProxyCeClassic
	{
		internal LifeDeviceProxyCeComfort(ConnectionParameterContainer connectionParameter)
			: base(connectionParameter)
		{
		}
	}
}
