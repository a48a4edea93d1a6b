using Siemens.Welrator.Hmi.Utah.Device;
namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Internal Delegate to load DeviceInfo Interface methods from COMFORT DLL as comfort is completly written in C#.
    /// </summary>
    /// <param name="pszAddress">Address by which HMI Device can be approachable.</param>
    /// <param name="pszDeviceType">DeviceType of Device at given address.</param>
    /// <param name="pszDeviceVersion">Image Version of Device at given address.</param>
    /// <param name="pszRTCV">Referenced Runtime Version of Device at given address.</param>
    /// <returns>Whether the Device Information was sucessfully fetched.</returns>
    internal delegate bool GetComfortDeviceInfoCaller(string pszAddress, out string pszDeviceType, out string pszDeviceVersion, out string pszRTCV);
    /// <summary>
    /// Internal Delegate to load FileInfo Interface methods from COMFORT DLL as comfort is completly written in C#.
    /// </summary>
    /// <param name="pathToFirmware">Path to the Fwc or Firmware file.</param>
    /// <param name="pszCompatibleDeviceTypes">String containing compatible device types.</param>
    /// <param name="pszVersion">Image version of the file.</param>
    /// <returns>Whether the File Information was sucessfully fetched.</returns>
    internal delegate bool GetComfortFileInfoCaller(string pathToFirmware, out string pszCompatibleDeviceTypes, out string pszVersion);

    /// <summary>
    /// Internal Delegate to load DeviceInfo Interface methods from Maintenance DLL as Maintenance is unmanaged code.
    /// </summary>
    /// <param name="pszAddress">Address by which HMI Device can be approachable.</param>
    /// <param name="deviceInfo">Returns Device Maintenance Data like Device Type, RuntimeVersion, image version.</param>
    /// <returns>Whether the Maintenance Device Information.</returns>
    internal delegate bool GetMaintenanceDeviceInfoCaller(string pszAddress, out IMaintenanceData deviceInfo);

    /// <summary>
    /// This interface is used by Device Explorer to fetch Device Information.
    /// </summary>
    internal interface IHmiDeviceInfoProvider
    {
        /// <summary>
        /// Based on address the api will fetch the HMI device information.
        /// </summary>
        /// <param name="address">Address used to connect to the HMI.</param>
        /// <param name="deviceData">Holds the HMI device information details.</param>
        /// <returns>Whether the HMI device information was fetched.</returns>
        bool GetDeviceInfo(string address, out IMaintenanceData deviceData);
    }
}
