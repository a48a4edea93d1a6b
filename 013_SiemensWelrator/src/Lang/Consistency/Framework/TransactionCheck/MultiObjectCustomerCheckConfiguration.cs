/*
 * Sets up a customer-mode check over several objects of a transaction, passing the client and
 * high-level flag straight to the base class and overriding the mode, description, check ID infix
 * and message filter.
 */
using Siemens.Automation.DomainServices.Interfaces.ObjectFault;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.Lang.Consistency.Framework.Interfaces;
using JetBrains.Annotations;

namespace Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck
{
    internal class MultiObjectCustomerCheckConfiguration : MultiObjectCheckConfigurationBase
    {
        public MultiObjectCustomerCheckConfiguration([NotNull] IMultiObjectCheckOnTransaction transactionCheckClient, bool isHighLevelCheck)
            : base(transactionCheckClient, isHighLevelCheck)
        {
        }

        public override string Description
        {
            get { return "This customer relevant check class executes several checks for SPL component " + TransactionCheckClient.ComponentIdentifier; }
        }

        public override CheckMode Mode => CheckMode.Customer;

        protected override bool IsRelevantMessage(IConsistencyMessage message)
        {
            // A message passes when its tags include ToBeFixedByCompiler, even if other tag bits
            // are also set.
            return message.Tags.HasFlag(ConsistencyMessageTags.ToBeFixedByCompiler);
        }

        protected override string CheckIdInfix => "CRTA";
    }
}
