/*
 * Adapts one configurable multi-object consistency check to the object-frame dynamic check
 * interface. The configuration supplies the considered types, the id suffix, the description, the
 * check mode and the check routine itself, while the injected dictionary supplies the message ids
 * and their descriptions. Check builds a CheckConsistencyService whose logger feeds a CheckOutput
 * wrapped around the framework result. It runs the configured routine only when no dependent check
 * has finished with an error, and turns low- and high-level check exceptions into logged warnings
 * or errors. GetService hands out the dependency provider to callers that ask for
 * ICheckDependencyProvider.
 */
namespace Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck
{
    using Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces;
    using Siemens.Automation.ObjectFrame.ConsistencyService;
    using Siemens.Automation.ObjectFrame.Meta;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.PlcLanguages.Consistency;
    using Siemens.Welrator.PlcLanguages.Consistency.Facade;

    internal class TransactionConsistencyCheckMultiObjectProxy : IMultiObjectCheckDynamic, IServiceProvider
    {
        /// <summary>
        /// Provide a list of dependent, already existing checks
        /// </summary>
        private readonly ICheckDependencyProvider m_DependencyProvider;
        /// <summary>
        /// Used only when a check exception is caught, to see whether any SPL object already has a
        /// severe error in the result.
        /// </summary>
        private readonly ISplObjectProvider m_SplObjectProvider;

        /// <summary>
        /// Store the Message information
        /// </summary>
        private readonly IDictionary<string, IConsistencyMessage> m_Messages;

        /// <summary>
        /// We need some additional information (e.g. messages) from the plcLanguages framework messageprovider
        /// </summary>
        private readonly IConsistencyMessageProvider m_FrameworkMessageProvider;

        /// <summary>
        /// The configuration holds all parameters that might vary for different mutliobject checks
        /// </summary>
        private readonly IMultiObjectCheckConfiguration m_Configuration;

        /// <summary>
        /// Provides additional information needed by the compiler in order to simulate older SPL+ compilers
        /// </summary>
        private readonly IMakeInformation m_MakeInformation;

        /// <summary>
        /// The four annotated arguments are null-checked and throw ArgumentNullException;
        /// frameworkMessageProvider and makeInformation are stored as given, even when null.
        /// </summary>
        internal TransactionConsistencyCheckMultiObjectProxy([JetBrains.Annotations.NotNull] IMultiObjectCheckConfiguration configuration,
            [JetBrains.Annotations.NotNull] ICheckDependencyProvider dependencyProvider,
            [JetBrains.Annotations.NotNull] ISplObjectProvider splObjectProvider,
            [JetBrains.Annotations.NotNull] IDictionary<string, IConsistencyMessage> messages,
            IConsistencyMessageProvider frameworkMessageProvider, IMakeInformation makeInformation)
        {
            if (configuration == null)
            {
                throw new System.ArgumentNullException("configuration");
            }
            if (dependencyProvider == null)
            {
                throw new System.ArgumentNullException("dependencyProvider");
            }
            if (splObjectProvider == null)
            {
                throw new System.ArgumentNullException("splObjectProvider");
            }
            if (messages == null)
            {
                throw new System.ArgumentNullException("messages");
            }

            m_Configuration = configuration;
            m_MakeInformation = makeInformation;
            m_DependencyProvider = dependencyProvider;
            m_SplObjectProvider = splObjectProvider;
            m_Messages = messages;
            m_FrameworkMessageProvider = frameworkMessageProvider;
        }
#region IMultiObjectCheckDynamic
        public IEnumerable<TypeId> ConsideredObjectTypes
        {
            get
            {
                return m_Configuration.SupportedTypes;
            }
        }

        public string DynamicCheckId
        {
            get
            {
                // This is the runtime type's full name, so for this class with a configured
                // CheckId of "Foo" the id becomes
                // "Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck.TransactionConsistencyCheckMultiObjectProxy.Foo".
                string checkKind = GetType().FullName;
                string checkName = this.m_Configuration.CheckId;
                // Id is created relative to this proxy.
                return checkKind + "." + checkName;
            }
        }

        public string DynamicCheckDescription
        {
            get
            {
                return m_Configuration.Description;
            }
        }

        public IEnumerable<string> DynamicMessageIds
        {
            get
            {
                // Every id listed here is a key of the same dictionary, so
                // GetDynamicMessageIdDescription can resolve each of them.
                return m_Messages.Keys;
            }
        }

        public string GetDynamicMessageIdDescription(string messageId)
        {
            IConsistencyMessage message;
            if (m_Messages.TryGetValue(messageId, out message))
            {
                return message.Description;
            }
            // An id that is not in the dictionary raises an exception instead of returning an
            // empty description.
            throw new ArgumentException("Message id unknown.", "messageId");
        }

        public void Check(IEnumerable<ICoreObject> coreObjects, IResult result)
        {
            // interpretation and context life time management encapsulated in a single object.
            using (var context = new CheckAndRepairContext())
            {
                // Set up information needed to wrap different interfaces, needed to communicate with the outside world.
                const string checkName = "MultiObject";
                // The same CheckOutput serves twice: its LogMessage is the logger's callback, and
                // it writes the finished root node at the end.
                var output = new CheckOutput(result, checkName);
                
                // Set up log infrastructure.
                var nullCheckLogger = CheckConsistencyLogger.NullLogger;
                // The service starts with the null logger; the real logger is attached right
                // after, once the root node it writes under exists.
                var check = new CheckConsistencyService(nullCheckLogger, m_Configuration.Mode, m_MakeInformation, context);
                var rootNode = CheckConsistencyInfo.CreateSystemInfoNode(null, MessageKind.NoSpecialKind, "SPL Transaction Checks");
                var logger = CheckConsistencyLogger.Create(rootNode, output.LogMessage, checkName);
                check.SetLogger(logger);
                
                // Do the actual work.
                try
                {
                    // If a dependent check already failed, the configured routine is skipped, but
                    // the empty root node is still written below.
                    if (AllDependentChecksSucceeded(result))
                    {
                        m_Configuration.DoCheck(coreObjects, check);
                    }
                }
                catch (LowLevelCheckException ex)
                {
                    var frameworkLogger = new Lang.Consistency.Consistency.CheckConsistencyFrameworkLogger(m_FrameworkMessageProvider, logger);
                    // If some SPL object already carries a severe error, the exception is reported
                    // only as a warning; otherwise it becomes an error carrying the inner
                    // exception text, which is null when there is none.
                    if (m_SplObjectProvider.GetAllSplObjects().Any(result.HasSevereError))
                    {
                        frameworkLogger.LogCheckWarning_Exception_LowLevel_SevereError(checkName);
                    }
                    else
                    {
                        frameworkLogger.LogCheckError_Exception_LowLevel(ex.InnerException?.ToString());
                    }
                }
                catch (HighLevelCheckException ex)
                {
                    var frameworkLogger = new Lang.Consistency.Consistency.CheckConsistencyFrameworkLogger(m_FrameworkMessageProvider, logger);
                    if (m_SplObjectProvider.GetAllSplObjects().Any(result.HasSevereError))
                    {
                        frameworkLogger.LogCheckWarning_Exception_HighLevel_SevereError(checkName);
                    }
                    else
                    {
                        frameworkLogger.LogCheckError_Exception_HighLevel(ex.InnerException?.ToString());
                    }
                }
                // Runs after a normal finish, a skipped check or a caught check exception; any
                // other exception leaves this line unreached, though the using block still
                // disposes the context.
                output.LogMessage(logger.RootInfoObject);
            }
        }

        private bool AllDependentChecksSucceeded(IResult resultUpToNow)
        {
            // A set gives fast lookups for each result entry and merges duplicate dependency ids.
            var setOfDependentCheckResultIds = new HashSet<string>(m_DependencyProvider.DependentCheckIds);

            // Example: with dependent ids {"A","B"}, an entry of type CheckFinishedWithError for
            // "B" returns false, while entries of other types or for other checks are ignored; no
            // entries at all yields true.
            foreach(IResultEntry result in resultUpToNow.Entries)
            {
                if(result.EntryType == ResultEntryType.CheckFinishedWithError &&
                    setOfDependentCheckResultIds.Contains(result.CheckId))
                {
                    return false;
                }
            }
            return true;
        }
#endregion

#region IServiceProvider
        public object GetService(System.Type serviceType)
        {
            // Only an exact type match is served; any other requested type gets null.
            if (serviceType == typeof(ICheckDependencyProvider))
            {
                return m_DependencyProvider;
            }
            return null;
        }
#endregion
    }
}
