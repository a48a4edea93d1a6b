/*
 * Mutable holder for one data-service item: its path, symbolic name and current value, set by the
 * constructor and changeable through properties that perform no checks.
 */
using System.Runtime.CompilerServices;

namespace TelriVio
{
	public class DataSvcItem
	{
		private string m_sPath;

		private string m_sSymbolicName;

		private object m_oValue;

		public string Path
		{
			get
			{
				return m_sPath;
			}
			set
			{
				m_sPath = value;
			}
		}

		public string SymbolicName
		{
			get
			{
				return m_sSymbolicName;
			}
			set
			{
				m_sSymbolicName = value;
			}
		}

		public object Value
		{
			get
			{
				return m_oValue;
			}
			set
			{
				m_oValue = value;
			}
		}

		public DataSvcItem(string sPath, string sSymbolicName, object oValue)
		{
			m_sPath = sPath;
			m_sSymbolicName = sSymbolicName;
			m_oValue = oValue;
		}
	}
}
