/*
 * Holds the outcome of a drive service call as a success flag, an error number and a device
 * configuration activity, all settable only from within the assembly.
 */
namespace Siemens.Elsavel.Operate.Services
{
    /// <summary>
    ///     Represents the status of the drive services.
    /// </summary>
    public class DrivesSvcStatus
    {

        #region Properties

        private bool m_bOk;
        public bool Ok { get { return m_bOk; } internal set {m_bOk = value; } }

        private int m_nErrorNo;
        public int ErrorNo { get { return m_nErrorNo; } internal set {m_nErrorNo = value; } }

        private DeviceConfigActivity m_dcsStatus;
        public DeviceConfigActivity DeviceConfigStatus { get { return m_dcsStatus; } internal set{ m_dcsStatus = value;}} 

        #endregion

        
        /// <summary>
        /// Starts as not OK with error number zero and no device configuration action.
        /// </summary>
        public DrivesSvcStatus()
        {
            m_bOk = false;
            m_nErrorNo = 0;
            m_dcsStatus = DeviceConfigActivity.SNX_STATE_NO_ACTION;
        }

        public DrivesSvcStatus(int errorNo)
        {
            m_nErrorNo = errorNo;

            // Ok follows the error number: zero gives true, any other value, such as 5, gives
            // false; DeviceConfigStatus is not assigned here, so it keeps the enum's default
            // value.
            if (errorNo != 0)
            {
                m_bOk = false;
            }
            else
            {
                m_bOk = true;
            }
        }
    }
}
