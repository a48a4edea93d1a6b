/*
 * Pairs each object under an online (right) root with its offline (left) counterpart by asking the
 * online service attached to that root, instead of comparing names. The constructor stores the
 * root and resolves the service once. Merge then walks RightList, resolves each id in the right
 * root's context, and records either a left-to-right pair or an unmatched right entry.
 */
#region Using directives

using System;
using System.Collections.Generic;

using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

#endregion Using directives

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
	public class OfflineOnlineMergeHelper : SortedPairMergeHelper<ObjectId, string>
	{
		#region Constructor

		public OfflineOnlineMergeHelper(IBrowsable rightRoot)
		{
			this.m_RightRoot = rightRoot;
            // The cast throws InvalidCastException if the root passed in is not an ICoreObject.
            this.m_OnlineService = ((ICoreObject)rightRoot).GetCommonService<ISplOnlineService>();
		}

		#endregion Constructor

		#region Public

		public override IMatchLookupTable<ObjectId> Merge()
		{
			// Capacity is the larger list size, e.g. 5 right and 8 left entries give 8.
			MatchLookupTable<ObjectId> lookupTable = new MatchLookupTable<ObjectId>(Math.Max(RightList.Count, LeftList.Count));

			ICoreObject rightRootCore = IecplUtilitiesFacade.Instance.GetCoreObjectFromBrowsable(this.m_RightRoot, true);

			foreach (KeyValuePair<ObjectId, string> entryRight in RightList)
			{
                ICoreObject leftObject = null;

				// Without an online service, leftObject stays null and every right entry is
				// recorded as unmatched.
				if (this.m_OnlineService != null)
					leftObject = this.m_OnlineService.FindOfflineObject(rightRootCore.Context.LookupInstance(entryRight.Key));

				if (leftObject != null)
				{
					lookupTable.AddLeftToRight(leftObject.Id, entryRight.Key);
				}
				else
				{
					lookupTable.AddUnmatchedRight(entryRight.Key);
				}
			}

			return lookupTable;
		}

		#endregion Public

		#region Fields

		private IBrowsable m_RightRoot;
		private ISplOnlineService m_OnlineService;

		#endregion Fields
	}
}
