/*
 * Holds everything read for one consistency message: its identity parts, its tags, optional check
 * and repair details and an optional repair reference.
 */
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.MessageOverview
{
	internal class ConsistencyMessageWithDetails
	{
		internal string ComponentId { get; set; }

		internal string ComponentScope { get; set; }

		internal int ProductId { get; set; }

		internal int LocalId { get; set; }

		internal ConsistencyMessageTags Tags { get; set; }

		internal ConsistencyMessageDetail CheckMessage { get; set; }

		internal ConsistencyMessageDetail RepairMessage { get; set; }

		internal ConsistencyMessageRef RepairMessageRef { get; set; }

		internal bool IsRepairable
		{
			get
			{
				// A message counts as repairable when its own repair message has class Success or
				// when a repair reference exists.
				return (RepairMessage != null && RepairMessage.MessageClass.Equals("Success")) || RepairMessageRef != null;
			}
		}

		internal string RepairMessageFullId
		{
			get
			{
				// An own repair message takes precedence over a reference; with neither, the id is
				// an empty string.
				if (RepairMessage != null)
				{
					return RepairMessage.FullId;
				}
		
				if (RepairMessageRef != null)
				{
					return RepairMessageRef.FullId;
				}

				return string.Empty;
			}
		}

		public bool HasCheckMessage
		{
			get
			{
				return CheckMessage != null;
			}
		}

		public bool HasRepairMessage
		{
			get
			{
				return RepairMessage != null;
			}
		}
	}
}
