/*
 * Wraps a multi-object transaction check client as a check configuration. It builds the check id
 * from the client's identifiers and the level, forwards the supported types, and runs the check
 * over a set of objects through CheckConsistencyManager.MultiObjectCheckOnTransaction, passing
 * IsHighLevelCheck along. Subclasses supply the description, the mode, the id infix and the
 * message filter.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.ConsistencyService;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck
{
    internal abstract class MultiObjectCheckConfigurationBase : IMultiObjectCheckConfiguration
    {
        protected IMultiObjectCheckOnTransaction TransactionCheckClient { get; }

        /// <summary>
        /// Recomputed on every read, for example infix "Multi", short id "A" and identifier "B" at
        /// high level give "Multi.A.B.HL"; string.Join turns a null part into an empty one, so a
        /// null infix gives ".A.B.HL".
        /// </summary>
        public string CheckId
        {
            get
            {
                return string.Join(".",
                    CheckIdInfix,
                    TransactionCheckClient.ComponentShortId,
                    TransactionCheckClient.ComponentIdentifier,
                    CheckIdPostfix);
            }
        }

        public IEnumerable<TypeId> SupportedTypes
        {
            get { return TransactionCheckClient.SupportedTypes; }
        }

        public bool IsHighLevelCheck { get; }

        protected MultiObjectCheckConfigurationBase(
            [NotNull] IMultiObjectCheckOnTransaction transactionCheckClient,
            bool isHighLevelCheck)
        {
            if (transactionCheckClient == null)
            {
                throw new ArgumentNullException(nameof(transactionCheckClient));
            }

            TransactionCheckClient = transactionCheckClient;
            IsHighLevelCheck = isHighLevelCheck;
        }

        /// <summary>
        /// The whole object set goes to the manager in one call, and its result is returned
        /// unchanged.
        /// </summary>
        public bool DoCheck(IEnumerable<ICoreObject> coreObjects, ICheckConsistencyService consistencyService)
        {
            return CheckConsistencyManager.MultiObjectCheckOnTransaction(
                coreObjects,
                TransactionCheckClient,
                consistencyService,
                IsHighLevelCheck);
        }

        private string CheckIdPostfix
        {
            get
            {
                return
                    IsHighLevelCheck
                        ? "HL"
                        : "LL";
            }
        }

        public abstract string Description { get; }

        public abstract CheckMode Mode { get; }

        protected abstract bool IsRelevantMessage(IConsistencyMessage message);

        protected abstract string CheckIdInfix { get; }
    }
}
