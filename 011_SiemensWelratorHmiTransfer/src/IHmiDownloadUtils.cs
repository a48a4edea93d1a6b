using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ReleaseManagement;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Transfer.OamCustom.Interfaces;
using Siemens.Welrator.Hmi.Utah.Device;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Hmi download related util functions that will change in future
    /// </summary>
    public interface IHmiDownloadUtils
    {
        /// <summary>
        /// Resolves the HMI device behind a core object of the project.
        /// </summary>
        IHmiDevice GetHmiDevice(ICoreObject device);
        /// <summary>
        /// Reads the user-defined Ethernet address of the offline target within the given working
        /// context.
        /// </summary>
        IHmiEthernetAddress GetCustomAddress(ICoreObject offlineTarget, IWorkingContext workingContext);
        /// <summary>
        /// Same lookup as the overload above, but by object id, which needs a working context to
        /// resolve.
        /// </summary>
        IHmiDevice GetHmiDevice(ObjectId hmiDeviceId, IWorkingContext workingContext);
        /// <summary>
        /// Tells whether the device belongs to the Plus family, which can take other transfer
        /// paths.
        /// </summary>
        bool IsPlusDevice(ICoreObject device);
        /// <summary>
        /// Gives access to the release management service used for version checks.
        /// </summary>
        IReleaseManagementService GetReleaseManagementService();

        /// <summary>
        /// return supported transfer modes
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        string[] GetTransferModes(ICoreObject device);

        /// <summary>
        /// if passed a device object, will try to fetch an HMI Application Data object,
        /// which is needed for getting the browse path etc.
        /// </summary>
        /// <param name="coreObject"></param>
        /// <returns></returns>
        ICoreObject GetCoreObjectThatIsHmiApplicationData(ICoreObject coreObject);

        /// <summary>
        /// returns the value of the named property of the object
        /// </summary>
        /// <param name="coreObject"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        object GetPropertyValue(ICoreObject coreObject, string propertyName);

        /// <summary>
        /// get driver and state by calling hwcn
        /// </summary>
        /// <param name="command"></param>
        /// <param name="cardReaderSlot"></param>
        /// <param name="currentDrive"></param>
        /// <returns></returns>
        OamMemoryCardState GetCardReaderState(ICommand command, ICoreObject cardReaderSlot, out string currentDrive);
        /// <summary>
        /// Cleans up all connection data within the Hmi Device
        /// </summary>
        /// <param name="device"></param>
        void CleanUpConnectionAddress(IHmiDevice device);

        /// <summary>
        /// Sets the SCS connectionaddress with specified IP address
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="device"></param>
        /// <param name="isSimulationAddress">if false, it is the real connection address</param>
        bool SetConnectionAddress(string ipAddress, IHmiDevice device, bool isSimulationAddress);
    }
}
