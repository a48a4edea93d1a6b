using System;


namespace Siemens.Elsavel.Operate.Services
{
    /// <summary>
    /// this class is useful for JobLists and clientdata
    /// if they do not provide timestamps and SequenceNumbers, a zero status info may be created
    /// </summary>
    public class DataSvcStatus
    {
        /// <summary>
        /// Constructor, initializes a status info that is not ok.
        /// </summary>
        public DataSvcStatus()
        {
            // The default state is the only one where ErrorNo is 0 but Ok is false. Assigning
            // ErrorNo afterwards, even 0, recomputes Ok, so that state cannot be restored.
            m_TimeStamp = default(DateTime);
            m_nErrorNo = 0;
            m_nSequenceNumber = 0;
            m_bOk = false;
        }

        /// <summary>
        /// Constructor to create a status info
        /// </summary>
        public DataSvcStatus(DateTime Timestamp, int SequenceNo, int ErrorNo)
        {
            m_TimeStamp = Timestamp;
            m_nSequenceNumber = SequenceNo;
            m_nErrorNo = ErrorNo;
            // Ok follows ErrorNo: 0 gives true, and any other value, negative included, gives
            // false.
            if (ErrorNo == 0)
            {
                m_bOk = true;
            }
            else
            {
                m_bOk = false;
            }
        }
        #region Public Methods

        /// <summary>
        /// Ok has no setter. Only the constructors and the ErrorNo setter change it.
        /// </summary>
        public bool Ok
        {
            get
            {
                return m_bOk;
            }
        }

        /// <summary>
        /// TimeStamp and SequenceNumber are stored as given and never affect Ok.
        /// </summary>
        public DateTime TimeStamp
        {
            get
            {
                return m_TimeStamp;
            }
            set
            {
                m_TimeStamp = value;
            }
        }
        
        public int SequenceNumber
        {
            get
            {
                return m_nSequenceNumber;
            }
            set
            {
                m_nSequenceNumber = value;
            }
        }
        
        public int ErrorNo
        {
            get
            {
                return m_nErrorNo;
            }
            set
            {
                m_nErrorNo = value;
                // This keeps the rule Ok == (ErrorNo == 0). For example, ErrorNo = 5 sets Ok
                // false, and a later ErrorNo = 0 sets it true again.
                if (m_nErrorNo == 0)
                {
                    m_bOk = true;
                }
                else
                {
                    m_bOk = false;
                }
            }
        }

        /// <summary>
        /// Not implemented yet.
        /// </summary>
        public SlQualityEnum Quality
        {
            get 
            {
                throw new NotImplementedException("Quality is not implemented yet");
            }
            set 
            {
                throw new NotImplementedException("Quality is not implemented yet");
            }
        }

        /// <summary>
        /// Not implemented yet.
        /// </summary>
        public object ServerInfo
        {
            get 
            {
                throw new NotImplementedException("ServerInfo is not implemented yet");
            }
            set 
            {
                throw new NotImplementedException("ServerInfo is not implemented yet");
            }
        }

        /// <summary>
        /// Not implemented yet.
        /// </summary>
        public UInt64 UpdateRate
        {
            get 
            {
                throw new NotImplementedException("UpdateRate is not implemented yet");
            }
            set 
            {
                throw new NotImplementedException("UpdateRate is not implemented yet");
            }
        }
        #endregion

        #region Private members
        private DateTime m_TimeStamp;   //!< time stamp of last update
        private int m_nSequenceNumber;
        private int m_nErrorNo;
        private bool m_bOk;             //!< = true, if ErrorNo == 0
        #endregion
    }
}
