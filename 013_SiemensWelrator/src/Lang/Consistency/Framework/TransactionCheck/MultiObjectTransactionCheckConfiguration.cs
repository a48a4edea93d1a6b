/*
 * Configures a manual-mode transaction check that spans several objects and is built around an
 * IMultiObjectCheckOnTransaction client. Only messages flagged ShowInCheckMarkEditors are relevant
 * to it.
 */
namespace Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck
{
    using JetBrains.Annotations;
    using Siemens.Welrator.PlcLanguages.Consistency;

    internal class MultiObjectTransactionCheckConfiguration : MultiObjectCheckConfigurationBase
    {
        public MultiObjectTransactionCheckConfiguration([NotNull] IMultiObjectCheckOnTransaction transactionCheckClient, bool isHighLevelCheck)
            : base(transactionCheckClient, isHighLevelCheck)
        {
        }

        public override CheckMode Mode => CheckMode.Manual;

        protected override bool IsRelevantMessage(IConsistencyMessage message)
        {
            // A message that carries further tags still counts, because HasFlag only asks whether
            // this one bit is set.
            return message.Tags.HasFlag(ConsistencyMessageTags.ShowInCheckMarkEditors);
        }

        protected override string CheckIdInfix => "TA";

        public override string Description => "This check class executes several checks for SPL component " + TransactionCheckClient.ComponentIdentifier;
    }
}
