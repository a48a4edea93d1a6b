using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using System.Windows.Forms;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Extension for transfer backup/restore/osupdate
    /// </summary>
    internal interface IHmiDeviceMaintenanceExtension
    {
        /// <summary>
        /// show the maintenance dialog
        /// </summary>
        /// <param name="maintenanceData"></param>
        /// <returns></returns>
        bool ShowMaintenanceDialog(out IMaintenanceData maintenanceData);
        /// <summary>
        /// handle all kinds of scs messages
        /// </summary>
        /// <param name="messageCode"></param>
        void HandleMessages(ScsClientTransferMessageCode messageCode);
    }
}
