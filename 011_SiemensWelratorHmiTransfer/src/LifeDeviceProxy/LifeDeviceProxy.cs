using System;
using System.Collections.Generic;
using System.IO;
using Siemens.Automation.DomainServices;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Transfer.Interfaces;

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
	/// The parameters of one connection: the "Key::Value" entries of the address's extra data, and the paths
	/// that follow from the device mapping file.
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
			if (!string.IsNullOrEmpty(deviceMappingPath))
			{
				m_parameters["DeviceMappingPath"] = deviceMappingPath;
				m_parameters["DeviceMappingFolderPath"] = Path.GetDirectoryName(deviceMappingPath);
			}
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

	/// <summary>Classic CE panels: the transfer setting is valid when the connection names a transfer mode the panel supports.</summary>
	public class LifeDeviceProxyCeClassic : LifeDeviceProxy
	{
		internal LifeDeviceProxyCeClassic(ConnectionParameterContainer connectionParameter)
			: base(connectionParameter)
		{
		}

		public override bool IsValidTransferSetting(out LifeDeviceInfo info)
		{
			info = null;
			if (!ConnectionParameter.HasParameter("TransferMode"))
			{
				return false;
			}
			info = new LifeDeviceInfo(ConnectionParameter.GetParameter("DeviceType"), ConnectionParameter.GetParameter("TransferMode"));
			return true;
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
