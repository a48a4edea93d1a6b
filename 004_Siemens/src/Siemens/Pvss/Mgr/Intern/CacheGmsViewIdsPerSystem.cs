/*
 * Caches the view ids found for each system, and resolves them again by system number and view
 * type. recordViewIdForType fills an instance from tree nodes. The static resolvers read instances
 * from Engine.s_DictViewIdsPerSystem, keyed by system number, so an instance must be stored there
 * before lookups can find it.
 */
using System.Collections.Generic;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr.Intern
{
	internal class CacheGmsViewIdsPerSystem
	{
		public uint m_ViewIdManagement;

		public uint m_ViewIdApplication;

		public uint m_ViewIdLogical;

		public uint m_ViewIdPhysical;

		public List<uint> m_ViewIdUser;

		private uint m_SystemNumber;

		public CacheGmsViewIdsPerSystem(uint systemNumber)
		{
			// uint.MaxValue marks a view id that has not been recorded yet, and the resolvers pass
			// it through unchanged.
			m_ViewIdManagement = uint.MaxValue;
			m_ViewIdApplication = uint.MaxValue;
			m_ViewIdLogical = uint.MaxValue;
			m_ViewIdPhysical = uint.MaxValue;
			m_ViewIdUser = new List<uint>();
			m_SystemNumber = systemNumber;
		}

		/// <summary>
		/// For the four fixed types, only the first node with a non-null view sets the id and later
		/// nodes are ignored. User view ids accumulate, and each is added once. Any other view type
		/// changes nothing.
		/// </summary>
		public void recordViewIdForType(eCnsViewType viewType, CnsTreeNode cnt)
		{
			if (eCnsViewType.MANAGEMENT == viewType)
			{
				if (uint.MaxValue == m_ViewIdManagement)
				{
					CnsView cnsView = cnt.CnsView;
					if (!object.ReferenceEquals(null, cnsView))
					{
						m_ViewIdManagement = cnsView.ViewId;
					}
				}
			}
			else if (eCnsViewType.APPLICATION == viewType)
			{
				if (uint.MaxValue == m_ViewIdApplication)
				{
					CnsView cnsView2 = cnt.CnsView;
					if (!object.ReferenceEquals(null, cnsView2))
					{
						m_ViewIdApplication = cnsView2.ViewId;
					}
				}
			}
			else if (eCnsViewType.LOGICAL == viewType)
			{
				if (uint.MaxValue == m_ViewIdLogical)
				{
					CnsView cnsView3 = cnt.CnsView;
					if (!object.ReferenceEquals(null, cnsView3))
					{
						m_ViewIdLogical = cnsView3.ViewId;
					}
				}
			}
			else if (eCnsViewType.PHYSICAL == viewType)
			{
				if (uint.MaxValue == m_ViewIdPhysical)
				{
					CnsView cnsView4 = cnt.CnsView;
					if (!object.ReferenceEquals(null, cnsView4))
					{
						m_ViewIdPhysical = cnsView4.ViewId;
					}
				}
			}
			else if (eCnsViewType.USER == viewType)
			{
				CnsView cnsView5 = cnt.CnsView;
				if (!object.ReferenceEquals(null, cnsView5) && !m_ViewIdUser.Contains(cnsView5.ViewId))
				{
					m_ViewIdUser.Add(cnsView5.ViewId);
				}
			}
		}

		/// <summary>
		/// Returns uint.MaxValue when the system is not cached, the type matches no case, or no id
		/// was recorded. For USER it returns the first recorded user id.
		/// </summary>
		public static uint resolveViewId(uint systemNumber, eCnsViewType viewType)
		{
			uint result = uint.MaxValue;
			if (Engine.s_DictViewIdsPerSystem.TryGetValue(systemNumber, out var value))
			{
				switch (viewType)
				{
				case eCnsViewType.MANAGEMENT:
					result = value.m_ViewIdManagement;
					break;
				case eCnsViewType.APPLICATION:
					result = value.m_ViewIdApplication;
					break;
				case eCnsViewType.LOGICAL:
					result = value.m_ViewIdLogical;
					break;
				case eCnsViewType.PHYSICAL:
					result = value.m_ViewIdPhysical;
					break;
				case eCnsViewType.USER:
					result = ((value.m_ViewIdUser.Count <= 0) ? uint.MaxValue : value.m_ViewIdUser[0]);
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Appends ids in the order of arrViewType, so a type repeated in the array gives repeated
		/// entries, and USER adds every user id. For example, {LOGICAL, USER} with user ids 5 and 9
		/// gives [logical id, 5, 9]. A null array or an uncached system gives an empty list.
		/// </summary>
		public static List<uint> resolveViewIds(uint systemNumber, eCnsViewType[] arrViewType)
		{
			List<uint> list = new List<uint>(10);
			if (!object.ReferenceEquals(null, arrViewType) && Engine.s_DictViewIdsPerSystem.TryGetValue(systemNumber, out var value))
			{
				int start = 0;
				int last = arrViewType.Length - 1;
				int index = start;
				while (true)
				{
					int current = index;
					int limit = last;
					if (current > limit)
					{
						break;
					}
					switch (arrViewType[index])
					{
					case eCnsViewType.MANAGEMENT:
						list.Add(value.m_ViewIdManagement);
						break;
					case eCnsViewType.APPLICATION:
						list.Add(value.m_ViewIdApplication);
						break;
					case eCnsViewType.LOGICAL:
						list.Add(value.m_ViewIdLogical);
						break;
					case eCnsViewType.PHYSICAL:
						list.Add(value.m_ViewIdPhysical);
						break;
					case eCnsViewType.USER:
						list.AddRange(value.m_ViewIdUser);
						break;
					}
					checked
					{
						index++;
					}
				}
			}
			return list;
		}
	}
}
