/*
 * Defines PiSvcException, a serializable SlExceptionBase subclass whose constructors hand message,
 * error number and inner exception straight to SlExceptionBase.
 */
using System;
using System.Runtime.Serialization;

namespace TelriVio
{
    [Serializable]
    public class PiSvcException : SlExceptionBase
    {
        /// <summary>
        /// Protected so only deserialization and subclasses use it; it rebuilds the exception from
        /// SerializationInfo.
        /// </summary>
        protected PiSvcException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        public PiSvcException(string sMessage, int nErrorNumber, Exception InnerException)
            : base(sMessage, nErrorNumber, InnerException)
        {

        }

        public PiSvcException(string sMessage, Exception InnerException)
            : base(sMessage, InnerException)
        {

        }

        public PiSvcException(string sMessage, int nErrorNumber)
            : base(sMessage, nErrorNumber)
        {

        }

        public PiSvcException(string sMessage)
            : base(sMessage)
        {

        }
    }
}
