using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using System.Windows.Forms;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Interface for public class HmiDeviceMaintenance, to avoid cyclic reference.
    /// </summary>
    internal interface IHmiDeviceMaintenanceCommon
    {
        /// <summary>
        /// Handler that receives the messages raised while device information is read and while the
        /// maintenance dialog runs.
        /// </summary>
        IMessageHandler MessageHandler { get; set; }
        /// <summary>
        /// Fills the given maintenance data from the device reached through the node; the caller
        /// owns the data object.
        /// </summary>
        void GetDeviceInfo(MaintenanceData maintenanceData, INode node);

        /// <summary>
        /// show dialog
        /// </summary>
        /// <param name="meta"></param>
        /// <param name="propertyContainer"></param>
        /// <param name="enableButton"></param>
        /// <returns></returns>
        DialogResult GetDialogResult(string meta, IPropertyContainer propertyContainer, bool enableButton);
        /// <summary>
        /// when could not get proxy object, default return false
        /// </summary>
        /// <param name="esDeviceType"></param>
        /// <param name="lifeDeviceType"></param>
        /// <returns></returns>
        bool IsDeviceTypeMatching(string esDeviceType, string lifeDeviceType);

        /// <summary>
        /// check whether has the right os file
        /// </summary>
        /// <param name="osImageFilePath"></param>
        /// <returns></returns>
        bool IsFirmwareFilesExists(string osImageFilePath);
    }
}
