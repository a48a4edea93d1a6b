/*
 * Exception for data-service wrapper errors. Each constructor forwards to SlExceptionBase, which
 * keeps the error number, sets it to 0 when none is given, and reads it back when the exception is
 * deserialized.
 */
using System;
using System.Runtime.CompilerServices;

namespace TelriVio
{
	[Serializable]
	public class DataSvcWrapperException : SlExceptionBase
	{
		/// <summary>
		/// Used for deserialization; the base constructor restores ErrorNumber from info.
		/// </summary>
		protected DataSvcWrapperException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		public DataSvcWrapperException(string sMessage, int nErrorNumber, Exception InnerException)
			: base(sMessage, nErrorNumber, InnerException)
		{
		}

		public DataSvcWrapperException(string sMessage, Exception InnerException)
			: base(sMessage, InnerException)
		{
		}

		public DataSvcWrapperException(string sMessage, int nErrorNumber)
			: base(sMessage, nErrorNumber)
		{
		}

		public DataSvcWrapperException(string sMessage)
			: base(sMessage)
		{
		}
	}
}
