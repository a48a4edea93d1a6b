/*
 * Exception for archive service errors. Every constructor forwards to SlExceptionBase, which
 * stores the error number, uses 0 when none is given, and restores the number on deserialization.
 */
using System;
using System.Runtime.CompilerServices;

namespace TelriVio
{
	[Serializable]
	public class ArchiveSvcException : SlExceptionBase
	{
		/// <summary>
		/// Used for deserialization; the base constructor reads ErrorNumber back from info.
		/// </summary>
		protected ArchiveSvcException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		public ArchiveSvcException(string sMessage, int nErrorNumber, Exception InnerException)
			: base(sMessage, nErrorNumber, InnerException)
		{
		}

		public ArchiveSvcException(string sMessage, Exception InnerException)
			: base(sMessage, InnerException)
		{
		}

		public ArchiveSvcException(string sMessage, int nErrorNumber)
			: base(sMessage, nErrorNumber)
		{
		}

		public ArchiveSvcException(string sMessage)
			: base(sMessage)
		{
		}
	}
}
