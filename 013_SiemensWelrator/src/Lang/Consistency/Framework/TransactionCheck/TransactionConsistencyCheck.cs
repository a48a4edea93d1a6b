/*
 * Turns transaction check clients into consistency check proxies and hands them to the framework;
 * the nested Dlc wires up the dependencies and forwards GetChecks. For each single-object and
 * multi-object client, GetChecks reads its creation messages and applies two selectors. For each
 * selector that matches at least one message, it builds a normal proxy and a high-level proxy.
 * Every proxy shares one MakeInformation cache, which is emptied after each command the command
 * processor executes. The command subscription made in the constructor is removed again by
 * Dispose.
 */
namespace Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using JetBrains.Annotations;
    using Siemens.Automation.Basics;
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces;
    using Siemens.Welrator.Lang.Consistency.Consistency;
    using Siemens.Welrator.PlcLanguages.Consistency;
    using Siemens.Welrator.PlcLanguages.Utilities;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

    internal class TransactionConsistencyCheck : ICheckRegistration, IDisposable
    {
        private readonly ICheckLocator m_CheckLocator;
        private readonly IConsistencyMessageProviderProvider m_MessageProviderProvider;
        private readonly ISplObjectProvider m_SplObjectProvider;
        private readonly ICommandProcessor m_CommandProcessor;
        /// <summary>
        /// This is the only dependency the constructor does not null-check; when it is null,
        /// GetChecks yields no checks at all.
        /// </summary>
        private readonly ICorePersistence m_CorePersistence;

        /// <summary>
        /// This single instance is handed to every proxy, so they all read and fill the same cache,
        /// and Executed clears it for all of them at once.
        /// </summary>
        private MakeInformation MakeInformation { get; } = new MakeInformation();

        /// <summary>
        /// Hosts TransactionConsistencyCheck as a DLC. CreateImplementation builds the dependency
        /// graph, and the explicit GetChecks forwards to Implementation.
        /// </summary>
        [UsedImplicitly]
        private class Dlc : ProxyDlcBase<TransactionConsistencyCheck>, ICheckRegistration
        {
            protected override TransactionConsistencyCheck CreateImplementation()
            {
                // The locator is built from the working context's settings service and DLC
                // manager; LoadChecks later uses it to find the transaction check clients.
                ICheckLocator checkLocator = new CheckLocator(WorkingContext.GetCommonService<Automation.CommonServices.SettingsService.ISettingsService>(), WorkingContext.DlcManager);
                IConsistencyMessageProviderProvider messageProviderProvider = new ConsistencyMessageProviderProvider();
                // Loaded with ThrowOnError.Yes. The same persistence instance then feeds both the
                // SPL object provider and the conversion test in GetChecks.
                ICorePersistence corePersistence = LoadByDlcId<ICorePersistence>(DlcIds.Platform.ObjectFrame.CorePersistence, ThrowOnError.Yes);
                ISplObjectProvider splObjectProvider = new SplObjectProvider(corePersistence);
                ICommandProcessor commandProcessor = WorkingContext.GetCommonService<ICommandProcessor>();
                return new TransactionConsistencyCheck(checkLocator, messageProviderProvider, splObjectProvider, commandProcessor, corePersistence);
            }

            /// <summary>
            /// The clone is a new, empty Dlc attached to the given context, so it builds its own
            /// implementation instead of sharing this one.
            /// </summary>
            protected override IDlc Clone(IWorkingContext workingContext)
            {
                Dlc clone = new Dlc();
                ((IDlc)clone).Attach(workingContext);
                return clone;
            }

            IEnumerable<ICheck> ICheckRegistration.GetChecks()
            {
                return Implementation.GetChecks();
            }
        }

        /// <summary>
        /// corePersistence is not validated here, unlike the four arguments above it; GetChecks
        /// copes with a null value instead.
        /// </summary>
        public TransactionConsistencyCheck([NotNull] ICheckLocator checkLocator, [NotNull] IConsistencyMessageProviderProvider messageProviderProvider, [NotNull] ISplObjectProvider splObjectProvider, [NotNull] ICommandProcessor commandProcessor, ICorePersistence corePersistence)
        {
            if (checkLocator == null) throw new ArgumentNullException(nameof(checkLocator));
            if (messageProviderProvider == null) throw new ArgumentNullException(nameof(messageProviderProvider));
            if (splObjectProvider == null) throw new ArgumentNullException(nameof(splObjectProvider));
            if (commandProcessor == null) throw new ArgumentNullException(nameof(commandProcessor));

            m_CheckLocator = checkLocator;
            m_MessageProviderProvider = messageProviderProvider;
            m_SplObjectProvider = splObjectProvider;
            m_CommandProcessor = commandProcessor;
            m_CorePersistence = corePersistence;
            // Subscribing last means the handler is attached only once every field is set. Dispose
            // removes it; without Dispose, the command processor keeps a reference to this object.
            RegisterToCommandEvent(m_CommandProcessor);
        }

        /// <summary>
        /// Evaluated on every access and passed to each proxy as the framework-level message
        /// provider.
        /// </summary>
        IConsistencyMessageProvider FrameworkMessageProvider => m_MessageProviderProvider.GetProvider(34, CheckConsistencyManager.FrameworkShortId);

        public IEnumerable<ICheck> GetChecks()
        {
            // During project conversion, or without persistence, the framework gets an empty
            // sequence, and no clients are loaded.
            if (m_CorePersistence == null || m_CorePersistence.IsProjectConversionActive)
            {
                return Enumerable.Empty<ICheck>();
            }

            List<ICheck> singleChecks = CreateSingleObjectCheckProxies();
            List<ICheck> multiChecks = CreateMultiObjectCheckProxies();
            // Single-object proxies come first in the result, followed by multi-object ones. Both
            // lists are fully built before Concat runs.
            return singleChecks.Concat(multiChecks);
        }

        [NotNull]
        private List<ICheck> CreateMultiObjectCheckProxies()
        {
            // One provider is shared by all multi-object clients. Each normal proxy adds its
            // DynamicCheckId to it, and each high-level proxy receives the same object.
            DependencyProvider multiObjectDependencyProvider = new DependencyProvider();
            List<ICheck> multiObjectChecks = new List<ICheck>();
            foreach (IMultiObjectCheckOnTransaction multiObjectCheckOnTransaction in m_CheckLocator.LoadChecks<IMultiObjectCheckOnTransaction>())
            {
                // Materialised with ToList because both selectors below filter the same message
                // list.
                List<IConsistencyMessage> allMessages = GetMessageProvider(multiObjectCheckOnTransaction)
                    .GetMessages(MessageContext.Creation).ToList();
                IDictionary<string, IConsistencyMessage> transactionMessages;
                // Example: if a client's messages match only MultiObject, it yields two proxies;
                // if they match both selectors, it yields four; if they match neither, it yields
                // none.
                if (TrySelectMessages(allMessages, MessageSelector.MultiObject, out transactionMessages))
                {
                    TransactionConsistencyCheckMultiObjectProxy multiObjectCheckProxy = new TransactionConsistencyCheckMultiObjectProxy(
                        new MultiObjectTransactionCheckConfiguration(multiObjectCheckOnTransaction, false),
                        DependencyProvider.Empty, m_SplObjectProvider,
                        transactionMessages,
                        FrameworkMessageProvider, MakeInformation);
                    // The normal proxy gets DependencyProvider.Empty. Its id goes into the shared
                    // provider before the high-level proxy that receives it is created.
                    multiObjectDependencyProvider.AddDependee(multiObjectCheckProxy.DynamicCheckId);
                    multiObjectChecks.Add(multiObjectCheckProxy);

                    // The high-level proxy holds the shared provider object itself, so ids added
                    // later for other clients are added to that same object.
                    TransactionConsistencyCheckMultiObjectProxy multiObjectHighLevelCheckProxy = new TransactionConsistencyCheckMultiObjectProxy(
                        new MultiObjectTransactionCheckConfiguration(multiObjectCheckOnTransaction, true),
                        multiObjectDependencyProvider, m_SplObjectProvider,
                        transactionMessages,
                        FrameworkMessageProvider, MakeInformation);
                    multiObjectChecks.Add(multiObjectHighLevelCheckProxy);
                }

                // Applied to the full message list independently of the first selector, with the
                // customer configuration in place of the transaction one.
                if (TrySelectMessages(allMessages, MessageSelector.CustomerRelevantMultiObject, out transactionMessages))
                {
                    TransactionConsistencyCheckMultiObjectProxy multiObjectCheckProxy = new TransactionConsistencyCheckMultiObjectProxy(
                        new MultiObjectCustomerCheckConfiguration(multiObjectCheckOnTransaction, false),
                        DependencyProvider.Empty, m_SplObjectProvider,
                        transactionMessages,
                        FrameworkMessageProvider, MakeInformation);
                    multiObjectDependencyProvider.AddDependee(multiObjectCheckProxy.DynamicCheckId);
                    multiObjectChecks.Add(multiObjectCheckProxy);

                    TransactionConsistencyCheckMultiObjectProxy multiObjectHighLevelCheckProxy = new TransactionConsistencyCheckMultiObjectProxy(
                        new MultiObjectCustomerCheckConfiguration(multiObjectCheckOnTransaction, true),
                        multiObjectDependencyProvider, m_SplObjectProvider,
                        transactionMessages,
                        FrameworkMessageProvider, MakeInformation);
                    multiObjectChecks.Add(multiObjectHighLevelCheckProxy);
                }
            }

            return multiObjectChecks;
        }

        [NotNull]
        private List<ICheck> CreateSingleObjectCheckProxies()
        {
            // Kept separate from the multi-object provider, so single-object high-level proxies
            // are given only single-object normal proxies' ids.
            DependencyProvider singleObjectDependencyProvider = new DependencyProvider();
            List<ICheck> checks = new List<ICheck>();
            foreach (ICheckOnTransaction checkOnTransaction in m_CheckLocator.LoadChecks<ICheckOnTransaction>())
            {
                List<IConsistencyMessage> allMessages = GetMessageProvider(checkOnTransaction).GetMessages(MessageContext.Creation).ToList();
                IDictionary<string, IConsistencyMessage> transactionMessages;
                // Same pairing as in the multi-object case: a normal proxy and a high-level proxy
                // per matching selector, built from the same selected messages.
                if (TrySelectMessages(allMessages, MessageSelector.SingleObject, out transactionMessages))
                {
                    TransactionConsistencyCheckProxy checkProxy = new TransactionConsistencyCheckProxy(
                        new SingleObjectTransactionCheckConfiguration(checkOnTransaction, false),
                        DependencyProvider.Empty, m_SplObjectProvider,
                        transactionMessages,
                        FrameworkMessageProvider, MakeInformation);
                    singleObjectDependencyProvider.AddDependee(checkProxy.DynamicCheckId);
                    checks.Add(checkProxy);

                    TransactionConsistencyCheckProxy highLevelCheckProxy = new TransactionConsistencyCheckProxy(
                        new SingleObjectTransactionCheckConfiguration(checkOnTransaction, true),
                        singleObjectDependencyProvider, m_SplObjectProvider,
                        transactionMessages,
                        FrameworkMessageProvider, MakeInformation);
                    checks.Add(highLevelCheckProxy);
                }

                // The customer-relevant pass uses SingleObjectCustomerCheckConfiguration but the
                // same shared dependency provider.
                if (TrySelectMessages(allMessages, MessageSelector.CustomerRelavantSingleObject, out transactionMessages))
                {
                    TransactionConsistencyCheckProxy checkProxy = new TransactionConsistencyCheckProxy(
                        new SingleObjectCustomerCheckConfiguration(checkOnTransaction, false),
                        DependencyProvider.Empty, m_SplObjectProvider,
                        transactionMessages,
                        FrameworkMessageProvider, MakeInformation);
                    singleObjectDependencyProvider.AddDependee(checkProxy.DynamicCheckId);
                    checks.Add(checkProxy);

                    TransactionConsistencyCheckProxy highLevelCheckProxy = new TransactionConsistencyCheckProxy(
                        new SingleObjectCustomerCheckConfiguration(checkOnTransaction, true),
                        singleObjectDependencyProvider, m_SplObjectProvider,
                        transactionMessages,
                        FrameworkMessageProvider, MakeInformation);
                    checks.Add(highLevelCheckProxy);
                }
            }
            return checks;
        }

        /// <summary>
        /// Returns true only when at least one message passed the selector; the dictionary is
        /// handed out even when it is empty.
        /// </summary>
        private bool TrySelectMessages(List<IConsistencyMessage> messages, Func<IConsistencyMessage, bool> selector, out IDictionary<string, IConsistencyMessage> selectedMessages)
        {
            selectedMessages = SelectMessages(messages, selector);
            return selectedMessages.Count > 0;
        }

        private static Dictionary<string, IConsistencyMessage> SelectMessages(IEnumerable<IConsistencyMessage> messages, Func<IConsistencyMessage, bool> selector)
        {
            Dictionary<string, IConsistencyMessage> selectedMessages = new Dictionary<string, IConsistencyMessage>();
            foreach (IConsistencyMessage message in messages.Where(selector))
            {
                // Messages are keyed by their code as a string. If two selected messages share a
                // code, Dictionary.Add throws ArgumentException and check creation stops.
                selectedMessages.Add(message.Code.ToString(), message);
            }
            return selectedMessages;
        }

        /// <summary>
        /// The two overloads have identical bodies because the two client interfaces are separate
        /// types. Both key the provider by product id and component short id.
        /// </summary>
        private IConsistencyMessageProvider GetMessageProvider(ICheckOnTransaction transactionCheckClient)
        {
            return m_MessageProviderProvider.GetProvider(transactionCheckClient.ProductId, transactionCheckClient.ComponentShortId);
        }

        private IConsistencyMessageProvider GetMessageProvider(IMultiObjectCheckOnTransaction transactionCheckClient)
        {
            return m_MessageProviderProvider.GetProvider(transactionCheckClient.ProductId, transactionCheckClient.ComponentShortId);
        }

        public void RegisterToCommandEvent(ICommandProcessor commandProcessor)
        {
            // A null processor is ignored, so no handler is attached and unregistering later is
            // also a no-op.
            if (commandProcessor != null)
            {
                commandProcessor.Executed += Executed;
            }
        }

        /// <summary>
        /// Any executed command clears the cache, whatever the command or its arguments, so proxies
        /// recompute make information afterwards.
        /// </summary>
        private void Executed(object sender, CommandCancelEventArgs e)
        {
            MakeInformation.ClearCache();
        }

        public void UnregisterFromCommandEvent(ICommandProcessor commandProcessor)
        {
            if (commandProcessor != null)
            {
                commandProcessor.Executed -= Executed;
            }
        }

        /// <summary>
        /// Standard dispose pattern: the real work is in Dispose(bool), and SuppressFinalize is
        /// called even though no finalizer is declared here.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Called with false, nothing is released. The event handler is detached only on an
            // explicit Dispose.
            if (disposing)
            {
                UnregisterFromCommandEvent(m_CommandProcessor);
            }
        }
    }
}
