/*
 * Defines AlarmSvcException, a serializable SlExceptionBase subclass whose constructors pass the
 * message, error number and inner exception unchanged to the matching base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace TelriVio
{
    [Serializable]
    public class AlarmSvcException : SlExceptionBase
    {
        /// <summary>
        /// Protected deserialization constructor, kept so a serializer can rebuild the exception
        /// from SerializationInfo.
        /// </summary>
        protected AlarmSvcException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        public AlarmSvcException(string sMessage, int nErrorNumber, Exception InnerException)
            : base(sMessage, nErrorNumber, InnerException)
        {

        }

        public AlarmSvcException(string sMessage, Exception InnerException)
            : base(sMessage, InnerException)
        {

        }

        public AlarmSvcException(string sMessage, int nErrorNumber)
            : base(sMessage, nErrorNumber)
        {

        }

        public AlarmSvcException(string sMessage)
            : base(sMessage)
        {

        }
    }
}
