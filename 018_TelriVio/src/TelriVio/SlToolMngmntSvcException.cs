using System;
using System.Runtime.Serialization;

namespace TelriVio
{
    /// <summary> 
    /// Derived class to catch Service exception and hand thrown a PI exception within this orperate quest wrapper.
    /// </summary>
    /// <version> Version 1.0 </version>
    [Serializable]
    public class SlToolMngmntSvcException : SlExceptionBase
    {
        /// <summary>
        /// Serializable so the exception can cross application-domain or remoting boundaries; this
        /// constructor restores base state on deserialization.
        /// </summary>
        protected SlToolMngmntSvcException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
        /// <summary>
        /// Keeps the native error number and the causing exception.
        /// </summary>
        public SlToolMngmntSvcException(string sMessage, int nErrorNumber, Exception InnerException)
            : base(sMessage, nErrorNumber, InnerException)
        {

        }

        public SlToolMngmntSvcException(string sMessage, Exception InnerException)
            : base(sMessage, InnerException)
        {

        }

        /// <summary>
        /// Carries the tool management error number without an inner exception.
        /// </summary>
        public SlToolMngmntSvcException(string sMessage, int nErrorNumber)
            : base(sMessage, nErrorNumber)
        {

        }

        public SlToolMngmntSvcException(string sMessage)
            : base(sMessage)
        {

        }
    };
}
