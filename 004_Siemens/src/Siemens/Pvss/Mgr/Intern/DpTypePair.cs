/*
 * Pairs a name with a numeric type and orders pairs by ordinal comparison of the names alone.
 */
using System;

namespace Siemens.Pvss.Mgr.Intern
{
	internal class DpTypePair : IComparable<DpTypePair>
	{
		public string m_Name;

		public uint m_Type;

		public DpTypePair(string name, uint type)
		{
			m_Name = name;
			m_Type = type;
		}

		public virtual int CompareTo(DpTypePair that)
		{
			return string.CompareOrdinal(m_Name, that.m_Name);
		}
	}
}
