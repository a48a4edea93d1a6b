using JetBrains.Annotations;
using System;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.UserInputHandling.CheckRepair;
using CheckRepair = Siemens.Welrator.Lang.UserInputHandling.CheckRepair;
using ICheckConsistencyService = Siemens.Welrator.PlcLanguages.Consistency.ICheckConsistencyService;

namespace Siemens.Welrator.Lang.Consistency.Consistency.CharConsistency
{
    /// <summary>
    /// Implicit Dependency Injection container for the consistency Dlc implementation.
    /// </summary>
    internal sealed class DIContainer : CheckRepair.DIContainer.IServices, InvalidCharsLogger.IServices, CheckAndRepairImpl.IServices
    {
        /// <summary>
        /// class instances
        /// </summary>
        private IBaseLogger m_BaseLogger;
        /// <summary>
        /// Created on first request and cached, so every call shares one check implementation.
        /// </summary>
        private ICheckAndRepairImpl m_CheckAndRepairImpl;
        /// <summary>
        /// Stays null until the first SetDependencies call; the base logger needs it, so logging
        /// before that passes null to the factory.
        /// </summary>
        private ICheckConsistencyService m_CheckConsistencyService;
        private readonly CheckRepair.DIContainer m_Container;
        private readonly IServices m_Services; //the services

        /// <summary>
        /// The logger instance, hosted here to allow the logger to access other parts / services of the Dependency Injection Container.
        /// </summary>
        [NotNull]
        public IInvalidCharsLogger Logger { get; }

        /// <summary>
        /// Constructor with an explicit logger and mode.
        /// </summary>
        public DIContainer([NotNull] IServices services, [NotNull] IInvalidCharsLogger invalidCharsLogger,
            Mode mode) : this(services)
        {
            // The services argument is already checked by the chained constructor, which also
            // creates a default logger that is replaced here.
            if (invalidCharsLogger == null)
            {
                throw new ArgumentNullException(nameof(invalidCharsLogger));
            }

            Logger = invalidCharsLogger;
            Mode = mode;
        }

        /// <summary>
        /// Constructor for Check (static and dynamic check).
        /// </summary>
        public DIContainer([NotNull] IServices services)
        {
            if (services == null)
            {
                throw new ArgumentNullException(nameof(services));
            }

            // The logger only keeps a reference to this container, so creating it before the other
            // fields are set is harmless as long as it logs nothing yet.
            Logger = CreateLogger();
            m_Services = services;
            // Passing this lets the inner container read Mode, Logger and BaseLogger from here.
            m_Container = new CheckRepair.DIContainer(this);
        }

        public ICheckAndRepairImpl GetCheckAndRepairImpl()
        {
            return m_CheckAndRepairImpl ?? (m_CheckAndRepairImpl = new CheckAndRepairImpl(this));
        }

        /// <summary>
        /// Set the dependencies which are known late.
        /// </summary>
        /// <param name="checkConsistencyService">The check consistency service.</param>
        /// <param name="doRepair">Repair the objects?</param>
        public void SetDependencies(
            [NotNull] ICheckConsistencyService checkConsistencyService,
            bool doRepair)
        {
            if (checkConsistencyService == null)
            {
                throw new ArgumentNullException(nameof(checkConsistencyService));
            }

            // The first service is taken as is; later ones replace it only when their logger
            // differs, so the cached base logger always writes to the current logger.
            if (m_CheckConsistencyService == null)
            {
                m_CheckConsistencyService = checkConsistencyService;
            }
            else if (checkConsistencyService.Logger != m_CheckConsistencyService.Logger)
            {
                //we have to recompute
                m_CheckConsistencyService = checkConsistencyService;
                m_BaseLogger = null;
            }

            // Mode is set on every call, so each Do runs in the mode of its own request.
            Mode = doRepair ? Mode.CheckRepair : Mode.Check;
        }

        #region 'Services', dependency injection for CheckRepair and so forth

        /// <summary>
        /// Built on first use from the service at that time and reset by SetDependencies when the
        /// logger changes.
        /// </summary>
        public IBaseLogger BaseLogger =>
            m_BaseLogger ?? (m_BaseLogger = m_Services.CreateBaseLogger(m_CheckConsistencyService));

        public Mode Mode { get; private set; }

        public ILookup<TypeId, IObjectCheck> ObjectChecks
        {
            get { return m_Container.ObjectChecks; }
        }

        /// <summary>
        /// Factory method for CheckInvalidChars.
        /// </summary>
        /// <returns>a logger instance</returns>
        private IInvalidCharsLogger CreateLogger()
        {
            return new InvalidCharsLogger(this);
        }
        #endregion

        #region Services needed for factory method CreateBaseLogger, see ctor
        internal interface IServices
        {
            [NotNull]
            IBaseLogger CreateBaseLogger([NotNull] ICheckConsistencyService checkConsistencyService);
        }
        #endregion
    }
}
