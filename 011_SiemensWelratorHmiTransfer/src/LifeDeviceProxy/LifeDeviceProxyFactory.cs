using System;
using System.Collections.Generic;
using Siemens.Automation.Basics.FileService;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Transfer.Interfaces;
using Siemens.Welrator.Hmi.Transfer.OamCustom;

namespace Siemens.Welrator.Hmi.Transfer.LifeDeviceProxy
{
	/// <summary>
	/// Single shared factory that turns an online node into the proxy for one panel runtime. It
	/// keeps the last runtime type and mapping path between calls, so each result depends on
	/// earlier calls.
	/// </summary>
	public sealed class LifeDeviceProxyFactory : ILifeDeviceProxyFactory
	{
		/// <summary>
		/// If it can't be decided what LifeDeviceProxy should be used take the last successful type. So the
		/// LifeDeviceProxy history has to be saved.
		/// </summary>
		string m_lastRuntimeType = "RuntimeType::CeComfort";

		/// <summary>
		/// The device mapping file path for the selected device.
		/// When a device is not listed in the loaded *.txt devices then the device mapping file path should be given
		/// by the current Hmi project (if available).
		/// </summary>
		string m_lastDeviceMappingPath = string.Empty;

		/// <summary>
		/// Constructed once when the type is first used; the constructor is private, so Singleton
		/// is the only instance.
		/// </summary>
		static ILifeDeviceProxyFactory s_lifeDeviceProxyFactory = new LifeDeviceProxyFactory();

		/// <summary>
		///  The device mapping file path for the smart-line device with Smart-MPI transfer mode.
		/// </summary>
		static string m_smartMPIDeviceMappingPath = FileServiceFacade.FileService.FileExists("data\\hmi\\transfer\\12.0\\DeviceMapping_Lean06dpColor.xml") ?
			FileServiceFacade.FileService.GetAbsolutePath("data\\hmi\\transfer\\12.0\\DeviceMapping_Lean06dpColor.xml") : string.Empty;

		/// <summary>
		/// The device mapping file path for the custom device of CE classic.
		/// Device is not listed in the loaded *.txt devices but device mapping file path can be given by the current Hmi project.
		/// </summary>
		string m_certDeviceMappingPath = FileServiceFacade.FileService.FileExists("data\\hmi\\transfer\\12.0\\DeviceMapping_MP277TouchColorI10.xml") ?
										 FileServiceFacade.FileService.GetAbsolutePath("data\\hmi\\transfer\\12.0\\DeviceMapping_MP277TouchColorI10.xml") : string.Empty;

		/// <summary>
		/// The device mapping file path for the smart-line device with Ethernet transfer mode.
		/// </summary>
		string m_smartEthernetDeviceMappingPath = FileServiceFacade.FileService.FileExists("data\\hmi\\transfer\\12.0\\DeviceMapping_Lean06pnColor.xml") ?
												  FileServiceFacade.FileService.GetAbsolutePath("data\\hmi\\transfer\\12.0\\DeviceMapping_Lean06pnColor.xml") : string.Empty;

		LifeDeviceProxyFactory()
		{
		}

		public static ILifeDeviceProxyFactory Singleton
		{
			get { return s_lifeDeviceProxyFactory; }
		}

		/// <summary>
		/// Same as the two-argument overload with no custom device mapping.
		/// </summary>
		public ILifeDeviceProxy Create(INode node)
		{
			return Create(node, null);
		}

		/// <summary>
		/// Returns null when the address offers no OAM extension, has no TransferMode, or the
		/// runtime type does not support that mode. Otherwise it returns a proxy and updates the
		/// stored runtime type and mapping path.
		/// </summary>
		public ILifeDeviceProxy Create(INode node, DeviceMapping devMap)
		{
			if (node == null)
			{
				throw new ArgumentNullException("node");
			}
			IServiceProvider serviceProvider = node.Address as IServiceProvider;
			if (serviceProvider == null)
			{
				return null;
			}
			IOamAddressExtension oamAdditionalAddressExtension =
				serviceProvider.GetService(typeof(IOamAddressExtension)) as IOamAddressExtension;
			if (oamAdditionalAddressExtension == null)
			{
				return null;
			}

			// An explicit "RuntimeType::" entry always wins. Without one, the stored type from an
			// earlier call stays in force.
			string isRuntimeType = oamAdditionalAddressExtension.ExtraAddressData.Find(s => s.StartsWith("RuntimeType::"));
			if (!string.IsNullOrEmpty(isRuntimeType))
			{
				m_lastRuntimeType = isRuntimeType;
			}
			else
			{
				int productId = 0;
				ISPS7Address plcAddress = node.Address as ISPS7Address;
				if (plcAddress != null)
				{
					IOamS7USBAddress usbAddress = plcAddress.RemoteStationAddress as IOamS7USBAddress;
					if (usbAddress != null)
					{
						productId = usbAddress.ProductId;
					}
				}
				// Only USB product ids 1035 to 1038 force CE Comfort. Any other id keeps the
				// previous runtime type.
				if (productId > 1034 && productId < 1039)
				{
					m_lastRuntimeType = "RuntimeType::CeComfort";
				}
			}

			string devMatMapPath = oamAdditionalAddressExtension.ExtraAddressData.Find(s => s.StartsWith("DeviceMappingPath::"));
			if (!string.IsNullOrEmpty(devMatMapPath))
			{
				// Only the prefix is stripped, so "DeviceMappingPath::C:\x.xml" becomes
				// "C:\x.xml".
				m_lastDeviceMappingPath = devMatMapPath.Replace("DeviceMappingPath::", string.Empty);
			}

			// check for custorm device:
			if (node.Source.HasFlag(OamSourceType.Custom) && devMap != null)
			{
				// set properties according to custom device mapping
				m_lastDeviceMappingPath = devMap.AbsoluteDeviceMappingFilePath;
				// An unknown protocol string leaves the runtime type as it was.
				switch (devMap.WinCCTransferProtocol)
				{
					case "CE":
						m_lastRuntimeType = "RuntimeType::CeClassic";
						break;
					case "ComfortCE":
						m_lastRuntimeType = "RuntimeType::CeComfort";
						break;
					case "SmaRT":
						m_lastRuntimeType = "RuntimeType::SmaRT";
						break;
				}
			}

			// dieser block darf nicht in den vorherigen else if block rein, obwohl es logisch erscheint.
			if (devMap != null)
			{
				// This also runs for non-custom nodes, so a given mapping always replaces a path
				// read from the address data.
				m_lastDeviceMappingPath = devMap.AbsoluteDeviceMappingFilePath;
			}

			// Must come after the mapping path is settled, because the container is built from
			// m_lastDeviceMappingPath.
			ConnectionParameterContainer parameter = new ConnectionParameterContainer(node, m_lastDeviceMappingPath);

			if (parameter.HasParameter("TransferMode") == false)
			{
				return null;
			}

			switch (m_lastRuntimeType)
			{
				case "RuntimeType::CeClassic":
					if (CeClassicSupportsTransferMode(parameter.GetParameter("TransferMode")))
					{
						return new LifeDeviceProxyCeClassic(parameter);
					}
					break;

				case "RuntimeType::CeComfort":
					// An HTTP address on a Comfort panel still goes through the CE Classic proxy,
					// before the transfer mode is checked.
					if (node.Address.FamilyName == "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiHttpAddress")
					{
						return new LifeDeviceProxyCeClassic(parameter);
					}
					else if (CeComfortSupportsTransferMode(parameter.GetParameter("TransferMode")))
					{
						return new LifeDeviceProxyCeComfort(parameter);
					}
					break;

				case "RuntimeType::SmaRT":
					if (SmaRTSupportsTransferMode(parameter.GetParameter("TransferMode")))
					{
						// If the configured transfer DLL is missing, fall back to the bundled
						// smart-line mapping for the same interface. That path is empty when the
						// file was not found at startup.
						if (ExistsTransferDllOfCurrentConnectionParameter(parameter))
						{
							return new LifeDeviceProxySmaRT(parameter);
						}
						else
						{
							if (parameter.GetParameter("TransferMode") == "ETHERNET")
							{
								return new LifeDeviceProxySmaRT(new ConnectionParameterContainer(node, m_smartEthernetDeviceMappingPath));
							}
							else
							{
								return new LifeDeviceProxySmaRT(new ConnectionParameterContainer(node, m_smartMPIDeviceMappingPath));
							}
						}
					}
					break;
				case "RuntimeType::Scada":
					if (SCADASupportsTransferMode(parameter.GetParameter("TransferMode")))
					{
						return new LifeDeviceProxyScada(parameter);
					}
					break;
			}
			return null;
		}

		#region ILifeDeviceProxyFactory Members

		/// <summary>
		/// Records the runtime type of a proxy that worked, so later nodes without a runtime hint
		/// use it. Proxies of other types leave the state unchanged.
		/// </summary>
		void ILifeDeviceProxyFactory.SetCurrentRuntimeType(ILifeDeviceProxy proxy)
		{
			if (proxy is LifeDeviceProxyCeClassic)
			{
				m_lastRuntimeType = "RuntimeType::CeClassic";
			}
			else if (proxy is LifeDeviceProxyCeComfort)
			{
				m_lastRuntimeType = "RuntimeType::CeComfort";
			}
			else if (proxy is LifeDeviceProxySmaRT)
			{
				m_lastRuntimeType = "RuntimeType::SmaRT";
			}
			else if (proxy is LifeDeviceProxyScada)
			{
				m_lastRuntimeType = "RuntimeType::Scada";
			}
		}

		#endregion

		/// <summary>
		/// Checks if HMI device supports transfer mode (SCADA)
		/// </summary>
		/// <param name="transferMode"></param>
		/// <returns>true, if HMI supports tranfer mode, else false</returns>
		bool SCADASupportsTransferMode(string transferMode)
		{
			switch (transferMode)
			{
				case "FILE":
					return true;
			}
			return false;
		}

		/// <summary>
		/// Checks if HMI device supports transfer mode (SmaRT)
		/// </summary>
		/// <param name="transferMode"></param>
		/// <returns>true, if HMI supports tranfer mode, else false</returns>
		bool SmaRTSupportsTransferMode(string transferMode)
		{
			if (transferMode == "ETHERNET"
				|| transferMode == "MPI"
				|| transferMode == "SERIAL"
				|| transferMode == "SERIAL_VIASERIAL-PPICABLE_"
				|| transferMode == "SERIAL_VIAUSB-PPICABLE_")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		///	Checks if HMI device supports transfer mode (CE Comfort)
		/// </summary>
		/// <param name="transferMode"></param>
		/// <returns>true, if HMI supports transfer mode, else false</returns>
		bool CeComfortSupportsTransferMode(string transferMode)
		{
			if (transferMode == "ETHERNET"
				|| transferMode == "MPI"
				|| transferMode == "S7ETHERNET"
				|| transferMode == "S7USB")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		///	Checks if HMI device supports transfer mode (CE Classic)
		/// </summary>
		/// <param name="transferMode"></param>
		/// <returns>true, if HMI supports transfer mode, else false</returns>
		bool CeClassicSupportsTransferMode(string transferMode)
		{
			switch (transferMode)
			{
				case "ETHERNET":
				case "HTTP":
				case "MPI":
				case "S7ETHERNET":
				case "SERIAL":
				case "SERIAL_VIASERIAL-PPICABLE_":
				case "USB":
				case "FILE":
					return true;
			}
			return false;
		}

		#region Create maximum proxy stack
		/// <summary>
		/// Makes a stack of all possible proxies for a specific transfer mode
		/// </summary>
		/// <param name="node"></param>
		/// <returns>the proxy stack to try later transfer operations</returns>
		/// <remarks>
		///  For some devices work SmaRT and CeClassic transfer dlls maybe: It depends on
		///  the TransferModes and on the  RuntimeType in the OAM (<INode>.Address.ExtraAddressData[])
		/// </remarks>
		public Stack<ILifeDeviceProxy> CreateMaxProxyStack(INode node)
		{
			// Uses the stored mapping path from the last Create call, not one taken from this
			// node.
			ConnectionParameterContainer parameter = new ConnectionParameterContainer(node, m_lastDeviceMappingPath);
			string transferMode = parameter.GetParameter("TransferMode");
			Stack<ILifeDeviceProxy> proxyStack = new Stack<ILifeDeviceProxy>();

			AddSmartProxyToProxyStackIfNecessary(node, transferMode, parameter, ref proxyStack);

			AddCeCLassicProxyToProxyStackIfNecessary(node, transferMode, ref proxyStack, parameter);

			AddCeComfortProxyToProxyStackIfNecessary(transferMode, ref proxyStack, parameter);

			AddScadaProxyToProxyStackIfNecessary(transferMode, ref proxyStack, parameter);

			return proxyStack;
		}

		void AddScadaProxyToProxyStackIfNecessary(string transferMode, ref Stack<ILifeDeviceProxy> proxyStack, ConnectionParameterContainer connectionParameter)
		{
			switch (transferMode)
			{
				case "FILE":
					proxyStack.Push(new LifeDeviceProxyScada(connectionParameter));
					break;
			}
		}
		void AddCeComfortProxyToProxyStackIfNecessary(string transferMode, ref Stack<ILifeDeviceProxy> proxyStack, ConnectionParameterContainer connectionParameter)
		{
			switch (transferMode)
			{
				case "ETHERNET":
				case "MPI":
				case "S7ETHERNET":
				case "S7USB":
					proxyStack.Push(new LifeDeviceProxyCeComfort(connectionParameter));
					break;
			}
		}

		/// <summary>
		/// When the last runtime is not CE Classic, the fixed CE classic mapping is used instead.
		/// No proxy is added if that file was missing at startup.
		/// </summary>
		void AddCeCLassicProxyToProxyStackIfNecessary(INode node, string transferMode, ref Stack<ILifeDeviceProxy> proxyStack, ConnectionParameterContainer connectionParameter)
		{
			switch (transferMode)
			{
				case "ETHERNET":
				case "HTTP":
				case "MPI":
				case "S7ETHERNET":
				case "SERIAL":
				case "SERIAL_VIASERIAL-PPICABLE_":
				case "USB":
				case "FILE":
					if (m_lastRuntimeType == "RuntimeType::CeClassic")
					{
						proxyStack.Push(new LifeDeviceProxyCeClassic(connectionParameter));
					}
					else
					{
						if (!string.IsNullOrEmpty(m_certDeviceMappingPath))
						{
							proxyStack.Push(new LifeDeviceProxyCeClassic(new ConnectionParameterContainer(node, m_certDeviceMappingPath)));
						}
					}
					break;
			}
		}
		void AddSmartProxyToProxyStackIfNecessary(INode node, string transferMode, ConnectionParameterContainer connectionParameter, ref Stack<ILifeDeviceProxy> proxyStack)
		{
			switch (transferMode)
			{
				case "ETHERNET":
					AddSmartProxyToProxyStackInEthernetCaseIfNecessary(node, connectionParameter, ref proxyStack);
					break;
				case "MPI":
				case "SERIAL":
				case "SERIAL_VIASERIAL-PPICABLE_":
				case "SERIAL_VIAUSB-PPICABLE_":
					AddSmartProxyToProxyStackInUsbSerialCaseIfNecessary(node, connectionParameter, ref proxyStack);
					break;
			}
		}

		/// <summary>
		/// Outside a SmaRT context the current parameters are never used; the bundled MPI mapping
		/// always is.
		/// </summary>
		void AddSmartProxyToProxyStackInUsbSerialCaseIfNecessary(INode node, ConnectionParameterContainer connectionParameter, ref Stack<ILifeDeviceProxy> proxyStack)
		{
			if (m_lastRuntimeType == "RuntimeType::SmaRT")
			{
				if (ExistsTransferDllOfCurrentConnectionParameter(connectionParameter))
				{
					proxyStack.Push(new LifeDeviceProxySmaRT(connectionParameter));
				}
				else
				{
					proxyStack.Push(new LifeDeviceProxySmaRT(new ConnectionParameterContainer(node, m_smartMPIDeviceMappingPath)));
				}
			}
			else
			{
				proxyStack.Push(new LifeDeviceProxySmaRT(new ConnectionParameterContainer(node, m_smartMPIDeviceMappingPath)));
			}
		}

		void AddSmartProxyToProxyStackInEthernetCaseIfNecessary(INode node, ConnectionParameterContainer connectionParameter, ref Stack<ILifeDeviceProxy> proxyStack)
		{
			if (m_lastRuntimeType == "RuntimeType::SmaRT")
			{
				if (ExistsTransferDllOfCurrentConnectionParameter(connectionParameter))
				{
					proxyStack.Push(new LifeDeviceProxySmaRT(connectionParameter));
				}
				else
				{
					proxyStack.Push(new LifeDeviceProxySmaRT(new ConnectionParameterContainer(node, m_smartEthernetDeviceMappingPath)));
				}
			}
			else
			{
				proxyStack.Push(new LifeDeviceProxySmaRT(new ConnectionParameterContainer(node, m_smartEthernetDeviceMappingPath)));

			}
		}

		/// <summary>
		/// Tests if transfer dll path exists
		/// </summary>
		/// <param name="connectionParameterContainer"></param>
		/// <returns>true, if path to tranferdll is valid, else false</returns>
		bool ExistsTransferDllOfCurrentConnectionParameter(ConnectionParameterContainer connectionParameterContainer)
		{
			if (connectionParameterContainer.HasParameter("TransferDllPath"))
			{
				if (System.IO.File.Exists(connectionParameterContainer.GetParameter("TransferDllPath")))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
		#endregion
	}
}
