using System;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Automation.DomainServices;
using Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces;
using Siemens.Welrator.Hmi.Transfer.OamCustom;
using System.Resources;
using Siemens.Welrator.Hmi.Utah.Device.Dlc.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Transfer
{
	/// <summary>
	/// This class provides helper methods for download functionality
	/// </summary>
	internal class HmiDownloadUtils : IHmiDownloadUtils
	{
		/// <summary>
		/// This method retuns the hmi device for the given core object
		/// </summary>
		/// <param name="device"></param>
		/// <returns></returns>
		public IHmiDevice GetHmiDevice(ICoreObject device)
		{
			return DownloadUtils.GetCurrentDevice(device);
		}

		/// <summary>
		/// This method retuns the hmi device for the given objectId
		/// </summary>
		/// <param name="hmiDeviceId"></param>
		/// <param name="workingContext"></param>
		/// <returns></returns>
		public IHmiDevice GetHmiDevice(ObjectId hmiDeviceId, IWorkingContext workingContext)
		{
			if(hmiDeviceId == ObjectId.Null)
			{
				throw new ArgumentNullException("hmiDeviceId");
			}
			if(workingContext == null)
			{
				throw new ArgumentNullException("workingContext");
			}
			
			// The core context is loaded from the working context's DLC manager so the id is
			// looked up in that context's object store.
			ICoreContext resourceContext = (ICoreContext)workingContext.DlcManager.Load("Siemens.Automation.ObjectFrame.CoreContext", true);

			ICoreObject deviceCore = resourceContext.LookupInstance(hmiDeviceId);
			if (deviceCore != null)
			{
				// A core object that does not map to an IHmiDevice yields null here, the same as
				// an unknown id.
				return HmiObjectConstants.GetHmiDeviceFromCoreObject(deviceCore) as IHmiDevice;
			}
			return null;
		}

		/// <summary>
		/// This method returns the OAM address if the device is in simulation mode or null otherwise
		/// </summary>
		/// <param name="offlineTarget"></param>
		/// <param name="workingContext"></param>
		/// <returns></returns>
		public IHmiEthernetAddress GetCustomAddress(ICoreObject offlineTarget, IWorkingContext workingContext)
		{
			IOnlineAccessPath onAccPath = (IOnlineAccessPath)workingContext.DlcManager.Load("Siemens.Automation.DomainServices.OnlineAccessPath");
			// Only a connection point whose address is an IHmiEthernetAddress flagged as simulated
			// is returned, so a user-entered address yields null.
			IBoard connectionBoard = GetConnectionBoard(offlineTarget, onAccPath);
			if (connectionBoard != null)
			{
				// A non-null board does not guarantee a connection point, so this can be null when
				// the extension reports no points.
				IConnectionPoint connectionPoint = GetConnetionPoint(offlineTarget, onAccPath, connectionBoard);
				IHmiEthernetAddress address = connectionPoint != null ? connectionPoint.Address as IHmiEthernetAddress : null;
				if (address != null)
				{
					if(address.AddressData.IsSimulated)
					{
						return address;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// This method checks wheather the given core object represents a plus device or not
		/// </summary>
		/// <param name="device"></param>
		/// <returns></returns>
		public bool IsPlusDevice(ICoreObject device)
		{
			return DownloadUtils.IsPlusDevice(device);
		}

		/// <summary>
		/// This method returns a ReleaseManagementService instance
		/// </summary>
		/// <returns></returns>
		public IReleaseManagementService GetReleaseManagementService()
		{
			return DownloadUtils.GetReleaseManagementService();
		}

		/// <summary>
		/// This method returns an array of supported transfer modes of the corresponding  device framework
		/// </summary>
		/// <param name="device"></param>
		/// <returns></returns>
		public string[] GetTransferModes(ICoreObject device)
		{
			return DownloadUtils.GetTransferModes(device);
		}

		/// <summary>
		/// This method returns the core object that is target for a HMI download path
		/// </summary>
		/// <param name="coreObject"></param>
		/// <returns></returns>
		public ICoreObject GetCoreObjectThatIsHmiApplicationData(ICoreObject coreObject)
		{
			return DownloadUtils.GetCoreObjectThatIsHmiApplicationData(coreObject);
		}

		/// <summary>
		/// This method returns the value of a given property of a given core object
		/// </summary>
		/// <param name="coreObject"></param>
		/// <param name="propertyName"></param>
		/// <returns></returns>
		public object GetPropertyValue(ICoreObject coreObject, string propertyName)
		{
			return DlcCommon.GetPropertyValue(coreObject, propertyName);
		}

		/// <summary>
		/// This method returns the current state of the card reader
		/// </summary>
		/// <param name="command"></param>
		/// <param name="cardReaderSlot"></param>
		/// <param name="currentDrive"></param>
		/// <returns></returns>
		public OamMemoryCardState GetCardReaderState(ICommand command, ICoreObject cardReaderSlot, out string currentDrive)
		{
			return CardReaderHelper.GetCardReaderState(command, cardReaderSlot, out currentDrive);
		}

		/// <summary>
		/// This method cleans up the connection to the device if any simulated address has been set
		/// by this component (e.g. while downloading to device)
		/// </summary>
		/// <param name="device"></param>
		public void CleanUpConnectionAddress(IHmiDevice device)
		{
			// No null check is made on device or the board here; GetConnetionPoint returns null
			// for a null board, which ends the method early.
			IOnlineAccessPath onAccPath = (IOnlineAccessPath)device.Context.PeWorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.OnlineAccessPath");
			IBoard connectionBoard = GetConnectionBoard(device.Target, onAccPath);
			IConnectionPoint connectionPoint = GetConnetionPoint(device.Target, onAccPath, connectionBoard);
			if (connectionPoint == null)
			{
				return;
			}
			IHmiEthernetAddress address = connectionPoint.Address as IHmiEthernetAddress;
			// Only a simulated address is replaced; a non-simulated address was entered by the
			// user and is left as it is.
			if (address != null && address.AddressData.IsSimulated) //if we were simulating, restore the address to MAC address, otherwise leave user entered IP
			{
				string address1 = string.Empty;
				System.Net.IPAddress res;
				// ComputerNameOrIP is written back only when it parses as an IP address, so a host
				// name leaves the simulated address in place.
				if (System.Net.IPAddress.TryParse(device.ComputerNameOrIP, out res))
				{
					address1 = device.ComputerNameOrIP;
				}
				if (!string.IsNullOrEmpty(address1))
				{
					// Writing with isSimulatedAddress false clears the simulated flag, so a second
					// clean-up call finds nothing to restore.
					SetConnectionAddress(address1, device, false);
				}
			}
		}

		/// <summary>
		/// This method sets the connection ip address for a device
		/// </summary>
		/// <param name="ipAddress"></param>
		/// <param name="device"></param>
		/// <param name="isSimulatedAddress"></param>
		public bool SetConnectionAddress(string ipAddress, IHmiDevice device, bool isSimulatedAddress)
		{
			HmiEthernetAddressData customContainerData = new HmiEthernetAddressData();
			customContainerData.ComputerNameOrIpAddress = ipAddress;
			// UseDeviceAddress is false so the given address, not the one from the device
			// configuration, is used for the connection.
			customContainerData.UseDeviceAddress = false;
			customContainerData.IsSimulated = isSimulatedAddress;

			return ApplyCustomEthernetAddressData(customContainerData, device);
		}

		/// <summary>
		/// This method sets the custom address data on the given device
		/// </summary>
		/// <param name="customInputaData"></param>
		/// <param name="device"></param>
		private bool ApplyCustomEthernetAddressData(HmiEthernetAddressData customInputaData, IHmiDevice device)
		{
			IBoard connectionBoard;
			bool success = false;
			IOnlineAccessPath onAccPath = (IOnlineAccessPath)device.Context.PeWorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.OnlineAccessPath");
			connectionBoard = GetConnectionBoard(device.Target, onAccPath);
			if (connectionBoard != null)
			{
				IConnectionPoint connectionPoint = GetConnetionPoint(device.Target, onAccPath, connectionBoard);
				// The extension class name must match the one used for GetModes and
				// GetConnectionPoints, or the settings are applied through a different extension.
				success = onAccPath.ApplyCustomOnlineSettings(
					device.Target,
					connectionBoard,
					connectionPoint,
					"Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtension",
					customInputaData);
			}
			return success;
			
		}

		/// <summary>
		/// This method returns a connection point for the given device(coreObject)
		/// </summary>
		/// <param name="coreObject"></param>
		/// <param name="onlineAccessPath"></param>
		/// <param name="board"></param>
		/// <returns></returns>
		private IConnectionPoint GetConnetionPoint(ICoreObject coreObject, IOnlineAccessPath onlineAccessPath, IBoard board)
		{
			if(onlineAccessPath == null || board == null)
			{
				return null;
			}
			var cPoints = onlineAccessPath.GetConnectionPoints(
				coreObject,
				board,
				"Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtension");
			// Count() followed by First() enumerates the sequence twice.
			if(cPoints.Count() <= 0)
			{
				return null;
			}
			return cPoints.First();
		}
        
		/// <summary>
		/// This method returns a connection board for the core object
		/// </summary>
		/// <param name="coreObject"></param>
		/// <param name="onlineAccessPath"></param>
		/// <returns></returns>
		private IBoard GetConnectionBoard(
			ICoreObject coreObject,
			IOnlineAccessPath onlineAccessPath)
		{
			if(onlineAccessPath == null)
			{
				return null;
			}
			var modes = onlineAccessPath.GetModes(
				coreObject,
				"Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtension");
			// A null mode list is treated as an error, while an empty list just means no board and
			// returns null.
			if(modes == null)
			{
				throw new InvalidOperationException("Available modes for the given target is null");
			}

			if(modes.Count() > 0)
			{
				// The mode is matched by its localized display name, so the resource string must
				// match the name the extension reports in the current UI language.
				var resManager = new ResourceManager(typeof(DownloadService));
				// Single throws when no mode, or more than one, has this display name.
				var mode = modes.Single(x => x.DisplayName == resManager.GetString("Transfer_CustomConfEthernet_DispName"));
				var boards = onlineAccessPath.GetBoards(
					coreObject,
					mode,
					"Siemens.Welrator.Hmi.Transfer.HmiCustomService.HmiScsConnectionExtension");

				if(boards.Count() > 0)
				{
					return boards.First();
				}
			}
			return null;
		}


	}
}
