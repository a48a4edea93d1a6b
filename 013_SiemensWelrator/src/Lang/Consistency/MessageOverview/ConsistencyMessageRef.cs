/*
 * Identifies a message by its code; FullId is the code's string form.
 */
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.MessageOverview
{
	internal class ConsistencyMessageRef
	{
		internal ICheckConsistencyMessageCode Id { get; set; }

		internal string FullId { get { return Id.ToString(); } }
	}
}
