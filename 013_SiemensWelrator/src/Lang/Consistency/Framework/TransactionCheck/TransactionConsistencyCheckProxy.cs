/*
 * Adapts a single-object check configuration to the framework's dynamic core object check. It
 * exposes the check id, the object types, the message ids and descriptions, and the dependency
 * provider through GetService. Check runs the configured check on one object inside a
 * CheckAndRepairContext, sending the logger's messages through a CheckOutput into the IResult. The
 * check is skipped when the result already holds an error from a dependee check on the same
 * object. Low-level and high-level check exceptions become framework log entries: warnings when
 * some SPL object already has a severe error, errors carrying the inner exception text otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.ConsistencyService;
using Siemens.Automation.ObjectFrame.Consistency.Public.Interfaces;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.Consistency.Consistency;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.Consistency.Facade;

namespace Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck
{
    internal class TransactionConsistencyCheckProxy : ICoreObjectCheckDynamic
    {
        [NotNull] private readonly ISingleObjectCheckConfiguration m_Configuration;
        [NotNull] private readonly ICheckDependencyProvider m_DependencyProvider;
        [NotNull] private readonly ISplObjectProvider m_SplObjectProvider;
        /// <summary>
        /// Keyed by message id; the keys are the published message ids, and the values give their
        /// descriptions.
        /// </summary>
        [NotNull] private readonly IDictionary<string, IConsistencyMessage> m_Messages;
        [NotNull] private readonly IConsistencyMessageProvider m_FrameworkMessageProvider;
        /// <summary>
        /// Not null-checked; it is handed as is to each CheckConsistencyService created in Check.
        /// </summary>
        private readonly IMakeInformation m_MakeInformation;

        internal TransactionConsistencyCheckProxy(
            [NotNull] ISingleObjectCheckConfiguration configuration,
            [NotNull] ICheckDependencyProvider dependencyProvider,
            [NotNull] ISplObjectProvider splObjectProvider,
            [NotNull] IDictionary<string, IConsistencyMessage> messages,
            [NotNull] IConsistencyMessageProvider frameworkMessageProvider,
            IMakeInformation makeInformation)
        {
            if (configuration == null)
            {
                throw new System.ArgumentNullException(nameof(configuration));
            }

            if (dependencyProvider == null)
            {
                throw new System.ArgumentNullException(nameof(dependencyProvider));
            }

            if (splObjectProvider == null)
            {
                throw new System.ArgumentNullException(nameof(splObjectProvider));
            }

            if (messages == null)
            {
                throw new System.ArgumentNullException(nameof(messages));
            }

            if (frameworkMessageProvider == null)
            {
                throw new System.ArgumentNullException(nameof(frameworkMessageProvider));
            }

            m_Configuration = configuration;
            m_MakeInformation = makeInformation;
            m_DependencyProvider = dependencyProvider;
            m_SplObjectProvider = splObjectProvider;
            m_Messages = messages;
            m_FrameworkMessageProvider = frameworkMessageProvider;
        }

        /// <summary>
        /// Only an exact ICheckDependencyProvider type request is answered; any other type,
        /// including a derived one, gets null.
        /// </summary>
        public object GetService(System.Type serviceType)
        {
            if (serviceType == typeof(ICheckDependencyProvider))
            {
                return m_DependencyProvider;
            }

            return null;
        }

        #region ICheckDynamic members

        public IEnumerable<TypeId> ConsideredObjectTypes
        {
            get { return m_Configuration.SupportedTypes; }
        }

        /// <summary>
        /// For instances of this class the prefix is always the same type name, so different
        /// proxies are told apart only by their configuration's CheckId.
        /// </summary>
        public string DynamicCheckId
        {
            get
            {
                var checkIdPrefix = this.GetType().FullName;
                var checkIdPostfix = m_Configuration.CheckId;
                // Avoid non-unique "."-character after checkIdPrefix by adding it
                return checkIdPrefix + "." + checkIdPostfix;
            }
        }

        public string DynamicCheckDescription
        {
            get { return m_Configuration.Description; }
        }

        [NotNull]
        public IEnumerable<string> DynamicMessageIds
        {
            get { return m_Messages.Keys; }
        }

        public string GetDynamicMessageIdDescription(string messageId)
        {
            IConsistencyMessage message;
            if (m_Messages.TryGetValue(messageId, out message))
            {
                return message.Description;
            }

            // An unknown id throws instead of returning null, so callers should ask only for ids
            // taken from DynamicMessageIds.
            throw new System.ArgumentException("Message id unknown.", nameof(messageId));
        }
        #endregion

        public void Check(ICoreObject coreObject, IResult result)
        {
            // The context is disposed when Check ends, also when an exception other than the two
            // caught ones propagates.
            using (var checkAndRepairContext = new CheckAndRepairContext())
            {
                var objectName = ConsistencyMessages.GetLogStringForSplObject(coreObject);
                var checkOutput = new CheckOutput(result, objectName, coreObject);

                // Created with the null logger; the real logger is attached by SetLogger before
                // DoCheck runs.
                ICheckConsistencyService consistencyService =
                    new CheckConsistencyService(
                        CheckConsistencyLogger.NullLogger, 
                        m_Configuration.Mode,
                        m_MakeInformation,
                        checkAndRepairContext);

                // The root node is a SubLevelInformation system node, and checkOutput.LogMessage
                // is handed over as the callback for logged messages.
                ICheckConsistencyLogger logger =
                    CheckConsistencyLogger.Create(
                        CheckConsistencyInfo.CreateSystemInfoNode(
                            null,
                            MessageKind.SubLevelInformation,
                            "SPL Transaction Checks"),
                        checkOutput.LogMessage, 
                        objectName);

                consistencyService.SetLogger(logger);

                try
                {
                    // When a dependee failed, nothing is checked, and only the root node is
                    // forwarded below.
                    if (AllDependentChecksSucceeded(result, coreObject))
                    {
                        m_Configuration.DoCheck(coreObject, consistencyService);
                    }
                }
                catch (LowLevelCheckException ex)
                {
                    var logHelper = new CheckConsistencyFrameworkLogger(m_FrameworkMessageProvider, logger);
                    // Enumerates every SPL object in the project and stops at the first one the
                    // result reports as having a severe error.
                    bool foundSevereError = m_SplObjectProvider.GetAllSplObjects().Any(result.HasSevereError);
                    if (foundSevereError)
                    {
                        logHelper.LogCheckWarning_Exception_LowLevel_SevereError(objectName);

                    }
                    else
                    {
                        // When the exception has no inner exception, null is logged as the detail
                        // text.
                        logHelper.LogCheckError_Exception_LowLevel(ex.InnerException?.ToString());
                    }
                }
                catch (HighLevelCheckException ex)
                {
                    var logHelper = new CheckConsistencyFrameworkLogger(m_FrameworkMessageProvider, logger);
                    bool foundSevereError = m_SplObjectProvider.GetAllSplObjects().Any(result.HasSevereError);
                    if (foundSevereError)
                    {
                        logHelper.LogCheckWarning_Exception_HighLevel_SevereError(objectName);
                    }
                    else
                    {
                        logHelper.LogCheckError_Exception_HighLevel(ex.InnerException?.ToString());
                    }
                }

                // Runs after both the normal path and the exception paths, so framework messages
                // logged in the catch blocks also pass through the CheckOutput filter.
                checkOutput.LogMessage(logger.RootInfoObject);
            }
        }

        /// <summary>
        /// Returns false, if the result has error entries of the checks on which our check depends.
        /// </summary>
        private bool AllDependentChecksSucceeded(
            IResult resultUpToNow,
            ICoreObject coreObject)
        {
            // Duplicate ids collapse, and an empty provider makes the method return true.
            HashSet<string> dependentCheckIds = new HashSet<string>(m_DependencyProvider.DependentCheckIds);
            
            foreach (var resultEntry in resultUpToNow.Entries)
            {
                // Only Error entries count; a dependee's warning does not block the check.
                var hasError = resultEntry.EntryType == ResultEntryType.Error;

                // Entries without a core object never match.
                var isCheckObject = resultEntry.CoreObject != null && 
                                    resultEntry.CoreObject.Id == coreObject.Id;

                var isDependeeCheck = dependentCheckIds.Contains(resultEntry.CheckId);

                // For example, with dependee "C1", an Error entry for this object with CheckId
                // "C1" returns false, while the same entry for another object, or as a Warning,
                // does not.
                if (hasError && isCheckObject && isDependeeCheck)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
