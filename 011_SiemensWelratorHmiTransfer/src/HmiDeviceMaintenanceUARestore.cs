/*
 * Restore variant of the maintenance dialog: it fills only online device details for the node and
 * shows the restore view with them, with the OK button always enabled. The data and its property
 * container are built once, on the first call to ShowMaintenanceDialog, and reused afterwards.
 */
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Automation.OMSPlus.Managed;

namespace Siemens.Welrator.Hmi.Transfer
{
    internal class HmiDeviceMaintenanceUARestore : IHmiDeviceMaintenanceExtension
    {
        #region Private Fields

        private IPropertyContainer propertyContainer;
        private IMaintenanceData maintenanceData;
        private INode node;
        private IOmsClientSession omsClientSession;
        private IWorkingContext workingContext;
        private IHmiDeviceMaintenanceCommon hmiDeviceMaintenanceCommon;

        #endregion Private Fields

        #region Public Constructors

        public HmiDeviceMaintenanceUARestore(IWorkingContext workingContext, IOmsClientSession omsClientSession,IHmiDeviceMaintenanceCommon hmiDeviceMaintenanceCommon,  INode node)
        {
            this.workingContext = workingContext;
            this.omsClientSession = omsClientSession;
            this.hmiDeviceMaintenanceCommon = hmiDeviceMaintenanceCommon;
            this.node = node;
        }

        #endregion Public Constructors

        #region Private Properties

        /// <summary>
        /// Built on first read and cached, so device details are fetched once per instance.
        /// </summary>
        private IMaintenanceData MaintenanceData
        {
            get
            {
                return maintenanceData ?? (maintenanceData = GetRestoreMaintenanceData());
            }
        }

        private IPropertyContainer PropertyContainer
        {
            get
            {
                return propertyContainer ?? (propertyContainer = new MaintenanceContainer(MaintenanceData));
            }
        }

        #endregion Private Properties

        #region Public Methods

        /// <summary>
        /// Returns true only for OK, yet always hands back the maintenance data, including after a
        /// cancel.
        /// </summary>
        public bool ShowMaintenanceDialog(out IMaintenanceData maintenanceData)
        {
            var restoreResult = false;

            if (hmiDeviceMaintenanceCommon.GetDialogResult("Siemens.Welrator.Hmi.Transfer.UI.MaintenanceDialog.MaintenanceDialogViewRestore", PropertyContainer, true) == DialogResult.OK)
            {
                restoreResult = true;
            }

            maintenanceData = MaintenanceData;
            return restoreResult;
        }


        public void HandleMessages(ScsClientTransferMessageCode messageCode)
        {
            
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Only the four device fields are filled here; project name, device name and runtime id
        /// are not set.
        /// </summary>
        private IMaintenanceData GetRestoreMaintenanceData()
        {
            var restoreData = new MaintenanceData();
            hmiDeviceMaintenanceCommon.GetDeviceInfo(restoreData, node);
            return restoreData;
        }

        #endregion Private Methods
    }
}
