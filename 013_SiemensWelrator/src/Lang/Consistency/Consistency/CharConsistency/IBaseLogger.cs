using JetBrains.Annotations;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Consistency.CharConsistency
{
    /// <summary>
    /// This interface defines the base methods for a CheckRepairLogger.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal interface IBaseLogger
    {
        /// <summary>
        /// A simple method to log a issue
        /// </summary>
        /// <param name="localId">The localId defines the concrete message. Every logger has its own value assignment
        /// for the issues it can log.</param>
        /// <param name="args">Some loggers support arguments for their messages. The concrete message defines its own
        /// arguments, if any.</param>
        /// <returns>Checkinfo messages that will be used outside</returns>
        ICheckConsistencyInfo Log(int localId, MessageContext context, params object[] args);
    }
}
