using System;
using System.Net;
using System.Text.RegularExpressions;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.HwConfiguration.Hmi.Model;
using Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{

	/// <summary>
	/// Base class for HMI addresses; provides the address extension to OAM.
	/// </summary>
	public class HmiAddressBase : IServiceProvider
	{
		//we can take a global context here because oam calls this provider sequential
		private AddressExtender m_addressExtender;

		#region IServiceProvider Members

		/// <summary>
		/// OAM calls the service provider to get an address extender.
		/// </summary>
		/// <param name="serviceType">Type of address extension to retrieve.</param>
		/// <returns>IOamAddressExtension instance.</returns>
		public object GetService(Type serviceType)
		{
			if (serviceType == typeof(IOamAddressExtension))
			{
				if (m_addressExtender == null)
				{
					m_addressExtender = new AddressExtender();
				}

				return m_addressExtender;
			}

			return null;
		}

		#endregion

		/// <summary>
		/// Helper function to get the NameId of the offline project.
		/// Name id is only used to create an unique identifier for a HMI object. 
		/// It is only used in combination with the guid.
		/// </summary>
		/// <param name="context">Hmi context.</param>
		/// <param name="deviceTarget">Device target object.</param>
		/// <returns>(Offline) ProjectNameId or null if the device type service is not available.</returns>
		public static string GetProjectId(IContext context, ICoreObject deviceTarget)
		{
			// The project id may be null, which still concatenates with the configuration type
			// into a key.
			IDeviceTypeService deviceService = context.AccessService<IDeviceTypeService>();
			return deviceService != null ? deviceService.GetProjectId(deviceTarget) : null;
		}

		#region Nested Type: AddressExtender

		/// <summary>
		/// Address extendder class.
		/// </summary>
		internal class AddressExtender : IOamAddressExtension
		{
			/// <summary>
			/// Ctor.
			/// </summary>
			public AddressExtender()
			{
				ExtraAddressData = new System.Collections.Generic.List<string>();
			}

			#region IOamAddressExtension Members

			/// <summary>
			/// The moment extra address data can be added, this is the transition point to the download.
			/// </summary>
			public System.Collections.Generic.List<string> ExtraAddressData { get; set; }

			#endregion
		}

		#endregion
	}

	#region HmiComAddress

	/// <summary>
	/// An object for holding and converting Com Address Data; 
	/// </summary>
	public class HmiComAddress : HmiAddressBase , IOamAddress, IHmiComAddress
	{
		#region Private Fields

		/// <summary>
		/// This static cache lives for the whole process and keeps one address per project id plus
		/// configuration type.
		/// </summary>
		private static System.Collections.Generic.Dictionary<string, HmiComAddress> AddressDictionary = new System.Collections.Generic.Dictionary<string, HmiComAddress>();

		#endregion

		#region Constructors
		/// <summary>
		/// Ctor
		/// </summary>
		private HmiComAddress()
		{
		}
		#endregion

		#region Public Static Methods

		/// <summary>
		/// Parses a Device object (i.e. HMI device object) into standard address data.
		/// </summary>
		/// <param name="device">The device.</param>
		/// <param name="configuration">The configuration.</param>
		/// <returns>An instance of the class <see cref="HmiComAddress"/>.</returns>
		public static HmiComAddress CreateFromDevice(Siemens.Welrator.Hmi.Utah.Device.IHmiDevice device, IOamConfiguration configuration)
		{
			if (device == null || configuration == null)
			{
				return null;
			}

			// Key example: project id "P1" plus configuration type "Com" gives "P1Com"; a repeat
			// call returns the same instance.
			string uniqueId = HmiAddressBase.GetProjectId(device.Context, device.Target) + configuration.ConfigurationType ;
            HmiComAddress hmiComAddress;
			if (AddressDictionary.ContainsKey(uniqueId))
			{
                hmiComAddress = AddressDictionary[uniqueId];
			}
			else
			{
                hmiComAddress = new HmiComAddress();
                hmiComAddress.Identifier = uniqueId;
				AddressDictionary.Add(uniqueId, hmiComAddress);
			}

            // The baud rate is refreshed from the device on every call, even for a cached address.
            hmiComAddress.AddressData = DownloadUtils.GetBestBaudRateFromDevice(device);
			
			return hmiComAddress;
		}


		/// <summary>
		/// Creates an address object from custom data
		/// </summary>
		/// <param name="device">The device.</param>
		/// <param name="configuration">The configuration.</param>
		/// <param name="baudRate">The baudrate</param>
		/// <returns>HmiComAddress object</returns>
		public static HmiComAddress CreateFromCustomData(IHmiBusinessLogicObject device, IOamConfiguration configuration, int baudRate)
		{
			if (device == null || configuration == null)  
				return null;

			Siemens.Welrator.Hmi.Utah.Device.IHmiDevice baseDevice = device as Siemens.Welrator.Hmi.Utah.Device.IHmiDevice;

			// Without an IHmiDevice the core object's GUID replaces the project id in the key.
			string uniqueId = baseDevice != null ?
				 HmiAddressBase.GetProjectId(baseDevice.Context, baseDevice.Target) + configuration.ConfigurationType
				: device.CoreObject.Guid + configuration.ConfigurationType;

			HmiComAddress hmiComAddress;
			if (AddressDictionary.ContainsKey(uniqueId))
			{
				hmiComAddress = AddressDictionary[uniqueId];
			}
			else
			{
				hmiComAddress = new HmiComAddress();
				hmiComAddress.Identifier = uniqueId;
				AddressDictionary.Add(uniqueId, hmiComAddress);
			}

			// The integer is mapped to a baud rate enum; the cached instance is overwritten each
			// time.
			hmiComAddress.AddressData = DownloadUtils.MapIntToBaudRate(baudRate);

			return hmiComAddress;
		}
		#endregion

		#region IOamAddress Members

		/// <summary>
		/// Return the address family based on this specialto type instance
		/// </summary>
		public OamAddressFamily Family
		{
			get
			{
				return OamAddressFamily.SCRIPT;
			}
		}

		/// <summary>
		/// Return the name of this address family
		/// </summary>
		/// <remarks>
		/// The FamilyName must be unique within the project as OAM uses it to persist address data
		/// </remarks>
		public string FamilyName
		{
			get
			{
				return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiComAddress";
			}
		}

		/// <summary>
		/// identify the object for which address data is managed
		/// </summary>
		public string Identifier
		{
			get;
			private set;
		}

		/// <summary>
		/// Get/Set the address data
		/// </summary>
		public SerialBaudRateEnum AddressData { get; set; }

		/// <summary>
		/// Check if the address is correct
		/// </summary>
		/// <returns></returns>
		public bool IsValid()
		{
			// The baud rate is always set, so a serial address always counts as valid.
			return true;	//Always set
		}

		/// <summary>
		/// Define the source of the address fields. This attribute set will be put 
		/// automatically into the proper column of the connection table.
		/// </summary>
		public OamSourceType Source
		{
			get 
			{
				return OamSourceType.SUGGESTED; 			
			}
		}

		#endregion

		/// <summary>
		/// Readable output of the class.
		/// </summary>
		/// <returns>Class data as string.</returns>
		public override string ToString()
		{
			return string.Empty;
		}
	}
	#endregion

	#region HmiEthernetAddress

	/// <summary>
	/// An object for holding and converting Ethernet Address Data; i.e. IP address or computer name
	/// </summary>
	public class HmiEthernetAddress : HmiAddressBase , IOamAddress, IHmiEthernetAddress
	{
		#region private fields

		private static System.Collections.Generic.Dictionary<string, HmiEthernetAddress> AddressDictionary = new System.Collections.Generic.Dictionary<string, HmiEthernetAddress>();

		#endregion

		#region Constructors
		/// <summary>
		/// Ctor
		/// </summary>
		protected HmiEthernetAddress()
		{
		}
		#endregion

		#region Public Static Methods

		/// <summary>
		/// Parses a Device object (i.e. HMI device object) into standard address data.
		/// </summary>
		/// <param name="device">The device.</param>
		/// <param name="configuration">The Oam configuration</param>
		/// <returns>An instance of the class <see cref="HmiEthernetAddress"/>.</returns>
		public static HmiEthernetAddress CreateFromDevice(Siemens.Welrator.Hmi.Utah.Device.IHmiDevice device, IOamConfiguration configuration)
		{
			if (device == null || configuration == null)
			{
				return null;
			}
			
			string uniqueId = HmiAddressBase.GetProjectId(device.Context, device.Target) + configuration.ConfigurationType;
			HmiEthernetAddress hmiAddress = null;
			if (AddressDictionary.ContainsKey(uniqueId))
			{
				hmiAddress = AddressDictionary[uniqueId];
			}
			else
			{
				hmiAddress = new HmiEthernetAddress();
				hmiAddress.Identifier = uniqueId;
				AddressDictionary.Add(uniqueId, hmiAddress);
			}

			// A simulated address keeps its data; only real addresses are refreshed from the
			// device. AddressData must not be null here.
			if (!hmiAddress.AddressData.IsSimulated)
			{
				HmiEthernetAddressData newAddressData = new HmiEthernetAddressData();
				newAddressData.UseDeviceAddress = device.UseDeviceAddress;
				// With the device address in use the IP comes from the device; otherwise the
				// user-entered name or IP is used.
				newAddressData.ComputerNameOrIpAddress = newAddressData.UseDeviceAddress ? IPAddressHelper.GetIPAdressFromDeviceAsString(device) : device.ComputerNameOrIP;
				hmiAddress.AddressData = newAddressData;
			}

			return hmiAddress;
		}

		/// <summary>
		/// Creates an address object from custom data
		/// </summary>
		/// <param name="device">The device.</param>
		/// <param name="configuration">The IOamConfiguration configuration.</param>
		/// <param name="addressData">The address object.</param>
		/// <returns>Returns the address object</returns>
		public static HmiEthernetAddress CreateFromCustomData(IHmiBusinessLogicObject device, IOamConfiguration configuration, HmiEthernetAddressData addressData)
		{
			if (device == null || configuration == null) 
				return null;

			HmiEthernetAddress hmiAddress = null;
			
			//An empty string won't be accepted. The HMI is checked via computer or connection name.
			if (IPAddress.TryParse(addressData.ComputerNameOrIpAddress, out IPAddress ipAddress) ||
				Regex.IsMatch(addressData.ComputerNameOrIpAddress, "^[A-Za-z0-9-_\\.]+$") ||
			    addressData.UseDeviceAddress) //do not check for valid name - can't be changed by the user
			{
				Siemens.Welrator.Hmi.Utah.Device.IHmiDevice baseDevice = device as Siemens.Welrator.Hmi.Utah.Device.IHmiDevice;

				string uniqueId = baseDevice != null ?
				HmiAddressBase.GetProjectId(baseDevice.Context, baseDevice.Target) + configuration.ConfigurationType
				: device.CoreObject.Guid + configuration.ConfigurationType;
				if (AddressDictionary.ContainsKey(uniqueId))
				{
					hmiAddress = AddressDictionary[uniqueId];
				}
				else
				{
					hmiAddress = new HmiEthernetAddress();
					hmiAddress.Identifier = uniqueId;
					AddressDictionary.Add(uniqueId, hmiAddress);
				}

				//We overwrite the address data if the user enters a name in the address textbox
				hmiAddress.AddressData = addressData;
			}

			// Rejected input returns null, and so does an accepted entry that fails the host name
			// check.
			if (hmiAddress != null && hmiAddress.IsValid())
			{
				return hmiAddress;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Get the Hmi Ethernet Address depending on the ID passed
		/// </summary>
		/// <param name="key">the key for a matching Hmi address</param>
		/// <returns>HmiEthernetAddress</returns>
		public static HmiEthernetAddress GetHmiEthernetAddress(string key)
		{
			if (AddressDictionary.ContainsKey(key))
			{
				return AddressDictionary[key];
			}

			return null;
		}
		#endregion

		#region IOamAddress Members

		/// <summary>
		/// Return the address family based on this specialto type instance
		/// </summary>
		public OamAddressFamily Family
		{
			get
			{
				return OamAddressFamily.SCRIPT;
			}
		}

		/// <summary>
		/// Return the name of this address family
		/// </summary>
		/// <remarks>
		/// The FamilyName must be unique within the project as OAM uses it to persist address data
		/// </remarks>
		public virtual string FamilyName
		{
			get
			{
				return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetAddress";
			}
		}

		/// <summary>
		/// identify the object for which address data is managed
		/// </summary>
		public string Identifier
		{
			get;
			private set;
		}

		/// <summary>
		/// Get/Set the address data
		/// </summary>
		public HmiEthernetAddressData AddressData { get; set; }

		/// <summary>
		/// Check if the address is correct
		/// </summary>
		/// <returns></returns>
		public bool IsValid()
		{
			bool isValid = false;
			// Only DNS names and IPv4 count as valid; IPv6, Basic and Unknown are rejected.
			switch (Uri.CheckHostName(AddressData.ComputerNameOrIpAddress))
			{
				case UriHostNameType.Dns:
					isValid = true;
					break;
				case UriHostNameType.IPv4:
					isValid = true;
					break;

			}
			return isValid;
		}

		/// <summary>
		/// Define the source of the address fields. This attribute set will be put 
		/// automatically into the proper column of the connection table.
		/// </summary>
		public OamSourceType Source
		{
			get 
			{
				return OamSourceType.SUGGESTED; 			
			}
		}

		#endregion

		/// <summary>
		/// Readable output of the class.
		/// </summary>
		/// <returns>Class data as string.</returns>
		public override string ToString()
		{
			// Gives the host name or IP, or throws if AddressData has not been set.
			return AddressData.ComputerNameOrIpAddress;
		}
	}
	#endregion

	#region HmiEthernetBootAddress
	/// <summary>
	/// An object for holding and converting Ethernet Address Data; i.e. IP address or computer name
	/// </summary>
	public class HmiEthernetBootAddress : HmiAddressBase , IOamAddress, IHmiEthernetBootAddress
	{
		#region private fields

		/// <summary>
		/// Static cache keyed as in the other address classes, project id plus configuration type.
		/// </summary>
		private static System.Collections.Generic.Dictionary<string, HmiEthernetBootAddress> m_addressDictionary = new System.Collections.Generic.Dictionary<string, HmiEthernetBootAddress>();

		#endregion

		#region Ctor

		/// <summary>
		/// Ctor.
		/// </summary>
		private HmiEthernetBootAddress()
		{
		}

		#endregion

		#region Public Static Methods

		/// <summary>
		/// Parses a Device object (i.e. HMI device object) into standard address data.
		/// </summary>
		/// <param name="device">The device.</param>
		/// <param name="configuration">The configuration.</param>
		/// <returns>An instance of the class <see cref="HmiEthernetBootAddress"/>.</returns>
		public static HmiEthernetBootAddress CreateFromDevice(Siemens.Welrator.Hmi.Utah.Device.IHmiDevice device, IOamConfiguration configuration)
		{
			if (device == null || configuration == null)
			{
				return null;
			}

			string uniqueId = HmiAddressBase.GetProjectId(device.Context, device.Target) + configuration.ConfigurationType ;
			HmiEthernetBootAddress hmiAddress = null;

			if (m_addressDictionary.ContainsKey(uniqueId))
			{
				hmiAddress = m_addressDictionary[uniqueId];
			}
			else
			{
				hmiAddress = new HmiEthernetBootAddress();
				hmiAddress.Identifier = uniqueId;
				m_addressDictionary.Add(uniqueId, hmiAddress);
			}

			// Boot address data is rebuilt on every call, unlike the simulated check for Ethernet.
			HmiEthernetBootAddressData newAddressData = new HmiEthernetBootAddressData();
			newAddressData.UseDeviceAddress = device.UseDeviceAddress;
			// The MAC address is always set to all zeros here.
			newAddressData.MACAddress = @"00-00-00-00-00-00";
			if (newAddressData.UseDeviceAddress)
			{
				//An empty string is not a valid IP. Therefore we get the ip from the computer.
				newAddressData.ComputerNameOrIpAddress = IPAddressHelper.GetIPAdressFromDeviceAsString(device);
			}
			else
			{
				// Only an IP is taken from the device; a computer name becomes empty, which
				// IsValid then rejects.
				if(IPAddress.TryParse(device.ComputerNameOrIP, out IPAddress address))
				{
					newAddressData.ComputerNameOrIpAddress = device.ComputerNameOrIP;
				}
				else
				{
					newAddressData.ComputerNameOrIpAddress = string.Empty;
				}
			}
			hmiAddress.AddressData = newAddressData;

			return hmiAddress;
		}

		/// <summary>
		/// Creates an address object from custom data
		/// </summary>
		/// <param name="device">The device.</param>
		/// <param name="configuration">The IOamConfiguration configuration.</param>
		/// <param name="addressData">The address object.</param>
		/// <returns>Returns the address object</returns>
		public static HmiEthernetBootAddress CreateFromCustomData(IHmiBusinessLogicObject device, IOamConfiguration configuration, HmiEthernetBootAddressData addressData)
		{
			if (device == null || configuration == null) 
				return null;
		
			HmiEthernetBootAddress hmiAddress = null;
			
			//An empty string won't be accepted. The HMI is checked via computer or connection name. 
			if (IPAddress.TryParse(addressData.ComputerNameOrIpAddress, out IPAddress ipAddress) ||
				Regex.IsMatch(addressData.ComputerNameOrIpAddress, "^[A-Za-z0-9-_\\.]+$") ||
			    addressData.UseDeviceAddress) //do not check for valid name - can't be changed by the user
			{
				Siemens.Welrator.Hmi.Utah.Device.IHmiDevice baseDevice = device as Siemens.Welrator.Hmi.Utah.Device.IHmiDevice;

				string uniqueId = baseDevice != null ?
				HmiAddressBase.GetProjectId(baseDevice.Context, baseDevice.Target) + configuration.ConfigurationType
				: device.CoreObject.Guid + configuration.ConfigurationType;
				if (m_addressDictionary.ContainsKey(uniqueId))
				{
					hmiAddress = m_addressDictionary[uniqueId];
				}
				else
				{
					hmiAddress = new HmiEthernetBootAddress();
					hmiAddress.Identifier = uniqueId;
					m_addressDictionary.Add(uniqueId, hmiAddress);
				}
				hmiAddress.AddressData = addressData;
			}
			
			if (hmiAddress != null && hmiAddress.IsValid())
			{
				return hmiAddress;
			}
			else
			{
				return null;
			}
		}

		#endregion

		#region IOamAddress Members

		/// <summary>
		/// Return the address family based on this specialto type instance
		/// </summary>
		public OamAddressFamily Family
		{
			get
			{
				return OamAddressFamily.SCRIPT;
			}
		}

		/// <summary>
		/// Return the name of this address family
		/// </summary>
		/// <remarks>
		/// The FamilyName must be unique within the project as OAM uses it to persist address data
		/// </remarks>
		public string FamilyName
		{
			get
			{
				return "Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiEthernetBootAddress";
			}
		}

		/// <summary>
		/// identify the object for which address data is managed
		/// </summary>
		public string Identifier
		{
			get;
			private set;
		}

		/// <summary>
		/// Get/Set the address data
		/// </summary>
		public HmiEthernetBootAddressData AddressData { get; set; }

		/// <summary>
		/// Check if the address is correct
		/// </summary>
		/// <returns></returns>
		public bool IsValid()
		{
			bool isValid = false;
			switch (Uri.CheckHostName(AddressData.ComputerNameOrIpAddress))
			{
				case UriHostNameType.Dns:
					isValid = true;
					break;

				case UriHostNameType.IPv4:
					//0.0.0.0 leads to a crash distributor execution, so this address has to be invalid as well.
					if (!AddressData.ComputerNameOrIpAddress.Equals(@"0.0.0.0"))
					{
						isValid = true;
					}
					break;

			}
			return isValid;
		}

		/// <summary>
		/// Define the source of the address fields. This attribute set will be put 
		/// automatically into the proper column of the connection table.
		/// </summary>
		public OamSourceType Source
		{
			get 
			{
				return OamSourceType.SUGGESTED; 			
			}
		}

		#endregion

		/// <summary>
		/// Readable output of the class.
		/// </summary>
		/// <returns>Class data as string.</returns>
		public override string ToString()
		{
			return AddressData.ComputerNameOrIpAddress;
		}
	}
	#endregion
}
