/*
 * Holds the settings one consistency check run reads: a logger, a check mode, make information and
 * a repair context. Only the logger can change after construction, through SetLogger. A caller can
 * therefore reuse one service for several objects and send each object's messages to its own
 * logger.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Utilities.IdentService;
using Siemens.Automation.Utilities.IdentService.Types;
using Siemens.Welrator.Lang.Consistency;
using Siemens.Welrator.Lang.Consistency.Framework;
using Siemens.Welrator.PlcLanguages.Consistency.Facade;
using JetBrains.Annotations;
using System;

namespace Siemens.Welrator.PlcLanguages.Consistency
{
    internal class CheckConsistencyService : ICheckConsistencyService
    {
        [NotNull]
        private ICheckConsistencyLogger m_Logger;
        public virtual ICheckConsistencyLogger Logger
        {
            get { return m_Logger; }
        }

        public IMakeInformation MakeInformation { get; }
        public CheckMode Mode { get; }
        public CheckAndRepairContext Context { get; }

        /// <summary>
        /// The short form fixes the mode at CheckMode.None, creates a fresh MakeInformation for
        /// each service and passes a null context.
        /// </summary>
        public CheckConsistencyService([NotNull] ICheckConsistencyLogger logger) : this(logger, 
            CheckMode.None, 
            new MakeInformation(), 
            null)
        {}

        public CheckConsistencyService([NotNull] ICheckConsistencyLogger logger, 
            CheckMode mode,
            IMakeInformation makeInformation, 
            CheckAndRepairContext context)
        {
            if (logger == null)
                throw new ArgumentNullException("logger");

            m_Logger = logger;
            Mode = mode;
            MakeInformation = makeInformation;
            Context = context;
        }

        /// <summary>
        /// Rejects null just as the constructor does, so Logger never returns null.
        /// </summary>
        public void SetLogger([NotNull] ICheckConsistencyLogger logger)
        {
            if (logger == null)
                throw new ArgumentNullException("logger");

            m_Logger = logger;
        }
    }
}
