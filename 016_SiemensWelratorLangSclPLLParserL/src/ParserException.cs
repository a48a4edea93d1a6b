using System;
using System.Runtime.Serialization;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic
{
    /// <summary>
    /// This exception is thrown when an unexpected occurs during semantic
    /// analysis. All exceptions generated in SCL parser are to be thorwn
    /// as this exception so that the context is propogated to the compiler
    /// </summary>
    [Serializable]
    public class ParserException : Exception
    {
        /// <summary>
        /// Stores a string containing the message for the detail exception
        /// </summary>
        private static string s_ExceptionDetail = UtilityClass.GetInstance.GetResourceString(ResourceMessage.SemanticExceptionDueTo);

        /// <summary>
        /// Stores a string containing the message for the exception
        /// that occured with out any detail
        /// </summary>
        private static string s_ExceptionOccured = UtilityClass.GetInstance.GetResourceString(ResourceMessage.SemanticExceptionOccurred);

        /// <summary>
        /// Constructs the ParserException
        /// This constructs an ParserException with default exception message
        /// </summary>
        public ParserException()
                : base(s_ExceptionOccured)
        {
        }

        /// <summary>
        /// Constructs the ParserException with an exception message detail
        /// </summary>
        /// <param name="message">message detail giving the cause of the exception</param>
        public ParserException(String message)
            : base(s_ExceptionDetail + message)
        {
        }

        /// <summary>
        /// Constructs the ParserException with an exception message detail
        /// </summary>
        /// <param name="message">message detail giving the cause of the exception</param>
        /// <param name="innerException">An exception which caused this ParserException</param>
        public ParserException(String message,
                                Exception innerException) :
                base(s_ExceptionDetail + message, innerException)
        {
        }

        /// <summary>
        /// Constructs a new instance of the class with serialized data.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected ParserException(SerializationInfo info, StreamingContext context)
                : base(info, context)
        {
        }
    }
}
