/*
 * Supplies four message filters built from a message's tag flags. Each filter combines one check
 * kind, single-object or multi-object transaction check, with the presence or absence of the
 * customer-check tag. For example, a message tagged IsTransactionCheck and IsCustomerCheck passes
 * CustomerRelavantSingleObject but not SingleObject. A message carrying both transaction tags
 * passes one single-object filter and one multi-object filter.
 */
using System;
using JetBrains.Annotations;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck
{
    internal static class MessageSelector
    {
        [NotNull]
        public static Func<IConsistencyMessage, bool> SingleObject
        {
            // Each read returns a new delegate.
            get
            {
                return
                    message =>
                        IsTransactionCheck(message) &&
                        !IsCustomerCheck(message);
            }
        }

        [NotNull]
        public static Func<IConsistencyMessage, bool> CustomerRelavantSingleObject
        {
            get
            {
                return
                    message =>
                        IsTransactionCheck(message) &&
                        IsCustomerCheck(message);
            }
        }

        [NotNull]
        public static Func<IConsistencyMessage, bool> MultiObject
        {
            get
            {
                return message =>
                    IsMultiObjectTransactionCheck(message) &&
                    !IsCustomerCheck(message);
            }
        }


        [NotNull]
        public static Func<IConsistencyMessage, bool> CustomerRelevantMultiObject
        {
            get
            {
                return message =>
                    IsMultiObjectTransactionCheck(message) &&
                    IsCustomerCheck(message);
            }
        }

        private static bool IsCustomerCheck(IConsistencyMessage message)
        {
            // HasFlag is true only when every bit of the tested flag is set in Tags.
            return message.Tags.HasFlag(ConsistencyMessageTags.IsCustomerCheck);
        }

        private static bool IsTransactionCheck(IConsistencyMessage message)
        {
            return message.Tags.HasFlag(ConsistencyMessageTags.IsTransactionCheck);
        }

        private static bool IsMultiObjectTransactionCheck(IConsistencyMessage message)
        {
            return message.Tags.HasFlag(ConsistencyMessageTags.IsMultiObjectTransactionCheck);
        }
    }
}
