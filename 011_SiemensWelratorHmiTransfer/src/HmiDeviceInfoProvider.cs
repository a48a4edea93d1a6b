using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.Device;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.Hmi.Transfer.Resources;

namespace Siemens.Welrator.Hmi.Transfer
{
    internal class HmiDeviceInfoProvider : IHmiDeviceInfoProvider
    {
        private DeviceManagerClient deviceManagerClient;

        public HmiDeviceInfoProvider()
        {
            // One client is created per provider and reused for every lookup.
            this.deviceManagerClient = new DeviceManagerClient();
        }

        /// <summary>
        /// Gets the maintenance data for the device.
        /// </summary>
        /// <param name="address">Address of the device</param>
        /// <param name="maintenanceData"> MaintenanceData object</param>
        /// <returns>Get maintenance data for the device</returns>
        public bool GetDeviceInfo(string address, out IMaintenanceData maintenanceData)
        {
            // The out value comes straight from the client even on failure. Callers should use it
            // only when this returns true.
            if (!deviceManagerClient.TryGetMaintenanceDeviceInfo(address, out maintenanceData))
            {
                return false;
            }
            return true;
        }

    }
}
