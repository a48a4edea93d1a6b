/*
 * Sets up a customer-mode check on a single object of a transaction: the constructor passes the
 * client and high-level flag to the base class, and the overrides give the mode, description,
 * check ID infix and which messages count.
 */
using Siemens.Automation.DomainServices.Interfaces.ObjectFault;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.Lang.Consistency.Framework.Interfaces;
using JetBrains.Annotations;

namespace Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck
{
    internal class SingleObjectCustomerCheckConfiguration : SingleObjectCheckConfigurationBase
    {
        public SingleObjectCustomerCheckConfiguration([NotNull] ICheckOnTransaction transactionCheckClient, bool isHighLevelCheck)
            : base(transactionCheckClient, isHighLevelCheck)
        {
        }

        public override string Description
        {
            // The description is rebuilt on each read and ends with the client's component
            // identifier.
            get { return "This customer relevant check class executes several checks for SPL component " + TransactionCheckClient.ComponentIdentifier; }
        }

        public override CheckMode Mode => CheckMode.Customer;

        protected override bool IsRelevantMessage(IConsistencyMessage message)
        {
            return message.Tags.HasFlag(ConsistencyMessageTags.ToBeFixedByCompiler);
        }

        protected override string CheckIdInfix => "CRTA";
    }
}
