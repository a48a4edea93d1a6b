/*
 * Turns controller-level notifications into library-level events keyed by software target. On
 * Attach it resolves the core/domain converters and subscribes to four sources: version changes
 * from the library version service, PLC exchange from the MDD factory, target deletions from the
 * optional target data service, and update-to-latest notifications through the adapter. Each
 * handler maps the controller core object to an ISwTarget and raises LibraryVersionChanged,
 * LibraryTargetReset or LibraryTargetDeleted. GetElementPredicate works the other way: from a
 * target and a library name it builds a predicate for the library's visualization display version.
 * Detach undoes every subscription that Attach made.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainObject.ObjectFrameLegacy;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;
using Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService;
using Siemens.Welrator.Lang.SwTarget.DOLExternal;
using Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget;
using Siemens.Welrator.Lang.SwTarget.DOLInternal.TargetService.DataService;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.DocumentBased
{
    internal class LibraryVersionProvider : DlcBase, ILibraryVersionProvider, ISwTargetDataChangeHandler, IUpdatePlcToLatestVersionNotification
    {
        #region "Attribute"

        private ICoreToDomainObjectSupport m_CoreToDomainObjectSupport;
        private IDomainToCoreObjectSupport m_DomainToCoreObjectSupport;
        private ILibraryVersionService m_LibraryVersionService;
        private IMDDServiceFactory m_MddServiceFactory;
        private ISwTargetDataService m_SwTargetDataService;
        /// <summary>
        /// This is the token returned by SubscribeForTargetDataChanges. Detach needs it to
        /// unsubscribe, and it is only set when the target data service exists.
        /// </summary>
        private int m_TargetDataChangesSubscriptionCookie;
        private IUpdatePlcToLatestVersionNotificationAdapter m_NotificationAdapter;

        #endregion

        #region "Overrides"

        /// <summary>
        /// The converters are resolved before any event subscription, because every handler calls
        /// GetSwTarget, which depends on m_CoreToDomainObjectSupport.
        /// </summary>
        protected override void Attach()
        {
            base.Attach();
            m_CoreToDomainObjectSupport = WorkingContext.DlcResolver.Get<ICoreToDomainObjectSupport>(
                "Siemens.Welrator.Lang.SwTarget.Legacy.CoreToSplDomainObjectSupport");
            m_DomainToCoreObjectSupport = WorkingContext.DlcResolver.Get<IDomainToCoreObjectSupport>(
                "Siemens.Welrator.Lang.SwTarget.SplSwTargetProvider");

            m_LibraryVersionService = WorkingContext.DlcResolver.Get<ILibraryVersionService>();
            ((ILibraryVersionChangesEvent)m_LibraryVersionService).LibraryVersionChangesEvent += LibraryVersionService_LibraryVersionChangedEvent;

            m_MddServiceFactory = WorkingContext.DlcResolver.Get<IMDDServiceFactory>();
            m_MddServiceFactory.PLCExchangedEvent += MddServiceFactory_PlcExchangedEvent;

            // The target data service is optional. Without it, deletion events are never raised,
            // and Detach skips it through the null-conditional call.
            if (WorkingContext.DlcResolver.TryGet(out m_SwTargetDataService))
            {
                m_TargetDataChangesSubscriptionCookie = 
                    m_SwTargetDataService.SubscribeForTargetDataChanges(this);
            }

            m_NotificationAdapter = WorkingContext.DlcResolver.Get<IUpdatePlcToLatestVersionNotificationAdapter>();
            m_NotificationAdapter.Register(this);
        }

        /// <summary>
        /// Unsubscribes from the same sources that Attach subscribed to, so that the services stop
        /// calling back into a detached instance.
        /// </summary>
        protected override void Detach()
        {
            ((ILibraryVersionChangesEvent)m_LibraryVersionService).LibraryVersionChangesEvent -= LibraryVersionService_LibraryVersionChangedEvent;
            m_MddServiceFactory.PLCExchangedEvent -= MddServiceFactory_PlcExchangedEvent;
            m_SwTargetDataService?.UnSubscribeForTargetDataChanges(m_TargetDataChangesSubscriptionCookie);
            m_NotificationAdapter?.Unregister(this);
            base.Detach();
        }

        #endregion

        #region "ILibraryVersionProvider"

        /// <summary>
        /// The library name is mapped to a GUID, the display version is read for that target and
        /// GUID, and the result is wrapped in a DisplayVersionPredicate. An unknown library name or
        /// a display version that cannot be parsed yields null rather than a predicate.
        /// </summary>
        public ILibraryElementPredicate GetElementPredicate(ISwTarget target, string libraryName)
        {
            ICoreObject targetCoreObject = m_DomainToCoreObjectSupport.TryGetCoreObject(typeof(ISplSwTarget), (ISplSwTarget)target);

            Guid libraryGuid = LibraryGuidMapper.GetGuid(libraryName);
            // An empty GUID means LibraryGuidMapper does not know the library name, so no version
            // can be looked up.
            if (libraryGuid == Guid.Empty)
            {
                return null;
            }
            string displayVersionString = m_LibraryVersionService.GetVisualizationLibDisplayVersionByLibGuid(targetCoreObject, libraryGuid);
            if (!LibraryDisplayVersion.TryParse(displayVersionString, out LibraryDisplayVersion displayVersion))
            {
                return null;
            }
            return new DisplayVersionPredicate(displayVersion);
        }

        public event EventHandler<LibraryVersionChangedEventArgs> LibraryVersionChanged;

        public event EventHandler<LibraryTargetResetEventArgs> LibraryTargetReset;

        public event EventHandler<LibraryTargetDeletedEventArgs> LibraryTargetDeleted;

        #endregion

        #region "Edit/Exchange events"

        /// <summary>
        /// Swapping the PLC resets the target. The reset counts as a type-library change only when
        /// the exchange also updates the block logic.
        /// </summary>
        private void MddServiceFactory_PlcExchangedEvent(object sender, PLCExchangedEventArgs e)
        {
            ISwTarget target = GetSwTarget(e.ControllerTarget);
            // Controllers that cannot be mapped to a software target are ignored, and no event is
            // raised.
            if (target == null)
            {
                return;
            }
            LibraryChangedAction action = e.UpdateBL ? LibraryChangedAction.ChangesTypeLibrary : LibraryChangedAction.None;
            FireTargetResetEvent(new LibraryTargetResetEventArgs(target, action));
        }

        private void LibraryVersionService_LibraryVersionChangedEvent(object sender, LibraryVersionChangesEventArgs args)
        {
            ISwTarget target = GetSwTarget(args.ControllerTarget);
            if (target == null)
            {
                return;
            }

            // One event is raised for each change. A change is skipped when its GUID has no known
            // library name, or when either its previous or its current display version fails to
            // parse, because both are needed to build the old and new predicates.
            foreach (LibraryVersionChange change in args.LibraryVersionChanges)
            {
                string libraryName = LibraryGuidMapper.GetName(change.Guid);
                if (string.IsNullOrEmpty(libraryName))
                {
                    continue;
                }
                if (!LibraryDisplayVersion.TryParse(
                        change.PreviousDisplayVersion,
                        out LibraryDisplayVersion previousVersion) ||
                    !LibraryDisplayVersion.TryParse(
                        change.DisplayVersion,
                        out LibraryDisplayVersion currentVersion))
                {
                    continue;
                }
                LibraryVersionChangedEventArgs libraryVersionChangedArgs = new LibraryVersionChangedEventArgs(
                    target,
                    libraryName,
                    new DisplayVersionPredicate(previousVersion),
                    new DisplayVersionPredicate(currentVersion),
                    args.Action);
                FireVersionChangedEvent(libraryVersionChangedArgs);
            }
        }
        #endregion

        #region "ISwTargetDataChangeHandler"

        /// <summary>
        /// Only deletions are forwarded. Added and renamed targets are ignored. Null ids in the
        /// list are skipped, and each remaining id raises its own LibraryTargetDeleted event.
        /// </summary>
        void ISwTargetDataChangeHandler.OnTargetChanged(
            IEnumerable<SwTargetData> added,
            IEnumerable<ISwTargetId> deleted,
            IEnumerable<ISwTargetId> renamed,
            bool readOnlyContext)
        {
            if (deleted == null)
            {
                return;
            }
            foreach (ISwTargetId id in deleted)
            {
                if (id != null)
                {
                    FireTargetDeletedEvent(new LibraryTargetDeletedEventArgs(id));
                }
            }
        }
        #endregion

        #region "IUpdatePlcToLatestVersionNotification"

        /// <summary>
        /// Forwards the update as a target reset with no library action. It returns eOk even when
        /// the controller cannot be mapped and no event is raised.
        /// </summary>
        CommandResult IUpdatePlcToLatestVersionNotification.NotifyUpdatePlcToLatestVersion(ICoreObject controllerTarget)
        {
            ISwTarget target = GetSwTarget(controllerTarget);
            if (target != null)
            {
                FireTargetResetEvent(new LibraryTargetResetEventArgs(target, LibraryChangedAction.None));
            }
            return new CommandResult(CommandReturnCodes.eOk);
        }
        #endregion

        #region "Event dispatching"

        /// <summary>
        /// The null-conditional invoke makes raising an event a no-op when nothing has subscribed.
        /// </summary>
        private void FireVersionChangedEvent(LibraryVersionChangedEventArgs e)
        {
            LibraryVersionChanged?.Invoke(this, e);
        }

        private void FireTargetResetEvent(LibraryTargetResetEventArgs e)
        {
            LibraryTargetReset?.Invoke(this, e);
        }

        private void FireTargetDeletedEvent(LibraryTargetDeletedEventArgs e)
        {
            LibraryTargetDeleted?.Invoke(this, e);
        }

        #endregion

        #region "Helper"

        /// <summary>
        /// A null core object gives null without calling the converter. Otherwise the domain object
        /// found for ISplSwTarget is cast to ISwTarget, and a null result stays null after the
        /// cast.
        /// </summary>
        private ISwTarget GetSwTarget(ICoreObject target)
        {
            if (target == null)
            {
                return null;
            }
            return (ISwTarget)m_CoreToDomainObjectSupport
                .TryGetDomainObject(typeof(ISplSwTarget), target);
        }
        #endregion
    }
}
