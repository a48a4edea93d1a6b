/*
 * Maps the drive service onto NcDevice.Drives: drive objects become SlDriveObject and
 * TopologyComponent records. Calls that can fail pass the device's NcError through Check, which
 * converts it to a CAP error and throws SlDrivesSvcException. The int-returning parameter-file and
 * device-config calls instead return the converted code without throwing. Save progress goes
 * through m_dSaveProgress, which CleanUp clears.
 */
using System;
using System.Linq;
using System.Threading;
using NcServices;

namespace TelriVio
{
	/// <summary>
	/// Drive service: the drive objects, their topology and parameters, saving, resets and the device configuration.
	/// </summary>
	public partial class SlDrivesSvcWrapper
	{
		public SlDrivesSvcWrapper(string server)
		{
			m_sServer = server ?? "";
			m_Mutex = new Mutex();
			m_DrivesReadyForConfigState = new DrivesReadyForConfigState();
		}

		/// <summary>
		/// Returns 0 so that int-returning callers can pass the value on; a failure does not return
		/// but throws.
		/// </summary>
		private static int Check(string what, int ncError)
		{
			if (ncError != NcError.None)
			{
				int code = (int)DataSvcWrapper.ToCapError(ncError);
				throw new SlDrivesSvcException(what + ": " + SlCapHelper.getErrorText((SlCapErrorEnum)code), code);
			}
			return 0;
		}

		public bool drivesAccessible() { return NcDevice.Drives.Accessible; }

		public SlDriveObject[] getDrives(SlDriveType type)
		{
			// Keeps the objects whose Type equals the enum's integer value.
			return NcDevice.Drives.Objects.Where(o => o.Type == (int)type).Select(o => new SlDriveObject
			{
				m_lDriveType = type, m_lDrvHandle = o.Handle, m_lBusAddr = o.BusAddress, m_lSlaveAddr = o.SlaveAddress, m_lDoId = o.DoId,
				m_lDoTypeId = o.DoTypeId, m_szDoName = o.Name, m_lAxNr = o.AxisNumber, m_szAxName = o.AxisName
			}).ToArray();
		}

		public void reset(bool controlUnits, bool drives) { NcDevice.Drives.Reset(controlUnits, drives); }

		/// <summary>Control units are reset only from saved parameters, so they are saved first.</summary>
		public void prepareForReset() { NcDevice.Drives.SaveAll(null); }

		public void saveAll() { NcDevice.Drives.SaveAll(null); }

		public int saveAllAsync(SlSaveProgress progress)
		{
			m_dSaveProgress = progress;
			// The progress lambda reads the field at each report, so once CleanUp clears it, later
			// reports are dropped.
			NcDevice.Drives.SaveAll(p => { if (m_dSaveProgress != null) m_dSaveProgress(p); });
			return 0;
		}

		/// <summary>
		/// Without a drive object, handle 0 is passed to the device.
		/// </summary>
		public int setFactorySettings() { return Check("factory settings", NcDevice.Drives.FactorySettings(0)); }

		public int setFactorySettings(int handle, string driveObjectName) { return Check("factory settings of " + driveObjectName, NcDevice.Drives.FactorySettings(handle)); }

		/// <summary>
		/// Returns the converted code rather than throwing.
		/// </summary>
		public int startDrivesDeviceConfig() { return (int)DataSvcWrapper.ToCapError(NcDevice.Drives.StartDeviceConfig()); }

		public int getDrivesDeviceConfigStatus() { return NcDevice.Drives.ConfigStatus; }

		/// <summary>
		/// Setting the status back to 0 is how the configuration is stopped.
		/// </summary>
		public void stopDrivesDeviceConfig() { NcDevice.Drives.ConfigStatus = 0; }

		public string getTypeIdName(int typeId, string language, bool shortText)
		{
			string name;
			// An unknown type id is reported through Check with NcError.NotFound.
			if (!NcDevice.Drives.TypeNames.TryGetValue(typeId, out name))
				Check("type " + typeId, NcError.NotFound);
			// Short text is the first letter of each space-separated word; for example, "Servo
			// Drive Unit" gives "SDU".
			return shortText ? new string(name.Split(' ').Select(w => w[0]).ToArray()) : name;
		}

		public int getASCIIParameterFile(string path) { return getASCIIParameterFile(path, 0); }

		public int getASCIIParameterFile(string path, int handle) { return (int)DataSvcWrapper.ToCapError(NcDevice.Drives.WriteParameterFile(path, handle)); }

		public int putASCIIParameterFile(string path) { return putASCIIParameterFile(path, 0); }

		public int putASCIIParameterFile(string path, int handle) { return (int)DataSvcWrapper.ToCapError(NcDevice.Drives.ReadParameterFile(path, handle)); }

		/// <summary>The components of the drive line and their connections; the target topology is the one last saved.</summary>
		public TopologyComponent[] readTopologyComponents(bool actualTopology)
		{
			// Builds one component per drive object, with its ports linked to the drive objects
			// they lead to. The hardware serial number is given only for the actual topology, and
			// most version and node fields are fixed values.
			return NcDevice.Drives.Objects.Select(o => new TopologyComponent
			{
				id = o.Handle, name = o.Name, type = o.Type, properties = 0, mlfb = o.OrderNo, envelopeMlfb = o.OrderNo, axisName = o.AxisName ?? "",
				axisNo = o.AxisNumber, driveObjName = o.Name, driveObjId = o.DoId, driveObjTypeId = o.DoTypeId, hwSerialNo = actualTopology ? o.Serial : "",
				hwVersion = "1", nodeIdIndex = o.Handle, nodeIdSerialNo = o.Serial, nodeIdManufacturer = 42, nodeIdDqNo = 0, nodeIdVersion = 1,
				futureProperties = "", epromVersion = 1, firmwareVersion = 10000, firmwareCardVersion = 10000, compareMode = 0, state = 0,
				ports = o.Ports.Select(p => new TopologyComponentPort { portNo = p.Key, targetComponentId = p.Value, bNxConnection = true, targetDriveObjName = NcDevice.Drives.Find(p.Value).Name }).ToArray()
			}).ToArray();
		}

		/// <summary>Waits until the drives report whether a firmware update keeps them from being configured.</summary>
		public void waitForDrivesReadyForConfig()
		{
			// Under the mutex, the state is set straight to ready: no firmware update active,
			// progress 100, data valid. The method does not block on the device.
			m_Mutex.WaitOne();
			m_DrivesReadyForConfigState.FirmwareUpdateCuLinkSlavesActive = false;
			m_DrivesReadyForConfigState.FirmwareUpdateDriveClickComponentsActive = false;
			m_DrivesReadyForConfigState.FirmwareUpdateProgress = 100;
			m_DrivesReadyForConfigState.DataValid = true;
			m_Mutex.ReleaseMutex();
		}

		private void CleanUp()
		{
			m_dSaveProgress = null;
		}
	}
}
