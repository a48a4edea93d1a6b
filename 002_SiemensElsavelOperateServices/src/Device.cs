using System;
using System.ComponentModel;                // class BackgroundWorker
using TelriVio;

namespace Siemens.Elsavel.Operate.Services
{
    /// <summary>
    /// Class to enable access to a storage devices
    /// </summary>
    public class Device : IDisposable
    {
        #region Public members

        /// <summary>
        /// Constructor
        /// </summary>
        public Device()
        {
            Logging.StepIn(SvcEnum.FileSvc, "Device.Device");
            try
            {
                // Any wrapper failure is rethrown as FileSvcException carrying only the message
                // text.
                m_slFileSvcWrap = new FileSvcWrapper("");
            }
            catch (Exception e)
            {
                throw new FileSvcException(e.Message);
            }
            // With a null name, DeviceType, Mounted, FreeSpace, UsedSpace and Subscribe all throw
            // ArgumentNullException. Such an instance can only report a null DeviceName and be
            // disposed.
            m_sDeviceName = null;

            // init background worker
            m_BackWorkerMounted = new BackgroundWorker();
            m_BackWorkerUnmounted = new BackgroundWorker();
            // Client delegates are called from these workers, not from the notifier's callback.
            m_BackWorkerMounted.DoWork += new DoWorkEventHandler(OnDoBackgroundMounted);
            m_BackWorkerUnmounted.DoWork += new DoWorkEventHandler(OnDoBackgroundUnmounted);
            Logging.StepOut(SvcEnum.FileSvc, "Device.Device");
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceName">identifier for the device</param>
        public Device(string deviceName)
        {
            Logging.StepIn(SvcEnum.FileSvc, "Device.Device");
            try
            {
                m_slFileSvcWrap = new FileSvcWrapper("");
            }
            catch (Exception e)
            {
                throw new FileSvcException(e.Message);
            }
            m_sDeviceName = deviceName;

            // init background worker
            m_BackWorkerMounted = new BackgroundWorker();
            m_BackWorkerUnmounted = new BackgroundWorker();
            m_BackWorkerMounted.DoWork += new DoWorkEventHandler(OnDoBackgroundMounted);
            m_BackWorkerUnmounted.DoWork += new DoWorkEventHandler(OnDoBackgroundUnmounted);
            if (m_sDeviceName == null)
            {
                throw new ArgumentNullException();
            }
            Logging.StepOut(SvcEnum.FileSvc, "Device.Device");
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~Device()
        {
            // The finalizer passes false, so the workers are left alone and only the wrapper is
            // disposed.
            Dispose(false);
        }

        /// <summary>
        /// Disposing
        /// </summary>
        public void Dispose()
        {
            Logging.StepIn(SvcEnum.FileSvc, "Device.Dispose");
            Dispose(true);
            GC.SuppressFinalize(this);
            Logging.StepOut(SvcEnum.FileSvc, "Device.Dispose");
        }


        /// <summary>
        /// Get the name of the device
        /// </summary>
        public string DeviceName
        {
            get
            {
                return m_sDeviceName;
            }
        }

        /// <summary>
        /// returns the type of the device
        /// </summary>
        public DeviceType DeviceType
        {
            get
            {
                if (m_sDeviceName == null)
                {
                    throw new ArgumentNullException();
                }
                // Each query opens its own wrapper and disposes it afterwards. m_slFileSvcWrap is
                // used only for mount notifications. The value is read again on every access; the
                // field keeps just the last result.
                FileSvcWrapper fileSvc;
                try
                {
                    fileSvc = new FileSvcWrapper("");
                    int drivetype = fileSvc.GetDriveType(m_sDeviceName);
                    // Drive codes without a matching case map to UNDEFINED.
                    m_eDeviceType = MakeDeviceType(drivetype);
                }
                catch (Exception e)
                {
                    throw new FileSvcException(e.Message);
                }
                fileSvc.Dispose();
                fileSvc = null;
                return m_eDeviceType;
            }
        }

        /// <summary>
        /// return information if the devices are mounted
        /// </summary>
        public bool Mounted
        {
            get
            {
                if (m_sDeviceName == null)
                {
                    throw new ArgumentNullException();
                }
                FileSvcWrapper fileSvc;
                try
                {
                    fileSvc = new FileSvcWrapper("");
                    m_bMounted = fileSvc.DriveMounted(m_sDeviceName);
                }
                catch (Exception e)
                {
                    throw new FileSvcException(e.Message);
                }
                fileSvc.Dispose();
                fileSvc = null;
                return m_bMounted;
            }
        }

        /// <summary>
        /// return the number of free bytes
        /// </summary>
        public long FreeSpace
        {
            get
            {
                if (m_sDeviceName == null)
                {
                    throw new ArgumentNullException();
                }
                FileSvcWrapper fileSvc;
                try
                {
                    fileSvc = new FileSvcWrapper("");
                    // The result is a byte count held as long.
                    m_lFreeSpace = fileSvc.DiskFreeSpace(m_sDeviceName);
                }
                catch (Exception e)
                {
                    throw new FileSvcException(e.Message);
                }
                fileSvc.Dispose();
                fileSvc = null;
                return m_lFreeSpace;
            }
        }

        /// <summary>
        /// return the number of used bytes
        /// </summary>
        public long UsedSpace
        {
            get
            {
                if (m_sDeviceName == null)
                {
                    throw new ArgumentNullException();
                }
                FileSvcWrapper fileSvc;
                try
                {
                    fileSvc = new FileSvcWrapper("");
                    m_lUsedSpace = fileSvc.DiskUsedSpace(m_sDeviceName);
                }
                catch (Exception e)
                {
                    throw new FileSvcException(e.Message);
                }
                fileSvc.Dispose();
                fileSvc = null;
                return m_lUsedSpace;
            }
        }

        /// <summary>
        /// subscribe for notification of mounting/unmounting a device
        /// </summary>
        /// <param name="mt">method to be called when a device is mounted</param>
        /// <param name="un">method to be called when a device is unmounted</param>
        public void Subscribe(DeviceMounted mt, DeviceUnMounted un)
        {
            // While registered, further calls are ignored, so new delegates do not replace the
            // stored ones. If registration returns false, m_bRegistered stays false and a later
            // call tries again.
            if (!m_bRegistered)
            {
                if (m_sDeviceName == null)
                {
                    throw new ArgumentNullException();
                }
                // Either delegate may be null. That notice is then dropped in the worker.
                m_dDriveMounted = mt;
                m_dDriveUnmounted = un;
                try
                {
                    m_bRegistered = m_slFileSvcWrap.RegisterForNotifies(m_sDeviceName, 
                        new SlMounted(OnSlMounted), 
                        new SlUnmounted(OnSlUnmounted));
                }
                catch (Exception e)
                {
                    throw new FileSvcException(e.Message);
                }
            }
        }

        /// <summary>
        /// when called then the client is to be unregistered for mounting/unmounting notifications
        /// </summary>
        public void UnSubscribe()
        {
            // If not registered, this does nothing. The stored delegates are kept.
            if (m_bRegistered)
            {
                try
                {
                    m_bRegistered = m_slFileSvcWrap.UnregisterFromNotifies();
                }
                catch (Exception e)
                {
                    throw new FileSvcException(e.Message);
                }
            }
        }
        #endregion

        #region private methods
        private DeviceType MakeDeviceType(int slDriveType)
        {
            DeviceType DevType = DeviceType.UNDEFINED;

            // The UNKNOWN case and the default both give UNDEFINED, so callers see one value for
            // any unrecognised drive.
            switch (slDriveType)
            {
                case (int)FileSvcWrapper.SlDriveTypeEnum.SL_DRIVE_TYPE_DRIVE_FIXED:
                    DevType = DeviceType.FIXED;                                     // hard disk or flash drive
                    break;

                case (int)FileSvcWrapper.SlDriveTypeEnum.SL_DRIVE_TYPE_DRIVE_REMOVABLE:
                    DevType = DeviceType.REMOVABLE;                                     // Memory Card
                    break;

                case (int)FileSvcWrapper.SlDriveTypeEnum.SL_DRIVE_TYPE_DRIVE_REMOTE:
                    DevType = DeviceType.REMOTE;                                     // network drive
                    break;

                case (int)FileSvcWrapper.SlDriveTypeEnum.SL_DRIVE_TYPE_DRIVE_CDROM:
                    DevType = DeviceType.CDROM;
                    break;

                case (int)FileSvcWrapper.SlDriveTypeEnum.SL_DRIVE_TYPE_DRIVE_RAMDISK:
                    DevType = DeviceType.RAMDISK;
                    break;

                case (int)FileSvcWrapper.SlDriveTypeEnum.SL_DRIVE_TYPE_DRIVE_UNKNOWN:
                    DevType = DeviceType.UNDEFINED;
                    break;

                default:
                    DevType = DeviceType.UNDEFINED;
                    break;
            }
            return DevType;
        }

        private void OnSlMounted(string drivePath)
        {
            // The path goes to the worker as its argument, so a second mount cannot replace it.
            // RunWorkerAsync throws InvalidOperationException while a worker is still busy, so a
            // mount notice that comes while the previous client delegate runs gets a new worker.
            DataSvc.IdleWorker(ref m_BackWorkerMounted, new DoWorkEventHandler(OnDoBackgroundMounted)).RunWorkerAsync(drivePath);
        }

        private void OnSlUnmounted(string drivePath)
        {
            // As with mounting, the path is the worker's argument and a busy worker is replaced.
            DataSvc.IdleWorker(ref m_BackWorkerUnmounted, new DoWorkEventHandler(OnDoBackgroundUnmounted)).RunWorkerAsync(drivePath);
        }

        private void OnDoBackgroundMounted(object sender, DoWorkEventArgs e)
        {
            if (m_dDriveMounted != null)
            {
                m_dDriveMounted((string)e.Argument);
            }
        }

        private void OnDoBackgroundUnmounted(object sender, DoWorkEventArgs e)
        {
            if (m_dDriveUnmounted != null)
            {
                m_dDriveUnmounted((string)e.Argument);
            }
        }
        #endregion

        #region Private members

        private bool m_bIsDisposed;                     //!< Object is already disposed
        private FileSvcWrapper m_slFileSvcWrap;         //!< Data member pointing to the wrapper class
        private string m_sDeviceName;                   //!< drive path as a string
        private DeviceType m_eDeviceType;               //!< device type
        private bool m_bMounted;                        //!< indicating wheter is a device is mounted or not
        private long m_lFreeSpace;                      //!< number of bytes
        private long m_lUsedSpace;                      //!< number of bytes
        private bool m_bRegistered;                     //!< status of this objects subscription
        private DeviceMounted m_dDriveMounted;          //!< client to be called after a device was mounted
        private DeviceUnMounted m_dDriveUnmounted;      //!< client to be called after a device was unmounted
        private BackgroundWorker m_BackWorkerMounted;   //!< background thread
        private BackgroundWorker m_BackWorkerUnmounted; //!< background thread
        #endregion
        #region IDisposable Member
        /// <summary>
        /// Overwritten dispose function
        /// </summary>
        /// <param name="disposing">parameter defines the usage of the function</param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated calls no-ops. The workers are disposed only from Dispose();
            // the wrapper is disposed on both paths.
            if (!m_bIsDisposed)
            {
                if (disposing)
                {
                    m_BackWorkerMounted.Dispose();
                    m_BackWorkerMounted = null;

                    m_BackWorkerUnmounted.Dispose();
                    m_BackWorkerUnmounted = null;
                }

                m_slFileSvcWrap.Dispose();
                m_slFileSvcWrap = null;
            }
            m_bIsDisposed = true;
        }
        #endregion

    }
}
