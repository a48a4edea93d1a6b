using System;

namespace TelriVio
{
    #region Exceptions
	/// <summary>
	/// Represents the exceptions thrown by the wrapper component.
	/// </summary>
	public class DomainSvcException : SlExceptionBase
    {
        #region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DomainSvcException"></see> class by using the given exception description and a duplicate of the error string. 
		/// </summary>
		/// <param name="sMessage">A description of the exception.</param>
		/// <param name="nErrorNumber">The duplicate of the internal error code</param>
		/// <param name="InnerException">An exception that was thrown during processing.</param>
		public DomainSvcException(string sMessage, int nErrorNumber, Exception InnerException) : base(sMessage, nErrorNumber, InnerException)
        {
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="DomainSvcException"></see> class by using the given exception description.
		/// </summary>
		/// <param name="sMessage">A description of the exception.</param>
		/// <param name="InnerException">An exception that was thrown during processing.</param>
		public DomainSvcException(string sMessage, Exception InnerException) : base(sMessage, InnerException)
        {
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="DomainSvcException"></see> class by using the given exception description and a duplicate of the error string.
		/// </summary>
		/// <param name="sMessage">A description of the exception.</param>
		/// <param name="nErrorNumber">The duplicate of the internal error code</param>
		public DomainSvcException(string sMessage, int nErrorNumber) : base(sMessage, nErrorNumber)
        {
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="DomainSvcException"></see> class by using the given exception description.
		/// </summary>
		/// <param name="sMessage">A description of the exception.</param>
		public DomainSvcException(string sMessage) : base(sMessage)
        {
        }
        #endregion
    }
    #endregion
}
