/*
 * Base exception that adds an integer error number to Exception. Constructors that take no number
 * store 0. Serialization writes and reads the number under the "ErrorNumber" key, so the value
 * survives a round trip.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace TelriVio
{
	[Serializable]
	public class SlExceptionBase : Exception
	{
		private int m_nErrorNumber;

		public int ErrorNumber => m_nErrorNumber;

		protected SlExceptionBase(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// GetInt32 throws if the serialized data lacks the ErrorNumber entry that
			// GetObjectData writes.
			m_nErrorNumber = info.GetInt32("ErrorNumber");
		}

		public SlExceptionBase(string sMessage, int nErrorNumber, Exception InnerException)
			: base(sMessage, InnerException)
		{
			m_nErrorNumber = nErrorNumber;
		}

		public SlExceptionBase(string sMessage, Exception InnerException)
			: base(sMessage, InnerException)
		{
			m_nErrorNumber = 0;
		}

		public SlExceptionBase(string sMessage, int nErrorNumber)
			: base(sMessage)
		{
			m_nErrorNumber = nErrorNumber;
		}

		public SlExceptionBase(string sMessage)
			: base(sMessage)
		{
			m_nErrorNumber = 0;
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// A null info is rejected before anything is written to it.
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
			info.AddValue("ErrorNumber", m_nErrorNumber);
			base.GetObjectData(info, context);
		}
	}
}
