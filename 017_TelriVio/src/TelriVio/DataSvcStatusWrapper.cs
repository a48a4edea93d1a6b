/*
 * Status record passed with data-service callbacks; quality, server info and update rate are
 * stored in fields that have no accessors in this class.
 */
using System;
using System.Runtime.CompilerServices;

namespace TelriVio
{
	public class DataSvcStatusWrapper
	{
		/// <summary>
		/// Typed as ValueType, so any struct assigned is boxed and must be cast back.
		/// </summary>
		private ValueType m_TimeStamp;

		private int m_nSequenceNumber;

		private int m_nErrorNo;

		private int m_eQuality;

		private object m_oServerInfo;

		private int m_nUpdateRate;

		public ValueType TimeStamp
		{
			get
			{
				return m_TimeStamp;
			}
			set
			{
				m_TimeStamp = value;
			}
		}

		public int SequenceNumber
		{
			get
			{
				return m_nSequenceNumber;
			}
			set
			{
				m_nSequenceNumber = value;
			}
		}

		public int ErrorNo
		{
			get
			{
				return m_nErrorNo;
			}
			set
			{
				m_nErrorNo = value;
			}
		}
	}
}
