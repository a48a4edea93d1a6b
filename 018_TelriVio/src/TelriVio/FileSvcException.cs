/*
 * Defines FileSvcException, a serializable SlExceptionBase subclass; each constructor forwards its
 * arguments unchanged to the base constructor with the same parameters.
 */
using System;
using System.Runtime.Serialization;

namespace TelriVio
{
    [Serializable]
    public class FileSvcException : SlExceptionBase
    {
        /// <summary>
        /// Deserialization constructor; the serializer uses it to restore the exception's state
        /// from SerializationInfo.
        /// </summary>
        protected FileSvcException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        public FileSvcException(string sMessage, int nErrorNumber, Exception InnerException)
            : base(sMessage, nErrorNumber, InnerException)
        {

        }

        public FileSvcException(string sMessage, Exception InnerException)
            : base(sMessage, InnerException)
        {

        }

        public FileSvcException(string sMessage, int nErrorNumber)
            : base(sMessage, nErrorNumber)
        {

        }

        public FileSvcException(string sMessage)
            : base(sMessage)
        {

        }
    }
}
