/*
 * Writes a list of DP values through the native DpSet in batches, one batch per config type taken
 * from each value's identifier, in the order each type first appears. After each batch it updates
 * the loaded import replies and the progress, then it finishes through final, which launches the
 * next dropper.
 */
using System;
using System.Collections.Generic;
using Siemens.Gms.Mgr.Dp;
using Siemens.Pvss.Mgr;
using Siemens.Pvss.Mgr.Exc;
using Siemens.Pvss.Mgr.Types;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr.Intern
{
	[System.Reflection.DefaultMember("Item")]
	class DropperHlwaDpSetSimple :
		DropperBase<DpVariant>
	{
		List<DpVariant> m_ListOnGoing;
		/// <summary>
		/// Selects the third DpSet argument: true only for Internal.
		/// </summary>
		HlwaMode m_Hlwa;

		public enum HlwaMode
		{
			Simple,
			Internal
		}

		public DropperHlwaDpSetSimple(IInvCascadeServer invSrv, HlwaMode hlwa)
		: base(invSrv, "DropperHlwaDpSetSimple")
		{
			m_ListOnGoing = null;
			m_Hlwa = hlwa;
		}

		/// <summary>
		/// Writes the items group by group (one config type per write), counts the progress, and
		/// finishes the step.
		/// </summary>
		public override void drop(VisitFmt vfTrace)
		{
			DpVariant[] group;
			// GetForGroup regroups the whole list on every call and returns null past the last
			// group, which ends the loop. For items with config types A, B, A, group 0 holds both
			// A items, group 1 holds B, and group 2 is null.
			for (Int32 groupId = 0; null != (group = GetForGroup(this, groupId)); groupId++)
			{
				global::NativeHalf.DpSet(m_InvSrv, group, HlwaMode.Internal == m_Hlwa);
				markForUpdate(group);
				dropProgress(group.Length);
			}
			final(vfTrace);
		}
		/// <summary>
		/// Returns null for a null list or a group index at or beyond the number of distinct config
		/// types.
		/// </summary>
		public static DpVariant[] GetForGroup(IList<DpVariant> iList, Int32 groupId)
		{
			List<DpVariant> sameGroup = null;
			if (!Object.ReferenceEquals(null, iList))
			{
				List<DpIdentifier> order = new List<DpIdentifier>(iList.Count);
				Dictionary<DpIdentifier, List<DpVariant>> dictionary =
					new Dictionary<DpIdentifier, List<DpVariant>>(iList.Count);
				sameGroup = null;
				foreach (DpVariant dst in iList)
				{
					DpIdentifier config = dst._dpIdentifier.ToConfigType();
					if (!dictionary.TryGetValue(config, out sameGroup))
					{
						sameGroup = new List<DpVariant>();
						dictionary.Add(config, sameGroup);
						order.Add(config);
					}
					sameGroup.Add(dst);
				}
				if (groupId < order.Count)
				{
					return dictionary[order[groupId]].ToArray();
				}
			}
			return null;
		}
	}
}
