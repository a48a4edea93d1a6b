using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Welrator.Lang.Common.Toolbox;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Types.DOLExternal;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online.OfflineOnlineStatusObserver;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;


namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    /// <summary>
    /// Creates a business logic object for <see cref="IOfflineOnlineStatus"/> per object instance.
    /// </summary>
    internal sealed class OfflineOnlineStatusBusinessLogicFactory : DlcBaseWithServices,
        IBusinessLogicObjectFactory, IOfflineOnlineStatusAccessor
    {
        /// <summary>
        /// Common service name of online/offline states.
        /// </summary>
        private const string c_OnlineOfflineLinkChangedNotificationService =
            "Siemens.Automation.DomainServices.OnlineOfflineLinkChangedNotificationService";

        /// <summary>
        /// Service name for OfflineOnlineStatusObserverRegistry.
        /// </summary>
        private const string c_OfflineOnlineStatusObserverRegistryDLC =
            "Welrator.PlcLanguages.Online.OfflineOnlineStatusObserverRegistry";

        /// <summary>
        /// Service to access online/offline states used by all business logic objects created.
        /// </summary>
        private IOnlineOfflineLinkChangedNotificationService m_LinkNotificationService;

        /// <summary>
        /// Flag to determine, whether separate Online and Offline persistence is used for AS
        /// project or not. 
        /// </summary>
        private bool m_UsingSeparateOnlinePersistence;

        /// <summary>
        /// Holds reference to notification service.
        /// </summary>
        private INotificationService m_notificationService;

        /// <summary>
        /// Stores <see cref="readPLCDataFinished"/> <see cref="IReadPLCDataFinished"/> instances per target/controller.
        /// </summary>
        private readonly PEDictionary<ICoreObject, IReadPLCDataFinished> readPLCDataFinished =
            new PEDictionary<ICoreObject, IReadPLCDataFinished>();

        /// <summary>
        /// Remains business logic object for a given object id.
        /// </summary>
        private IDictionary<ObjectId, IBusinessLogicObject> m_BusinessLogicObjectCache =
            new Dictionary<ObjectId, IBusinessLogicObject>();

        /// <summary>
        /// Stores the notification handler ids keyed by a unique handler method name.
        /// </summary>
        private Dictionary<string, NotificationId> m_NotificationHandlerIdMap =
            new Dictionary<string, NotificationId>();

        /// <summary>
        /// New creation not permitted via ctor()
        /// </summary>
        private OfflineOnlineStatusBusinessLogicFactory()
        {
            // Registers this same instance under three service interfaces, so a lookup for any of
            // them resolves to this factory.
            AddService(typeof (IBusinessLogicNotification), this);
            AddService(typeof (IBusinessLogicObjectFactory), this);
            AddService(typeof (IOfflineOnlineStatusAccessor), this);
        }

        /// <summary>
        /// Reads the online persistence setting and subscribes to model changes of the tag table data.
        /// </summary>
        protected override void Attach()
        {
            // The setting is read only if the settings service loads and the key exists; otherwise
            // m_UsingSeparateOnlinePersistence keeps its default of false and the scope check in
            // CreateBusinessLogicObject is skipped.
            var settingsService = (ISettingsService) WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.SettingsService");
            if (settingsService != null && settingsService.SettingExists("UndoOnline/UseOnlinePersistence"))
            {
                m_UsingSeparateOnlinePersistence = settingsService.GetValue<bool>("UndoOnline/UseOnlinePersistence");
            }

            // Observe model changes of the offline and online tag table data.
            var notId = NotificationId.InvalidId;
            // One subscription covers both the offline and the online tag table data type. If no
            // notification service is available, the id falls back to InvalidId instead of leaving
            // a null.
            notId = NotificationService?.SubscribeNotification(NotificationType.Model, ModelChangeTypes.Content,
                    new[] { EAMTZTagTableData.TypeId,
                            OnlineEAMTZTagTableData.TypeId },
                    OnEAMTZTagTableDataRead)
                    ?? NotificationId.InvalidId;
            
            // The id is stored under the handler's name so OnEAMTZTagTableDataRead can pass it to
            // GetChangedObjects and PreDetach can unsubscribe it. An InvalidId is stored as well;
            // both consumers skip it.
            m_NotificationHandlerIdMap?.Add(nameof(OnEAMTZTagTableDataRead), notId);
            
            // The base attach runs only after the setting is read and the subscription is in
            // place.
            base.Attach();
        }

        /// <summary>
        /// Do cleanup tasks related to notification
        /// </summary>
        protected override void PreDetach()
        {
            if (m_NotificationHandlerIdMap != null)
            {
                // Every stored subscription is released except entries holding InvalidId, which
                // were never subscribed.
                foreach (var notificationId in m_NotificationHandlerIdMap.Values)
                {
                    if (notificationId != NotificationId.InvalidId)
                    {
                        NotificationService?.UnsubscribeNotification(notificationId);
                    }
                }
            }

            // Null check is required as PreDetach can be called more than once.
            m_NotificationHandlerIdMap?.Clear();
            m_NotificationHandlerIdMap = null;
            // Objects created through the accessor are only dropped from the cache here; nothing
            // is called on them.
            m_BusinessLogicObjectCache?.Clear();
            m_BusinessLogicObjectCache = null;

            // Own cleanup runs before the base class detaches.
            base.PreDetach();
        }

        /// <summary>
        /// Builds the status object for one core object. serviceCookie is handed unchanged to the
        /// created object, and a system block yields null instead of an object.
        /// </summary>
        IBusinessLogicObject IBusinessLogicObjectFactory.CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            if (coreObject == null)
            {
                throw new ArgumentNullException(nameof(coreObject));
            }

            // An object counts as online when its type is OnlineObjectData; this flag drives every
            // later branch.
            var coreObjectIsOnline = coreObject.IsTypeOf(typeof(OnlineObjectData));

            // in case of separate online persistence check if the correct coreObject is passed
            // to the factory for creating the business logic object
            if (m_UsingSeparateOnlinePersistence)
            {
                // With separate online persistence, an online object needs a scope for which
                // IsScopeNotOffline is true, and an offline object a scope where it is false.
                // Example: an online object with a false result throws "The passed online object
                // is not supported in an offline-environment!".
                var isOfflineScope = ((IIecplWorkingContextScopeFacade)IecplUtilitiesFacade.Instance).IsScopeNotOffline(coreObject);
                if (coreObjectIsOnline != isOfflineScope)
                {                    
                    throw new ArgumentException(
                        $"The passed {($@"{(coreObjectIsOnline
                            ? "online"
                            : "offline")} object is not supported in an {(isOfflineScope ? "online": "offline")}-environment!")}",
                        nameof(coreObject));
                }
            }

            // System blocks get no business logic object at all; callers receive null.
            if (IsSystemObject(coreObject))
            {
                return null;
            }

            var coreTarget = coreObject.GetTarget();
            // The offline counterpart of the object's target is looked up through the service and
            // may be null.
            var offlineTarget = GetOfflineTargetFromSplOnlineService(coreTarget);
            
            ICompareStateExplanationProvider explanationProvider = null;
            // Online with an offline target: compare against that offline target. Online without
            // one: default provider on its own target. Offline object: compare provider on its own
            // target.
            if (coreObjectIsOnline)
            {
                explanationProvider = (offlineTarget != null)
                    ? (ICompareStateExplanationProvider)new OnlineOfflineCompareStateExplanationProvider(offlineTarget)
                    : new OnlineDefaultCompareStateExplanationProvider(coreTarget);
            }
            else
            {
                explanationProvider = new OnlineOfflineCompareStateExplanationProvider(coreTarget);
            }
                       
            //special case online objects (shortcut because of performance of version cut in inspector due to many calls)   
            if (coreObjectIsOnline)
            {
                // Online objects get only the explanation provider and the cached icon-support
                // check; no link service, read-finished source or observer registry is created for
                // them.
                return new OnlineOfflineStatus(coreObject, serviceCookie, explanationProvider,
                    IsPropertyAdapterStatusIconSupportedCachedOrEvaluate);
            }

            // get instances of services needed for the factories offline status business logic object instance
            var target = offlineTarget ?? coreTarget;
            // The link notification service is shared by all objects this factory creates, so it
            // is only resolved once.
            var linkNotificationService = GetOrCreateLinkNotificationService(coreObject);
            // The offline target, or the object's own target when none exists, is the key under
            // which one read-finished source is kept.
            var readPLCDataFinishedFunc = GetOrCreateReadPLCDataFinishedInstance(target, linkNotificationService);
            // The registry is null when its DLC cannot be loaded for the target;
            // OfflineOnlineStatus receives that null as is.
            var observerRegistry = GetObserverRegistryHost(target);
            return new OfflineOnlineStatus(coreObject, serviceCookie, linkNotificationService, readPLCDataFinishedFunc,
                explanationProvider, observerRegistry, IsPropertyAdapterStatusIconSupportedCachedOrEvaluate);
        }

        /// <summary>
        /// IOfflineOnlineStatusAccessor: creates a business logic object if there is no
        /// IOfflineOnlineStatus instance yet.
        /// </summary>
        /// <param name="co"> <see cref="ICoreObject"/>object</param>
        /// <returns> An <see cref="IOfflineOnlineStatus"/> instance </returns>
        IOfflineOnlineStatus IOfflineOnlineStatusAccessor.GetOfflineOnlineStatus(ICoreObject co)
        {
            // no new DLC load as we are not in a service call
            const string OfflineOnlineStatusBLFactoryServiceName =
                "Welrator.PlcLanguages.Online.OfflineOnlineStatusBLFactory";

            // check if there is already BusinessLogic instance
            var type = co.GetObjectType();
            // The connector cast may fail, in which case the platform-managed lookup below yields
            // null.
            var blClientObject = co as IBusinessLogicConnector;

            // An index of zero or more means the object's type lists this factory as a business
            // logic, so the platform already manages the instance. Otherwise this factory creates
            // and caches one itself, keyed by object id.
            var index = type.BusinessLogicInfos.GetIndex(OfflineOnlineStatusBLFactoryServiceName);
            // The number of business logic infos of the type becomes the service cookie for a
            // self-created object.
            var count = type.BusinessLogicInfos.Count;

            IBusinessLogicObject offlineOnlineStatusBo;
            if (index >= 0)
            {
                // Fetches the instance the platform created through CreateBusinessLogicObject for
                // this connector.
                offlineOnlineStatusBo = blClientObject?.GetBusinessLogic(OfflineOnlineStatusBLFactoryServiceName);
            }
            else
            {
                var objId = co.Id;
                if (m_BusinessLogicObjectCache.ContainsKey(objId))
                {
                    offlineOnlineStatusBo = m_BusinessLogicObjectCache[objId];
                }
                else
                {
                    // Calls the interface method on this instance directly. The result is cached
                    // even when it is null for a system block, so repeated calls for the same
                    // object id return the same instance without rebuilding it.
                    offlineOnlineStatusBo = ((IBusinessLogicObjectFactory) this).CreateBusinessLogicObject(co, count);
                    m_BusinessLogicObjectCache[objId] = offlineOnlineStatusBo;
                }
            }

            // The status interface is taken from the business logic object rather than returned
            // directly.
            return offlineOnlineStatusBo.GetService<IOfflineOnlineStatus>();
        }

        /// <summary>	
        /// Gets the notification service from the core persistence of the working context.
        /// </summary>	
        private INotificationService NotificationService
        {
            get
            {
                // Resolved lazily from the core persistence on first use. A null lookup result is
                // not cached, so the lookup is retried on the next access.
                if (m_notificationService == null)
                {
                    m_notificationService =
                        (((IServiceProvider) WorkingContext.GetCorePersistence()).GetService(
                            typeof(INotificationService)) as INotificationService);
                }

                return m_notificationService;
            }
        }

        /// <summary>
        /// Model changed notification handler for EAMTZTagTableData and OnlineEAMTZTagTableData.
        /// </summary>
        /// <param name="notificationType"></param>
        /// <param name="modelChangeTypes"></param>
        /// <param name="modelChanges"></param>
        private void OnEAMTZTagTableDataRead(NotificationType notificationType,
            ModelChangeTypes modelChangeTypes,
            IModelChanges modelChanges)
        {
            // Recovers the subscription id stored in Attach, because GetChangedObjects is queried
            // per subscription id.
            var notId = m_NotificationHandlerIdMap[nameof(OnEAMTZTagTableDataRead)];
            OnEAMTZTagTableDataNotification(notId, notificationType, modelChangeTypes, modelChanges);
        }

        /// <summary>
        /// Model changed notification handler for EAMTZTagTableData and OnlineEAMTZTagTableData.
        /// </summary>
        /// <param name="notId"></param>
        /// <param name="notificationType"></param>
        /// <param name="modelChangeTypes"></param>
        /// <param name="modelChanges"></param>
        private void OnEAMTZTagTableDataNotification(NotificationId notId,
            NotificationType notificationType,
            ModelChangeTypes modelChangeTypes,
            IModelChanges modelChanges)
        {
            // Without a valid subscription id or change set there is nothing to look up, so the
            // notification is ignored.
            if (notId == NotificationId.InvalidId || modelChanges == null)
            {
                return;
            }

            // Changed ids are copied into a list, then each is resolved to its instance through
            // the project context.
            var objIdsChanged = new List<ObjectId>(modelChanges.GetChangedObjects(notId));
            var mTZTagTableDatas = objIdsChanged.Select(oi =>
                WorkingContext.GetCorePersistence().ProjectContext.LookupInstance(oi)).ToList();

            foreach (var mTZTagTableData in mTZTagTableDatas)
            {
                // Each changed instance's status is fetched through the accessor common service,
                // which may create it on the spot. Its IBusinessLogicNotification service is then
                // used to forward the change.
                var offlineOnlineStatus = ((IWorkingContextServiceFacade)WorkingContextExtensionFacade.Instance)
                    .GetCommonService<IOfflineOnlineStatusAccessor>(WorkingContext)?.GetOfflineOnlineStatus(mTZTagTableData)
                    ?.GetService<IBusinessLogicNotification>();
                // The whole change set is forwarded to every status object, not only the entries
                // for that instance; a missing status or notification service is skipped.
                offlineOnlineStatus?.OnModelChanged(notificationType, modelChangeTypes, modelChanges);
            }
        }

        /// <summary>
        /// Checks whether the object is a system block, judged by its block type.
        /// </summary>
        /// <param name="coreObject">the coreobject</param>
        /// <returns>true, if object looks like system block object, false otherwise</returns>
        private static bool IsSystemObject(ICoreObject coreObject)
        {
            // Objects with no block representation are not system objects; otherwise five block
            // classes count as system blocks.
            var iecplObject = IecplUtilities.GetIECPLObject(coreObject);
            return iecplObject != null
                && (iecplObject.Blocktype == BlockClass.SystSymbNumber
                    || iecplObject.Blocktype == BlockClass.SymbolSystSymbNumber
                    || iecplObject.Blocktype == BlockClass.SafetySymblicNumber
                    || iecplObject.Blocktype == BlockClass.Symbol
                    || iecplObject.Blocktype == BlockClass.SysKdbSymblicNumber);
        }

        /// <summary>
        /// Yields one read-finished source per target. Outside a LimitedOnline working context the
        /// shared null stub is returned, and no instance is created or cached. Entries added here
        /// are not removed anywhere in this class.
        /// </summary>
        private IReadPLCDataFinished GetOrCreateReadPLCDataFinishedInstance(
            ICoreObject offlineTarget, IOnlineOfflineLinkChangedNotificationService linkNotificationService)
        {
            var wc = ((ICoreExtensionDlcFacade)CoreExtensionFacade.Instance).GetWorkingContext(offlineTarget);
            if (wc.WorkingContextEnvironment != WorkingContextEnvironment.LimitedOnline)
            {
                return ReadPLCDataFinishedNullStub.Instance;
            }

            IReadPLCDataFinished readPLCDataFinishedInstance;
            // A target seen before reuses its source, so its subscriptions exist once however many
            // status objects share it.
            if (readPLCDataFinished.TryGetValue(offlineTarget, out readPLCDataFinishedInstance))
            {
                return readPLCDataFinishedInstance;
            }

            // The provider DLC is loaded from the target's own working context, which can differ
            // from this factory's context.
            var splOnlineStateChangedProvider = wc.DlcManager.Load(
                "Siemens.Welrator.Lang.Online.Adapters.OfferedServices.SplOnlineStateChangedProvider", true);
            var splOnlineStateChangedProviderService = splOnlineStateChangedProvider.GetService<ISplOnlineStateChangedProvider>();

            readPLCDataFinishedInstance = new ReadPLCDataFinishedImpl(
                offlineTarget, splOnlineStateChangedProviderService, linkNotificationService);
            // Cached only after construction succeeds; a null provider or link service makes the
            // constructor throw, and nothing is stored.
            readPLCDataFinished[offlineTarget] = readPLCDataFinishedInstance;
            return readPLCDataFinishedInstance;
        }

        /// <summary>
        /// The first call decides the shared service for the factory's lifetime. coreObject only
        /// feeds the context check of that first call, and later calls ignore it.
        /// </summary>
        private IOnlineOfflineLinkChangedNotificationService GetOrCreateLinkNotificationService(ICoreObject coreObject)
        {
            // Created once and shared by all business logic objects
            if (m_LinkNotificationService != null)
            {
                return m_LinkNotificationService;
            }

            // The real service is loaded only in a supported context; in any other context, or
            // when loading returns null, the stub below is used.
            if (IsLinkChangeNotificationServiceSupportedContext(WorkingContext, coreObject))
            {
                m_LinkNotificationService = (IOnlineOfflineLinkChangedNotificationService)
                    WorkingContext.DlcManager.Load(c_OnlineOfflineLinkChangedNotificationService, false);
            }

            if (m_LinkNotificationService == null)
            {
                // The stub keeps callers from ever receiving null; it accepts subscriptions but
                // never reports changes.
                m_LinkNotificationService = new OnlineOfflineLinkNotificationServiceStub();
            }

            return m_LinkNotificationService;
        }

        /// <summary>
        ///  get the offline target from the platform depending service on the working context
        /// </summary>
        private ICoreObject GetOfflineTargetFromSplOnlineService(ICoreObject onlineOrOfflineObject)
        {
            // Delegates to the service of the object's own working context, which maps online and
            // offline objects to an offline target.
            var splService = onlineOrOfflineObject.GetCommonService<ISplOnlineService>();
            return splService.FindOfflineTarget(onlineOrOfflineObject);
        }

        private static bool IsLinkChangeNotificationServiceSupportedContext(IWorkingContext workingContext, ICoreObject coreObject)
        {
            // "OnlineProject" is always supported. "Project" is supported when the core
            // persistence has a project context and the object does not come from a reference
            // project. Every other scope is not.
            switch (workingContext.Scope)
            {
                case "OnlineProject":
                    return true;

                case "Project":
                    {
                        var corePersistence =
                            (ICorePersistence)((IPlatformServiceContainer)workingContext).GetService(
                                "Siemens.Automation.ObjectFrame.CorePersistence");
                        var coreProjectContext = corePersistence?.ProjectContext;
                        if (coreProjectContext == null || coreObject == null)
                        {
                            return false;
                        }

                        return !ProjectStateHelper.IsFromReferenceProject(coreObject);
                    }

                default:
                    return false;
            }
        }

        /// <summary>
        /// The registry is obtained per target through a RegistrationContext built from it; a
        /// missing host DLC gives null.
        /// </summary>
        private static IObserverRegistry GetObserverRegistryHost(ICoreObject coreTarget)
        {
            // load service
            var observerRegistryHost = coreTarget.TryLoadDlc<IObserverRegistryHost>(
                c_OfflineOnlineStatusObserverRegistryDLC);
            if (observerRegistryHost == null)
            {
                return null;
            }

            return observerRegistryHost.GetRegistry(new RegistrationContext(coreTarget));
        }

        /// <summary>
        /// A null context or an unknown scope gives false, and "OnlineProject" gives true.
        /// "Project" gives true only when the persistence's project context has the same id as the
        /// loaded CoreContext.
        /// </summary>
        private static bool IsPropertyAdapterStatusIconSupported(IWorkingContext workingContext)
        {
            if (workingContext == null)
            {
                return false;
            }

            if (workingContext.Scope == "OnlineProject")
            {
                return true;
            }

            if (workingContext.Scope == "Project")
            {
                var corePersistence =
                    (ICorePersistence)((IPlatformServiceContainer)workingContext).GetService(
                        "Siemens.Automation.ObjectFrame.CorePersistence");
                var coreProject = (ICoreContext)workingContext.DlcManager.Load("Siemens.Automation.ObjectFrame.CoreContext", false);
                if (corePersistence != null && coreProject != null)
                {
                    return corePersistence.ProjectContext.Id == coreProject.Id;
                }
            }

            return false;
        }

        /// <summary>
        /// Caches the icon-support result for this factory's own working context only; null means
        /// not yet evaluated.
        /// </summary>
        private bool? m_IsCurrentWorkingContext;

        private bool IsPropertyAdapterStatusIconSupportedCachedOrEvaluate(IWorkingContext workingContext)
        {
            // Any other context is evaluated on every call and never cached.
            if (!ReferenceEquals(workingContext, WorkingContext))
            {
                return IsPropertyAdapterStatusIconSupported(workingContext);
            }

            if (!m_IsCurrentWorkingContext.HasValue)
            {
                // Evaluated once; later calls for the same context reuse the stored value.
                m_IsCurrentWorkingContext = IsPropertyAdapterStatusIconSupported(WorkingContext);
            }

            return m_IsCurrentWorkingContext.Value;
        }

        /// <summary>
        /// Stub that never reports online mode or a pending read request and never raises events.
        /// </summary>
        private class ReadPLCDataFinishedNullStub : IReadPLCDataFinished
        {
            /// <summary>
            /// A single shared instance serves every target outside LimitedOnline, and the private
            /// constructor prevents others.
            /// </summary>
            public static readonly ReadPLCDataFinishedNullStub Instance = new ReadPLCDataFinishedNullStub();

            private ReadPLCDataFinishedNullStub()
            {
            }

            /// <summary>
            /// Adding and removing handlers does nothing, so subscribers are never called.
            /// </summary>
            event EventHandler IReadPLCDataFinished.DataReadFinished
            {
                add
                {
                }
                remove
                { 
                }
            }

            bool IReadPLCDataFinished.IsInOnlineMode
            {
                get
                {
                    return false;
                }
            }

            bool IReadPLCDataFinished.IsProcessingReadRequest
            {
                get
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Raises DataReadFinished when the online state or the online/offline link of a controller target changes.
        /// </summary>
        private class ReadPLCDataFinishedImpl : IReadPLCDataFinished
        {
            /// <summary>
            /// The offline controller target that both state queries and both subscriptions refer
            /// to.
            /// </summary>
            private readonly ICoreObject controllerTargetOffline;
            private readonly IOnlineOfflineLinkChangedNotificationService onlineOfflineLinkChangedNotificationService;
            private readonly ISplOnlineStateChangedProvider onlineStateChangedProvider;
            /// <summary>
            /// Set when the first handler is attached and cleared when the last one is removed, so
            /// it is non-null only while subscribed.
            /// </summary>
            private IOnlineOfflineNotificationId subscribedOnlineOfflineNotificationId;
            private OnlineStateChangedObserver onlineStateChangedObserver;

            /// <summary>
            /// A null delegate means no handlers are attached; HasObserversAttached relies on this.
            /// </summary>
            private event EventHandler readDataFinishedEvent;

            public ReadPLCDataFinishedImpl(ICoreObject controllerTargetOffline,
                ISplOnlineStateChangedProvider onlineStateChangedProvider,
                IOnlineOfflineLinkChangedNotificationService onlineOfflineLinkChangedNotificationService)
            {
                if (controllerTargetOffline == null)
                {
                    throw new ArgumentNullException(nameof(controllerTargetOffline));
                }

                if (onlineStateChangedProvider == null)
                {
                    throw new ArgumentNullException(nameof(onlineStateChangedProvider));
                }

                if (onlineOfflineLinkChangedNotificationService == null)
                {
                    throw new ArgumentNullException(nameof(onlineOfflineLinkChangedNotificationService));
                }

                this.onlineStateChangedProvider = onlineStateChangedProvider;
                this.controllerTargetOffline = controllerTargetOffline;
                this.onlineOfflineLinkChangedNotificationService = onlineOfflineLinkChangedNotificationService;
            }

            #region Implementation of IReadPLCDataFinished

            /// <summary>
            /// Deleted or closed targets report false. Otherwise five detailed states count as
            /// online, for example TargetIsRedundantStandby gives true and None gives false.
            /// </summary>
            bool IReadPLCDataFinished.IsInOnlineMode
            {
                get
                {
                    if (IsObjectDeletedOrPersistenceClosed(controllerTargetOffline))
                    {
                        return false;
                    }
                    var state = onlineStateChangedProvider.GetTargetDetailedOnlineState(controllerTargetOffline);

                    switch (state)
                    {
                        case TargetDetailedOnlineState.TargetIsConnected:
                        case TargetDetailedOnlineState.TargetIsRedundantStandby:
                        case TargetDetailedOnlineState.TargetOnlineButNotProgrammable:
                        case TargetDetailedOnlineState.TargetServicesDisabled:
                        case TargetDetailedOnlineState.TargetInOfflineModeBecauseNotFullyAccessible:
                            return true;
                        default:
                            return false;
                    }
                }
            }

            /// <summary>
            /// Deleted or closed targets report false. Otherwise only TargetIsConnected,
            /// TargetServicesDisabled and TargetInOfflineModeBecauseNotFullyAccessible report
            /// false. Every other state, including TargetIsRedundantStandby and None, reports true.
            /// </summary>
            bool IReadPLCDataFinished.IsProcessingReadRequest
            {
                get
                {
                    if (IsObjectDeletedOrPersistenceClosed(controllerTargetOffline))
                    {
                        return false;
                    }
                    var state = onlineStateChangedProvider.GetTargetDetailedOnlineState(controllerTargetOffline);

                    switch (state)
                    {
                        case TargetDetailedOnlineState.TargetIsConnected:
                        case TargetDetailedOnlineState.TargetServicesDisabled:
                        case TargetDetailedOnlineState.TargetInOfflineModeBecauseNotFullyAccessible:
                            return false;
                        default:
                            return true;
                    }
                }
            }

            /// <summary>
            /// Subscriptions to the provider and link service are reference counted by the handler
            /// list. They are made on the first add and released when the last handler is removed.
            /// </summary>
            event EventHandler IReadPLCDataFinished.DataReadFinished
            {
                add
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException(nameof(value));
                    }

                    // Checked before adding; once the handler is added the list is non-null and
                    // the first-observer case could not be detected.
                    bool firstObserverAttached = !HasObserversAttached;
                    readDataFinishedEvent += value; // Post: We have observer
                    if (firstObserverAttached)
                    {
                        onlineStateChangedObserver = new OnlineStateChangedObserver(controllerTargetOffline,
                            onlineStateChangedProvider, ObserverNotifyOnlineStateChanged);
                        // Registration happens only for the first handler, so later handlers share
                        // one observer and one link subscription.
                        onlineStateChangedProvider.RegisterForOnlineStateChanged(onlineStateChangedObserver);
                        subscribedOnlineOfflineNotificationId =
                            onlineOfflineLinkChangedNotificationService.Subscribe(controllerTargetOffline, OnOfflineOnlineLinkChanged_Handler);
                    }
                }

                remove
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException(nameof(value));
                    }

                    // Removing from an empty list returns early, so unregistration cannot run
                    // twice.
                    if (!HasObserversAttached)
                    {
                        return; // do nothing
                    }

                    readDataFinishedEvent -= value;
                    // Only when the last handler is gone are both registrations released. Clearing
                    // the fields lets a later add register again.
                    if (!HasObserversAttached) // unregister logic
                    {
                        onlineStateChangedProvider.UnRegisterForOnlineStateChanged(onlineStateChangedObserver);
                        onlineStateChangedObserver = null;
                        onlineOfflineLinkChangedNotificationService.Unsubscribe(subscribedOnlineOfflineNotificationId);
                        subscribedOnlineOfflineNotificationId = null;
                    }
                }
            }

            #endregion

            private static bool IsObjectDeletedOrPersistenceClosed(ICoreObject coreObject)
            {
                // A closed persistence or a deleting or deleted object means the target's state
                // must not be queried.
                if (!coreObject.Persistence.IsOpen
                    || coreObject.IsDeleting
                    || coreObject.IsDeleted)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Both the online state observer and the link change handler end in the same call.
            /// </summary>
            private void ObserverNotifyOnlineStateChanged(OnlineStateChangedObserver observerSendingNotication)
            {
                FireEventIfStateChanged();
            }

            private void OnOfflineOnlineLinkChanged_Handler(IOnlineOfflineChanges obj)
            {
                FireEventIfStateChanged();
            }

            /// <summary>
            /// Raises the event to every handler with this source as sender and empty arguments. No
            /// state comparison happens here, so link changes always raise it, while online state
            /// updates are filtered by the observer first.
            /// </summary>
            private void FireEventIfStateChanged()
            {
                readDataFinishedEvent(this, EventArgs.Empty);
            }

            private bool HasObserversAttached
            {
                get
                {
                    return readDataFinishedEvent != null;
                }
            }

            private class OnlineStateChangedObserver : IOnlineStateChangedObserver
            {
                /// <summary>
                /// Detailed states treated as online; the same set makes IsInOnlineMode true.
                /// </summary>
                private static readonly TargetDetailedOnlineState[] s_OnlineStates =
                        new[]
                        {
                            TargetDetailedOnlineState.TargetIsConnected,
                            TargetDetailedOnlineState.TargetIsRedundantStandby,
                            TargetDetailedOnlineState.TargetOnlineButNotProgrammable,
                            TargetDetailedOnlineState.TargetServicesDisabled,
                            TargetDetailedOnlineState.TargetInOfflineModeBecauseNotFullyAccessible
                        };

                private readonly ICoreObject m_ControllerTargetOffline;
                private readonly Action<OnlineStateChangedObserver> m_MethodToNotify;
                private readonly ISplOnlineStateChangedProvider m_OnlineStateChangedProvider;
                private TargetDetailedOnlineState m_PreviousTargetOnlineState;

                public OnlineStateChangedObserver(ICoreObject controllerTargetOffline,
                    ISplOnlineStateChangedProvider onlineStateChangedProvider,
                    Action<OnlineStateChangedObserver> methodToNotify)
                {
                    m_ControllerTargetOffline = controllerTargetOffline;
                    m_MethodToNotify = methodToNotify;
                    m_OnlineStateChangedProvider = onlineStateChangedProvider;
                    // Starts at None, which is outside the online set, so the first update showing
                    // an online state notifies.
                    m_PreviousTargetOnlineState = TargetDetailedOnlineState.None;
                }

                #region Implementation of IOnlineStateChangedObserver

                void IOnlineStateChangedObserver.OnlineStateUpdate(IList<ICoreObject> targetList)
                {
                    // Updates that do not list this observer's target are ignored and leave the
                    // remembered state untouched.
                    if (targetList != null && targetList.Contains(m_ControllerTargetOffline))
                    {
                        TargetDetailedOnlineState targetOnlineState =
                            m_OnlineStateChangedProvider.GetTargetDetailedOnlineState(m_ControllerTargetOffline);

                        bool targetIsNowOnline = s_OnlineStates.Contains(targetOnlineState);
                        bool targetWasOnline = s_OnlineStates.Contains(m_PreviousTargetOnlineState);

                        // Notifies only when the target crosses between the online and non-online
                        // groups. Example: TargetIsConnected to TargetServicesDisabled stays
                        // online and stays silent, while TargetIsConnected to None notifies.
                        if (targetIsNowOnline != targetWasOnline)
                        {
                            m_MethodToNotify(this);
                        }

                        // The remembered state is updated on every matching update, whether or not
                        // a notification was sent.
                        m_PreviousTargetOnlineState = targetOnlineState;
                    }
                }

                #endregion
            }
        }

        private class OnlineOfflineLinkNotificationServiceStub : IOnlineOfflineLinkChangedNotificationService
        {
            private class OnlineOfflineNotificationIdStub : IOnlineOfflineNotificationId
            {
                /// <summary>
                /// The stub service that issued this id; Unsubscribe compares it by reference.
                /// </summary>
                private readonly object m_RefInstance;

                public OnlineOfflineNotificationIdStub(object refInstance)
                {
                    if (refInstance == null)
                    {
                        throw new ArgumentNullException(nameof(refInstance), "The parameter must not be null!");
                    }

                    m_RefInstance = refInstance;
                }

                public bool IsRefInstance(object refCheckInstance)
                {
                    return m_RefInstance == refCheckInstance;
                }
            }

            IOnlineOfflineNotificationId IOnlineOfflineLinkChangedNotificationService.Subscribe(
                ICoreObject coreObject, Action<IOnlineOfflineChanges> handler)
            {
                // Each subscription returns a new id bound to this stub; the handler is not
                // stored.
                return new OnlineOfflineNotificationIdStub(this);
            }

            void IOnlineOfflineLinkChangedNotificationService.Unsubscribe(IOnlineOfflineNotificationId notificationId)
            {
                // Unsubscribe only validates the id: it throws for null, for a foreign id type, or
                // for an id issued by another stub, and otherwise does nothing.
                if (notificationId == null)
                {
                    throw new ArgumentNullException(nameof(notificationId), "The parameter must not be null!");
                }
                if (!(notificationId is OnlineOfflineNotificationIdStub))
                {
                    throw new ArgumentException("The parameter is of an unsupported type!", nameof(notificationId));
                }
                if (!((OnlineOfflineNotificationIdStub)notificationId).IsRefInstance(this))
                {
                    throw new ArgumentException("The ID has not been retrieved from this notification service!", nameof(notificationId));
                }
            }
        }
    }
}
