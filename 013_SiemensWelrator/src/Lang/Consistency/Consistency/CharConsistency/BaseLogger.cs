using JetBrains.Annotations;

using Siemens.Welrator.PlcLanguages.Consistency;


namespace Siemens.Welrator.Lang.Consistency.Consistency.CharConsistency
{
    /// <summary>
    /// base logger to do logging
    /// </summary>
    internal class BaseLogger : ConsistencyLoggerBase, IBaseLogger
    {
        /// <summary>
        /// initialization
        /// </summary>
        /// <param name="messageProvider">a message provider, for each message is asked for consistency message id and log id for this logger functionality</param>
        /// <param name="logService">a log service that is used to report the log call to </param>
        public BaseLogger([NotNull]IConsistencyMessageProvider messageProvider, [NotNull]ICheckConsistencyLogger logService) : base(messageProvider, logService) { }
        
        /// <summary>
        /// Logs a message (with called message provider and log service) to the log service to get a log entry with information where the error was detected
        /// </summary>
        /// <param name="localId">the id of the message that should be logged</param>
        /// <param name="context">the context the message should be logged in (e.g. a repair)</param>
        /// <param name="args">additional arguments for the message context, e.g. position of detect problem</param>
        /// <returns>the log entry that was added to the log service</returns>
        public new ICheckConsistencyInfo Log(int localId, MessageContext context, params object[] args)
        {
            // Declared with new, so this hides Log rather than overriding it: a call through a
            // ConsistencyLoggerBase reference goes straight to base.Log. Passing args, an object
            // array, to the params parameter forwards the array itself instead of wrapping it in a
            // new one.
            return base.Log(localId, context, args);
        }
    }
}
