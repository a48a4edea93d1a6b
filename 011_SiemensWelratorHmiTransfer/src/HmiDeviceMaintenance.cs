using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.Utah.Device;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// The class provides device maintenance operations.
    /// </summary>
    internal abstract class HmiDeviceMaintenance : HmiDownloadBase, IHmiDeviceMaintenance
    {
        /// <summary>
        /// Device-specific prosave parameters
        /// </summary>
        protected ProSaveParameter proSaveParameter;

        private IProSaveAutomationEx proSaveAutomationEx;

        /// <summary>
        /// Gets or sets the prosave automation interface.
        /// </summary>
        /// <value>
        /// The prosave automation interface.
        /// </value>
        public IProSaveAutomationEx ProSaveAutomationEx
        {
            get
            {
                // Created on first read, not in the constructor. Assigning null through the setter
                // makes the next read build a fresh ProSaveAutomationExClass, so this getter never
                // returns null.
                return proSaveAutomationEx ?? (proSaveAutomationEx = new ProSaveAutomationExClass());
            }
            set
            {
                // Lets a caller supply its own implementation before the first read; a value set
                // here replaces any instance already created.
                proSaveAutomationEx = value;
            }
        }

        private delegate bool AsyncExecuteCmdCaller(
           string bstrDeviceType,
           string bstrCmd,
           string bstrDeviceLink,
           string bstrDeviceParameter,
           string bstrAdditionCommandParameter,
           int fSilent,
           ref object pvLangid,
           ref object pbstrError,
           ref object pvReserved);

        /// <summary>
        /// Initializes a new instance of the <see cref="HmiDeviceMaintenance"/> class.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="workingContext">The working context.</param>
        public HmiDeviceMaintenance(IHmiDevice device, IWorkingContext workingContext)
            : base(device, workingContext)
        {
        }

        /// <summary>
        /// Stays null until DevMapping is first read.
        /// </summary>
        private DeviceMapping devMapping;

        public DeviceMapping DevMapping
        {
            // Built once from the Device value current at first access and never rebuilt. There is
            // no setter, so a mapping for a different device needs a new maintenance instance.
            get { return devMapping ?? (devMapping = new DeviceMapping(Device)); }
        }


        /// <summary>
        /// Begins to back transfer the device.
        /// </summary>
        /// <summary>
        /// Runs one command of the maintenance tool for the device (BACKUP, RESTORE, LICENSE, ADDON, OSUPDATE) with the
        /// connection of the ProSave parameters, and waits for it.
        /// </summary>
        /// <returns>true when the tool reports the command as done.</returns>
        protected bool StartProSaveAction(string command, string additionalParameter)
        {
            object languageId = System.Threading.Thread.CurrentThread.CurrentUICulture.LCID;
            object error = null;
            object reserved = null;
            string deviceType = proSaveParameter != null && proSaveParameter.ProSaveName != null ? proSaveParameter.ProSaveName : DevMapping.ProSaveDeviceName;
            string deviceLink = proSaveParameter != null ? proSaveParameter.TransferMode : null;
            string deviceParameter = proSaveParameter != null ? proSaveParameter.TransferParameter : null;
            AsyncExecuteCmdCaller caller = ProSaveAutomationEx.ExecuteCmd;
            System.IAsyncResult pending = caller.BeginInvoke(deviceType, command, deviceLink, deviceParameter, additionalParameter, 0,
                ref languageId, ref error, ref reserved, null, null);
            return caller.EndInvoke(ref languageId, ref error, ref reserved, pending);
        }

        public virtual void BackTransfer()
        {
        }

        /// <summary>
        /// Begins to backup the device.
        /// </summary>
        /// <param name="backupFile">The name of backup file.</param>
        /// <param name="backupType">The type of backup.</param>
        public virtual void Backup(string backupFile, string backupType)
        {
        }


        /// <summary>
        /// Begins to Restore the device.
        /// </summary>
        /// <param name="restoreFile">The name of restore file.</param>
        public virtual void Restore(string restoreFile)
        {
        }

        /// <summary>
        /// Begins to install license on the device.
        /// </summary>
        public virtual void License()
        {           
        }


        /// <summary>
        /// Begins to install authorize on the device.
        /// </summary>
        public virtual void Authorize()
        {            
        }

        /// <summary>
        /// Begins to install options on the device.
        /// </summary>
        public virtual void Options()
        {
        }

        /// <summary>
        /// Begins to update system system operation system.
        /// </summary>
        public virtual void OSUpdate()
        {
        }

        /// <summary>
        /// Begins to update systemboot loader.
        /// </summary>
        public virtual void BootLoaderUpdate()
        {
        }
    }
}
