/*
 * Wraps a single-object transaction check client as a check configuration. The check id joins the
 * subclass infix, the client's short id and identifier, and "HL" or "LL" with dots. Supported
 * types come straight from the client. DoCheck runs the client on one object through
 * CheckConsistencyManager.CheckOnTransaction with caching on and the stored level. Subclasses
 * provide the description, the mode, the infix and the message filter.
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
    internal abstract class SingleObjectCheckConfigurationBase : ISingleObjectCheckConfiguration
    {
        protected ICheckOnTransaction TransactionCheckClient { get; }

        /// <summary>
        /// For example, infix "Single", short id "A", identifier "B" and low level give
        /// "Single.A.B.LL"; the id is rebuilt on each read from the client's current values.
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

        /// <summary>
        /// Fixed at construction; it selects both the id postfix and the level passed to the
        /// manager.
        /// </summary>
        public bool IsHighLevelCheck { get; }

        protected SingleObjectCheckConfigurationBase(
            [NotNull] ICheckOnTransaction transactionCheckClient,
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
        /// The manager's return value is passed back unchanged.
        /// </summary>
        public bool DoCheck(ICoreObject coreObject, ICheckConsistencyService consistencyService)
        {
            return CheckConsistencyManager.CheckOnTransaction(
                coreObject,
                TransactionCheckClient,
                consistencyService,
                true,                       // Artifact analysis is based on default caching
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
