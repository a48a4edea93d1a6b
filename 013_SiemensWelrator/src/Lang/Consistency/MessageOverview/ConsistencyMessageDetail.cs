/*
 * Adds a message class, text and description to the message identity inherited from
 * ConsistencyMessageRef.
 */
namespace Siemens.Welrator.Lang.Consistency.MessageOverview
{
	internal class ConsistencyMessageDetail : ConsistencyMessageRef
	{
		internal string MessageClass { get; set; }

		internal string Text { get; set; }

		internal string Description { get; set; }
	}
}
