/*
 * Immutable record of one LogProblem call, keeping its NetId, message id and parameters so they
 * can be replayed to another logger.
 */
namespace Siemens.Welrator.Lang.Consistency.Scl
{
	internal struct SclConsistencyMessage
	{
		public SclConsistencyMessage(int netId, int messageId, object[] messageParameters)
			: this()
		{
			NetId = netId;
			MessageId = messageId;
			MessageParameters = messageParameters;
		}
		public int NetId { get; }

		public int MessageId { get; }

		public object[] MessageParameters { get; }
	}
}
