/*
 * Defines TripSvcException, a serializable SlExceptionBase subclass; every constructor hands its
 * arguments straight to the matching SlExceptionBase constructor.
 */
using System;
using System.Runtime.Serialization;

namespace TelriVio
{
    #region Exception class for the TripSvc Wrapper
    /// <summary> Derived exception class for any PI exception within TripSvc wrapper.</summary>
    /// <version> Version 1.0 </version>
    [Serializable]
    public class TripSvcException : SlExceptionBase
    {
        /// <summary>
        /// Deserialization constructor, kept so the exception can be rebuilt from
        /// SerializationInfo.
        /// </summary>
        protected TripSvcException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        /// <summary>
        /// Only this overload combines an error number with an inner exception; the others omit one
        /// or both.
        /// </summary>
        public TripSvcException(string sMessage, int nErrorNumber, Exception InnerException)
            : base(sMessage, nErrorNumber, InnerException)
        {

        }

        public TripSvcException(string sMessage, Exception InnerException)
            : base(sMessage, InnerException)
        {

        }

        public TripSvcException(string sMessage, int nErrorNumber)
            : base(sMessage, nErrorNumber)
        {

        }

        public TripSvcException(string sMessage)
            : base(sMessage)
        {

        }
    }
    #endregion
}
