/*
 * Defines TraceDataRecorderException, a serializable SlExceptionBase subclass whose constructors
 * forward message, error number and inner exception unchanged to the base constructor with the
 * same parameters.
 */
using System;
using System.Runtime.Serialization;

namespace TelriVio
{
    #region Exception class for the SlTrace Service Wrapper
    /// <summary> 
    /// Exception thrown by the Trace Service Wrapper.
    /// </summary>
    /// <version> $Revision: 1.1 $ </version>
    [Serializable]
    public class TraceDataRecorderException : SlExceptionBase
    {
        /// <summary>
        /// Protected deserialization constructor; a serializer calls it to restore the exception's
        /// state from SerializationInfo.
        /// </summary>
        protected TraceDataRecorderException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
        /// <summary>
        /// The fullest overload, carrying message, error number and inner exception; the three
        /// below drop one or both of the last two.
        /// </summary>
        public TraceDataRecorderException(string sMessage, int nErrorNumber, Exception InnerException)
            : base(sMessage, nErrorNumber, InnerException)
        {

        }
        public TraceDataRecorderException(string sMessage, Exception InnerException)
            : base(sMessage, InnerException)
        {

        }
        public TraceDataRecorderException(string sMessage, int nErrorNumber)
            : base(sMessage, nErrorNumber)
        {

        }
        public TraceDataRecorderException(string sMessage)
            : base(sMessage)
        {

        }
    };
    #endregion
}
