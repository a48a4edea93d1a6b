/*
 * Sets up a transaction-mode check on a single object: the client and high-level flag go unchanged
 * to the base class, and the overrides give the mode, check ID infix, description and a message
 * filter.
 */
using Siemens.Automation.DomainServices.Interfaces.ObjectFault;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.Lang.Consistency.Framework.Interfaces;
using JetBrains.Annotations;

namespace Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck
{
    internal class SingleObjectTransactionCheckConfiguration : SingleObjectCheckConfigurationBase
    {
        public override CheckMode Mode => CheckMode.Transaction;

        public SingleObjectTransactionCheckConfiguration([NotNull] ICheckOnTransaction transactionCheckClient, bool isHighLevelCheck)
            : base(transactionCheckClient, isHighLevelCheck)
        {
        }

        protected override bool IsRelevantMessage(IConsistencyMessage message)
        {
            // Only messages whose tags include AvoidableInCurrentModeAndPhase count as relevant,
            // and other tag bits set with it do not exclude a message.
            return message.Tags.HasFlag(ConsistencyMessageTags.AvoidableInCurrentModeAndPhase);
        }

        protected override string CheckIdInfix => "TA";

        public override string Description
        {
            get { return "This check class executes several checks for SPL component " + TransactionCheckClient.ComponentIdentifier; }
        }
    }
}
