/*
 * Defines SlAstServiceException, a serializable SlExceptionBase subclass whose constructors
 * forward every argument unchanged to the matching base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace TelriVio
{
    /// <summary> Derived exception class for any PI exception within AST wrapper.</summary>
    /// <version> Version 1.0 </version>
    [Serializable]
    public class SlAstServiceException : SlExceptionBase
    {
        /// <summary>
        /// Deserialization constructor, used to rebuild the exception from SerializationInfo.
        /// </summary>
        protected SlAstServiceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
        /// <summary>
        /// Only this overload takes both an error number and an inner exception; the others omit
        /// one or both.
        /// </summary>
        public SlAstServiceException(string sMessage, int nErrorNumber, Exception InnerException)
            : base(sMessage, nErrorNumber, InnerException)
        {

        }

        public SlAstServiceException(string sMessage, Exception InnerException)
            : base(sMessage, InnerException)
        {

        }

        public SlAstServiceException(string sMessage, int nErrorNumber)
            : base(sMessage, nErrorNumber)
        {

        }

        public SlAstServiceException(string sMessage)
            : base(sMessage)
        {

        }
    }
}
