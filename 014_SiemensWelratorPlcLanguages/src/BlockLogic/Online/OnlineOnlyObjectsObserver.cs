/*
 * Keeps a list of objects that exist only on the online controller up to date for one offline
 * controller target and raises OnlineOnlyObjectsChanged when that list may have changed. The
 * constructor registers for online state changes and at once applies the current state, so an
 * already connected target is observed from the start. OnlineStateUpdate and UpdateObservingMode
 * switch observation on for the Ok state and off for any other state. While observing, the
 * instance holds an ObservedOnlineTargetProvider, listens for deletion of the online target and
 * subscribes to content-updated notifications. The injected IOnlineOnlyObjectsProvider decides
 * which objects count, and the CreateFor factories choose blocks, units, tag tables or documents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Welrator.Lang.Online.Adapters;
using Siemens.Welrator.Lang.Online.DomainModel;
using Siemens.Welrator.Lang.Online.Notifications;
using Siemens.Welrator.Lang.Online.Notifications.NotificationTypes;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
  /// <summary>
  /// Acts as both an online state observer and a notification consumer; the fields below are shared
  /// by both callback paths and by Dispose.
  /// </summary>
  internal class OnlineOnlyObjectsObserver : IOnlineOnlyObjectsObserver, IDisposable, IOnlineStateChangedObserver, INotificationConsumer<OnlineContentUpdatedNotification>
  {
    /// <summary>
    /// The offline controller this observer was built for; incoming online state updates are
    /// matched against it.
    /// </summary>
    private readonly ICoreObject m_OfflineControllerTarget;
    /// <summary>
    /// Null whenever IsObserving is false; otherwise it holds the online target the subscriptions
    /// were made on, so they can be undone on the same objects.
    /// </summary>
    private ObservedOnlineTargetProvider m_observedTargetProvider;
    private ISplOnlineService m_OnlineService;
    private ISplOnlineStateChangedProvider m_OnlineStateChangedProvider;
    /// <summary>
    /// Lazy so the registry service is only loaded when a subscription is first made or removed.
    /// </summary>
    private readonly Lazy<IOnlineNotificationRegistryService> m_lazyOnlineNotificationRegistryService;
    private readonly ISwControllerTargetFactory m_swTargetFactory;
    /// <summary>
    /// Decides which online-only objects are returned; it is queried only while observing.
    /// </summary>
    private readonly IOnlineOnlyObjectsProvider m_dataProvider;
    /// <summary>
    /// Set at the start of Dispose so that callbacks arriving later are ignored.
    /// </summary>
    private bool m_IsDisposed;

    /// <summary>
    /// True only after an online target was found and both the deletion handler and the
    /// notification subscription were registered.
    /// </summary>
    internal bool IsObserving { get; private set; }

    /// <summary>
    /// Reading this property runs the lazy loader on first use, which resolves the online target at
    /// that moment.
    /// </summary>
    private IOnlineNotificationRegistryService OnlineNotificationRegistryService
    {
      get
      {
        return m_lazyOnlineNotificationRegistryService.Value;
      }
    }

    /// <summary>
    /// Raised with the current online-only collection, or with an empty array when the target is no
    /// longer usable online.
    /// </summary>
    public event OnlineOnlyChangedEventHandler OnlineOnlyObjectsChanged;

    /// <summary>
    /// All six arguments are required; any null argument throws ArgumentNullException before any
    /// registration happens.
    /// </summary>
    public OnlineOnlyObjectsObserver(ICoreObject offlineTarget, ISplOnlineStateChangedProvider onlineStateChangedProvider, 
      ISplOnlineService onlineService, Lazy<IOnlineNotificationRegistryService> lazyNotificationRegistryService,
      ISwControllerTargetFactory swTargetFactory, IOnlineOnlyObjectsProvider dataProvider)
    {
      if(offlineTarget == null)
      {
        throw new ArgumentNullException("offlineTarget");
      }
      if(onlineStateChangedProvider == null)
      {
        throw new ArgumentNullException("onlineStateChangedProvider");
      }
      if(onlineService == null)
      {
        throw new ArgumentNullException("onlineService");
      }
      if(lazyNotificationRegistryService == null)
      {
        throw new ArgumentNullException("lazyNotificationRegistryService");
      }
      if(swTargetFactory == null)
      {
        throw new ArgumentNullException("swTargetFactory");
      }
      if(dataProvider == null)
      {
        throw new ArgumentNullException("dataProvider");
      }

      m_OfflineControllerTarget = offlineTarget;
      m_OnlineStateChangedProvider = onlineStateChangedProvider;
      m_OnlineService = onlineService;
      m_lazyOnlineNotificationRegistryService = lazyNotificationRegistryService;
      m_swTargetFactory = swTargetFactory;
      m_dataProvider = dataProvider;

      // Registration comes before the state query, so a state change after the query is still
      // delivered to OnlineStateUpdate.
      m_OnlineStateChangedProvider.RegisterForOnlineStateChanged(this);
      TargetDetailedOnlineState onlineState = m_OnlineStateChangedProvider.GetTargetDetailedOnlineState(m_OfflineControllerTarget);
      UpdateObservingMode(m_OfflineControllerTarget, onlineState);
    }

    /// <summary>
    /// Builds an observer whose provider lists online-only blocks below navigationObject, with
    /// default service and factory instances.
    /// </summary>
    public static OnlineOnlyObjectsObserver CreateForBlocks(IWorkingContext workingContext, 
      ICoreObject offlineTarget, ICoreObject navigationObject)
    {
      ISplOnlineStateChangedProvider onlineStateProvider = CreateOnlineStateChangedProvider(workingContext);
      ISplOnlineService onlineService = workingContext.GetCommonService<ISplOnlineService>();
      IOnlineOnlyObjectsProvider onlineOnlyObjectProvider = new OnlineOnlyBlocksProvider(navigationObject, onlineService, CoreExtensionFacade.Instance);
      ISwControllerTargetFactory swTargetFactory = new SwControllerTargetFactory();

      return Create(onlineStateProvider, onlineService, offlineTarget, swTargetFactory, onlineOnlyObjectProvider);
    }

    /// <summary>
    /// Unlike the other factories, the units provider gets no online service and lists requested
    /// online-only units for the whole target.
    /// </summary>
    public static OnlineOnlyObjectsObserver CreateForUnits(IWorkingContext workingContext,
      ICoreObject offlineTarget, ICoreObject navigationObject)
    {
      ISplOnlineStateChangedProvider splOnlineStateChangedProvider = CreateOnlineStateChangedProvider(workingContext);
      ISplOnlineService onlineService = workingContext.GetCommonService<ISplOnlineService>();
      IOnlineOnlyObjectsProvider onlineOnlyObjectProvider = new OnlineOnlyUnitsProvider(navigationObject, CoreExtensionFacade.Instance);
      ISwControllerTargetFactory swControllerTargetFactory = new SwControllerTargetFactory();

      return Create(splOnlineStateChangedProvider, onlineService, offlineTarget, swControllerTargetFactory, onlineOnlyObjectProvider);
    }

    /// <summary>
    /// Same wiring as CreateForBlocks, but the provider lists online-only tag tables.
    /// </summary>
    public static OnlineOnlyObjectsObserver CreateForTagTables(IWorkingContext workingContext,
      ICoreObject offlineTarget, ICoreObject navigationObject)
    {
      ISplOnlineStateChangedProvider splOnlineStateChangedProvider = CreateOnlineStateChangedProvider(workingContext);
      ISplOnlineService onlineService = workingContext.GetCommonService<ISplOnlineService>();
      IOnlineOnlyObjectsProvider onlineOnlyObjectProvider = new OnlineOnlyTagTablesProvider(navigationObject, onlineService, CoreExtensionFacade.Instance);
      ISwControllerTargetFactory swControllerTargetFactory = new SwControllerTargetFactory();
      
      return Create(splOnlineStateChangedProvider, onlineService, offlineTarget, swControllerTargetFactory, onlineOnlyObjectProvider);
    }

    /// <summary>
    /// Same wiring as CreateForBlocks, but the provider lists online-only documents.
    /// </summary>
    public static OnlineOnlyObjectsObserver CreateForDocuments(IWorkingContext workingContext,
      ICoreObject offlineTarget, ICoreObject navigationObject)
    {
      ISplOnlineStateChangedProvider splOnlineStateChangedProvider = CreateOnlineStateChangedProvider(workingContext);
      ISplOnlineService onlineService = workingContext.GetCommonService<ISplOnlineService>();
      IOnlineOnlyObjectsProvider onlineOnlyObjectProvider = new OnlineOnlyDocumentsProvider(navigationObject, onlineService, CoreExtensionFacade.Instance);
      ISwControllerTargetFactory swControllerTargetFactory = new SwControllerTargetFactory();

      return Create(splOnlineStateChangedProvider, onlineService, offlineTarget, swControllerTargetFactory, onlineOnlyObjectProvider);
    }

    /// <summary>
    /// Main construction path used by the CreateFor factories; it can also be called directly with
    /// custom collaborators.
    /// </summary>
    public static OnlineOnlyObjectsObserver Create(ISplOnlineStateChangedProvider onlineStateProvider,
      ISplOnlineService splOnlineService, ICoreObject offlineTarget, ISwControllerTargetFactory swTargetFactory,
      IOnlineOnlyObjectsProvider onlineOnlyObjectProvider)
    {
      //Create the "lazy" NotificationRegistryService so that it is not loaded too early, e.g. when never used or the object is not online
      Lazy<IOnlineNotificationRegistryService> lazyNotificationRegistryService = new Lazy<IOnlineNotificationRegistryService>(() =>
      {
        // The lambda runs on the first access to Value, which happens only from
        // StartObservingOnlineTarget or StopObservingCurrentOnlineTarget after an online target
        // was found.
        ICoreObject onlineTarget = splOnlineService.FindOnlineTarget(offlineTarget);
        IWorkingContext workingContext = onlineTarget.GetWorkingContext();
        return workingContext.DlcManager.Load("Siemens.Welrator.Lang.Online.Notifications.INotificationService") as IOnlineNotificationRegistryService;
      });
      return new OnlineOnlyObjectsObserver(offlineTarget, onlineStateProvider, splOnlineService, lazyNotificationRegistryService, swTargetFactory, onlineOnlyObjectProvider);
    }

    /// <summary>
    /// Loads the adapter through the DLC manager and asks it, as an IServiceProvider, for the state
    /// provider; the casts throw if the loaded object has another type.
    /// </summary>
    private static ISplOnlineStateChangedProvider CreateOnlineStateChangedProvider(IWorkingContext workingContext)
    {
      IServiceProvider sericeProvider = (IServiceProvider)workingContext.DlcManager.Load("Siemens.Welrator.Lang.Online.Adapters.OfferedServices.SplOnlineStateChangedProvider", true);
      return (ISplOnlineStateChangedProvider)sericeProvider.GetService(typeof(ISplOnlineStateChangedProvider));
    }

    /// <summary>
    /// Only TargetDetailedOnlineState.Ok starts observation; Connecting and every other state stop
    /// it.
    /// </summary>
    private void UpdateObservingMode(ICoreObject offlineTarget, TargetDetailedOnlineState onlineState)
    {
      if(onlineState == TargetDetailedOnlineState.Ok)
      {
        StartObservingOnlineTarget(offlineTarget);
      }
      else
      {
        StopObservingCurrentOnlineTarget();
      }
    }

    /// <summary>
    /// A new provider is built on every call and resolves the online target again; its constructor
    /// throws ArgumentException if the found target cannot be turned into a software controller
    /// target.
    /// </summary>
    private void StartObservingOnlineTarget(ICoreObject offlineTarget)
    {
      ObservedOnlineTargetProvider observedTargetObjectProvider = new ObservedOnlineTargetProvider(m_OnlineService, m_swTargetFactory, offlineTarget);
      // Keeps the current subscriptions when the resolved online target is the same object, which
      // avoids subscribing twice.
      if(IsObserving && m_observedTargetProvider.OnlineControlerTarget == observedTargetObjectProvider.OnlineControlerTarget)
      {
        return;
      }

      // Releases the previous target's subscriptions before the field is overwritten, because Stop
      // needs the old provider to unsubscribe.
      StopObservingCurrentOnlineTarget();

      m_observedTargetProvider = observedTargetObjectProvider;

      // When no online target is found, the provider is still stored but IsObserving stays false,
      // so nothing is subscribed and queries return empty.
      if(m_observedTargetProvider.OnlineControlerTarget != null)
      {
        IsObserving = true;
        RegisterTargetDeletedEvent(m_observedTargetProvider.OnlineControlerTarget);
        OnlineNotificationRegistryService.Subscribe<OnlineContentUpdatedNotification>(m_observedTargetProvider.SwControlerTarget, this);
      }
    }

    /// <summary>
    /// Does nothing unless IsObserving is true; the field is cleared only after both subscriptions
    /// were removed through it.
    /// </summary>
    private void StopObservingCurrentOnlineTarget()
    {
      if(IsObserving)
      {
        IsObserving = false;
        OnlineNotificationRegistryService.Unsubscribe<OnlineContentUpdatedNotification>(m_observedTargetProvider.SwControlerTarget, this);
        UnregisterTargetDeletedEvent(m_observedTargetProvider.OnlineControlerTarget);
        m_observedTargetProvider = null;
      }
    }

    /// <summary>
    /// Recomputes the full collection rather than passing on the notification, and ignores updates
    /// that report no changed matches.
    /// </summary>
    public void OnNotify(OnlineContentUpdatedNotification notification)
    {
      if(m_IsDisposed || !notification.HasChangedMatches)
      {
        return;
      }

      FireOnlineOnlyObjectsChanged(GetCurrentOnlineOnlyObjects());
    }

    /// <summary>
    /// Only the first list entry whose offline controller is this observer's target is handled. Ok
    /// fires the current objects, Connecting fires nothing, and any other state fires an empty
    /// array. For example, Connecting followed by Ok stops observation first without an event, then
    /// starts it and fires the fresh list.
    /// </summary>
    public void OnlineStateUpdate(IList<ICoreObject> targetList)
    {
      if(m_IsDisposed)
      {
        return;
      }

      if(targetList == null)
      {
        return;
      }

      foreach(ICoreObject target in targetList)
      {
        if(m_OfflineControllerTarget == m_OnlineService.FindOfflineController(target))
        {
          TargetDetailedOnlineState newState = m_OnlineStateChangedProvider.GetTargetDetailedOnlineState(target);
          // The entry from the list is passed on as the target to resolve, so observation follows
          // that object.
          UpdateObservingMode(target, newState);

          // IsObserving can still be false with Ok when no online target was found; execution then
          // falls through to the empty-list event.
          if(IsObserving && newState == TargetDetailedOnlineState.Ok)
          {
            FireOnlineOnlyObjectsChanged(GetCurrentOnlineOnlyObjects());
            return;
          }
          if(newState == TargetDetailedOnlineState.Connecting)
          {
            // Do not invalidate while connecting, wait till online connection is fully initialized
            break;
          }

          FireOnlineOnlyObjectsChanged(Array.Empty<IBrowsable>());
          return;
        }
      }
    }

    /// <summary>
    /// Returns an empty array while not observing; otherwise the filter is passed unchanged to the
    /// data provider together with the observed online target.
    /// </summary>
    public ICollection GetCurrentOnlineOnlyObjects(IBrowsingFilter filter = null)
    {
      if(IsObserving)
      {
        return m_dataProvider.GetCurrentOnlineOnlyObjects(m_observedTargetProvider.OnlineControlerTarget, filter);
      }
      return Array.Empty<IBrowsable>();
    }

    /// <summary>
    /// Targets that do not implement ICoreObjectEvents are observed without deletion tracking.
    /// </summary>
    private void RegisterTargetDeletedEvent(ICoreObject target)
    {
      if (target is ICoreObjectEvents eventsHandling)
      {
        eventsHandling.ObjectDeletedEvent += OnTargetObjectDeletedEvent;
      }
    }

    private void UnregisterTargetDeletedEvent(ICoreObject target)
    {
      if (target is ICoreObjectEvents eventsHandling)
      {
        eventsHandling.ObjectDeletedEvent -= OnTargetObjectDeletedEvent;
      }
    }

    /// <summary>
    /// Reacts only to deletion of the currently observed online target; the null-conditional covers
    /// a call that arrives after observation was stopped.
    /// </summary>
    private void OnTargetObjectDeletedEvent(object sender, CoreObjectEventArgs e)
    {
      if (m_observedTargetProvider?.OnlineControlerTarget != e.Object)
      {
        return;
      }
      // Observation stops silently; no OnlineOnlyObjectsChanged event is raised here.
      StopObservingCurrentOnlineTarget();
    }

    private void FireOnlineOnlyObjectsChanged(ICollection onlineOnlyList)
    {
      if(OnlineOnlyObjectsChanged != null)
      {
        // Subscribers receive the collection unchanged inside
        // OnlineOnlyCollectionChangedEventArgs.
        OnlineOnlyObjectsChanged(this, new OnlineOnlyCollectionChangedEventArgs(onlineOnlyList));
      }
    }

    /// <summary>
    /// A second call does nothing because of the flag; with disposing true, subscriptions are
    /// removed and state-change registration is undone.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if(!m_IsDisposed)
      {
        m_IsDisposed = true;
        if(disposing)
        {
          StopObservingCurrentOnlineTarget();
          m_OnlineStateChangedProvider.UnRegisterForOnlineStateChanged(this);
        }
      }
    }

    public void Dispose()  
    {  
      Dispose(true);
    } 

    /// <summary>
    /// Resolves the online target for an offline target once, at construction, and pairs it with
    /// its software controller view.
    /// </summary>
    private class ObservedOnlineTargetProvider
    {
      private readonly ISwControllerTargetFactory m_swTargetFactory;
      internal ICoreObject OnlineControlerTarget { get; }
      internal ISwControllerTarget SwControlerTarget { get; }

      internal ObservedOnlineTargetProvider(ISplOnlineService onlineService, ISwControllerTargetFactory swTargetFactory, ICoreObject offlineTarget)
      {
        m_swTargetFactory = swTargetFactory;
        // A null result is allowed and leaves both properties null, which the caller treats as
        // nothing to observe.
        OnlineControlerTarget = onlineService.FindOnlineTarget(offlineTarget);
        ISwControllerTarget tempOnlineTarget = null; // avoid using directly the out parameter of TryCreateOnlineTarget since the compiler will complain that SwControlerTarget may not be initialized
        // Conversion is only tried for a non-null target; a target that fails conversion counts as
        // invalid.
        bool onlineTargetInvalid = OnlineControlerTarget != null && 
          !m_swTargetFactory.TryCreateOnlineTarget(OnlineControlerTarget, out tempOnlineTarget);
        if(onlineTargetInvalid)
        {
          throw new ArgumentException("OnlineControlerTarget is not an online target!");
        }
        SwControlerTarget = tempOnlineTarget;
      }
    }
  }
} 
