/*
 * Stamps a datapoint identifier with its creation time and a due time one cool-down later, ten
 * minutes as set by the static constructor. Instances order by the identifier's type name compared
 * ordinally, then by creation time, and any instance sorts after null.
 */
using System;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr.Intern
{
	internal class CacheFixDpAtRuntime : IComparable<CacheFixDpAtRuntime>, IComparable
	{
		public DpIdentifier m_DpId;

		public DateTime m_Recorded;

		public DateTime m_Due;

		public static TimeSpan cCoolDown;

		public CacheFixDpAtRuntime(DpIdentifier dpId)
		{
			m_DpId = dpId;
			m_Recorded = DateTime.MinValue;
			m_Due = DateTime.MinValue;
			m_Recorded = DateTime.Now;
			m_Due = m_Recorded.Add(cCoolDown);
		}

		public virtual int CompareTo(CacheFixDpAtRuntime that)
		{
			if (object.ReferenceEquals(null, that))
			{
				return 1;
			}
			int order = string.CompareOrdinal(m_DpId._nameDpType, that.m_DpId._nameDpType);
			if (0 == order)
			{
				order = m_Recorded.CompareTo(that.m_Recorded);
			}
			return order;
		}

		public virtual int CompareTo(object obj)
		{
			if (!(obj is CacheFixDpAtRuntime that))
			{
				return -1;
			}
			return CompareTo(that);
		}

		static CacheFixDpAtRuntime()
		{
			cCoolDown = TimeSpan.FromMinutes(10.0);
		}
	}
}
