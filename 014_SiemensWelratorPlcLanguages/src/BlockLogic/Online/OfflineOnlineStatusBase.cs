using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    /// <summary>
    /// This class provides the base functionality for the 'OnlineOwnCompareState' property (object <-> object),
    /// embedded partition as well as full offline-online compare
    /// </summary>
    internal abstract partial class OfflineOnlineStatusBase
        : IBusinessLogicObject, IBusinessLogicNotification, IOfflineOnlineStatus, IPropertyContainerExtender, IServiceProvider
    {
        private readonly ICoreObject      m_CoreObject;
        private readonly IWorkingContext  m_ObjectWorkingContext;

        private ISplOnlineService m_OnlineService;

		private EventHandler<OfflineOnlineStatusEventArgs> m_CompareStateChangedEventBLObserver;
		private EventHandler<OfflineOnlineStatusEventArgs> m_CompareStateChangedEventUIObserver;

        private EventHandler m_ObjectChangedEvent;

        private readonly Func<IWorkingContext, bool> m_IsPropertyAdapterStatusIconSupported;
		
		// anticipate no changes to the "status details" by comparing the values themselves
		// once we fire the event holding the new "status details" they become outdated!
		private StatusDetailsCache statusDetailsCache;
		
		internal const string CompareStatePropertyName = "OnlineOwnCompareState";
		private static readonly IList<string> s_PropertyList = new string[]
		{
			CompareStatePropertyName,
			nameof(BlockCompare.IECPLCompareResult),
			nameof(PropertyAdapterStatusIcon.StatusIcon)
		};

        // our cache of PropertyAdapters
        private readonly PEDictionary<string, IPropertyAdapter> m_PropertyAdapterCache = new();

		protected abstract bool StateValid { get; }
		protected abstract CompareStateExplanation StateExplanation { get; }

        protected abstract void OnModelChangedRead(ModelChangeTypes modelChangeTypes, IModelChanges modelChanges);
		
        protected abstract IOfflineOnlineStatusDetails CompareStateDetails(
			ICoreObject thisObject, ICoreObject partnerObject, CompareStateExplanation reasonState, bool isCompareStateValid);

        /// <summary>
        /// Retrieves the partner object
        /// </summary>
        /// <value>The partner object or null if there is no valid connection</value>
        protected abstract ICoreObject PartnerObject { get; }
		
        /// <summary>
        /// protected constructor
        /// </summary>
        /// <param name="coreObject">core object</param>
        protected OfflineOnlineStatusBase(
            ICoreObject coreObject,
            Func<IWorkingContext, bool> isPropertyAdapterStatusIconSupportedCachedOrEvaluate)
        {
            if (coreObject == null)
            {
                throw new ArgumentNullException(nameof(coreObject), "We need a valid core-object in order to provide our services!");
            }

            // A null predicate means the status icon is never offered.
            m_IsPropertyAdapterStatusIconSupported = isPropertyAdapterStatusIconSupportedCachedOrEvaluate ?? (wc => false);

            m_CoreObject = coreObject;
            // Captured once; later reads go through ObjectWorkingContext, which hides it while
            // detaching or detached.
            m_ObjectWorkingContext = m_CoreObject.GetWorkingContext();
        }

        #region From IBusinessLogicObject

        ICoreObject IBusinessLogicObject.CoreObject
        {
            get => m_CoreObject;
            // The core object is fixed at construction; replacing it is rejected.
            set => throw new NotSupportedException("We do not expect that any consumer sets this property!");
        }

        #endregion

        #region From IServiceProvider

        object IServiceProvider.GetService(Type serviceType)
        {
            // The interfaces this class implements resolve to itself; all other types go to the
            // overridable GetService, which returns null by default.
            if (serviceType == typeof(IOfflineOnlineStatus)) return this;
            if (serviceType == typeof(IBusinessLogicObject)) return this;
            if (serviceType == typeof(IBusinessLogicNotification)) return this;
            if (serviceType == typeof(IPropertyContainerExtender)) return this;

            return GetService(serviceType);
        }
        #endregion

        #region from IBusinessLogicNotification

        void IBusinessLogicNotification.OnModelChanged(NotificationType notificationType, ModelChangeTypes modelChangeTypes, IModelChanges modelChanges)
        {
            // Nobody is interested in changes anyhow!
			if (!HasObservers) return;

            switch (notificationType)
            {
                    // Write
                case NotificationType.Write:
                {
                    OnModelChangedWrite(modelChangeTypes, modelChanges);
                    break;
                }

                    // Update
                case NotificationType.Update:
                {
                    OnModelChangedUpdate(modelChangeTypes, modelChanges);
                    break;
                }

                    // Read
                case NotificationType.Read:
                {
                    OnModelChangedRead(modelChangeTypes, modelChanges);
                    break;
                }
            }
        }

        #endregion

        #region From IOfflineOnlineStatus

        OnlineCompareState IOfflineOnlineStatus.CompareState
        {
            // A null details result is reported as NotInStatus rather than propagated.
            get => CompareStateDetails()?.CompareState ?? OnlineCompareState.NotInStatus;
        }

        IOfflineOnlineStatusDetails IOfflineOnlineStatus.StatusDetails => CompareStateDetails();

        bool IOfflineOnlineStatus.StateValid => StateValid;

        event EventHandler<OfflineOnlineStatusEventArgs> IOfflineOnlineStatus.StatusChanged
        {
            add
            {
                if (value == null) return;
				
				// Captured before either list changes, so the first-listener hooks run exactly
				// once, after the delegate is stored.
				bool isFirstListener = m_CompareStateChangedEventBLObserver == null && m_CompareStateChangedEventUIObserver == null;

                // Delegates whose target is a property adapter go to the UI list; everything else
                // counts as business logic, and only that list drives the BL attach and detach
                // hooks.
                if (value.Target is IPropertyAdapter)
                    m_CompareStateChangedEventUIObserver += value;
                else
                {
                    var isFirstBlObserver = m_CompareStateChangedEventBLObserver == null;
                    m_CompareStateChangedEventBLObserver += value;
                    if (isFirstBlObserver) FirstBLObserverAttached();
                }

                if (isFirstListener)
                {
	                // The private hook runs before the virtual one so derived classes see the base
	                // state already set up.
	                FirstListenerAttachedThis();
                    FirstListenerAttached();
                }
            }
            remove
            {
                if (value == null) return;
				
				// In most cases there are no listeners, do it quick and easy
				if (m_CompareStateChangedEventBLObserver == null && m_CompareStateChangedEventUIObserver == null) return;
				
                if (value.Target is IPropertyAdapter)
                    m_CompareStateChangedEventUIObserver -= value;
                else
                {
					// Tracked so LastBLObserverDetached fires only on a real non-empty to empty
					// transition, not when an unknown delegate is removed from an already empty
					// list.
					bool isObserverAttached = m_CompareStateChangedEventBLObserver != null;
                    m_CompareStateChangedEventBLObserver -= value;
					if (isObserverAttached && m_CompareStateChangedEventBLObserver == null) LastBLObserverDetached();
                }
				
				// is there any listener left?
				if (m_CompareStateChangedEventBLObserver == null && m_CompareStateChangedEventUIObserver == null) 
                {
					// The virtual hook runs before the cache is cleared, the reverse of the attach
					// order.
					LastListenerDetached();
					LastListenerDetachedThis();
                }
            }
        }

        #endregion

        #region IPropertyContainerExtender interface methods

        // PropertyList has to be visible to IPropertyContainerExtender
        IList<string> IPropertyContainerExtender.Properties => s_PropertyList;

        IPropertyAdapter IPropertyContainerExtender.this[string name]
		{
			get
			{
				// Deleted objects expose no adapters at all, including ones already cached.
				if (m_CoreObject == null || m_CoreObject.IsDeleted) return null;

				if (string.IsNullOrEmpty(name)) return null;
                
                if (!IsPropertyAdapterSupported) return null;

                // The icon check runs before the cache lookup, so a cached icon adapter is hidden
                // again whenever support is currently reported false.
                if (name == nameof(PropertyAdapterStatusIcon.StatusIcon) && !IsPropertyAdapterStatusIconSupported()) return null;

                // Adapters are created once per name and reused, so every consumer of a name binds
                // to the same instance.
                if (m_PropertyAdapterCache.TryGetValue(name, out var requestedAdapter)) {
                    return requestedAdapter;
                }

				switch (name)
				{
					case CompareStatePropertyName:
                    {
                        requestedAdapter = new CompareStateAdapter(this, this);
						break;
					}

					case nameof(BlockCompare.IECPLCompareResult):
					{
                        requestedAdapter = new PropertyAdapterIECPLCompareResult(m_CoreObject);
						break;
                    }

                    case nameof(PropertyAdapterStatusIcon.StatusIcon):
                    {
                        requestedAdapter = new PropertyAdapterStatusIcon(m_CoreObject);
                        break;
                    }
				}

                // add to cache
                if (requestedAdapter is not null) {
                    m_PropertyAdapterCache.Add(name, requestedAdapter);
                }
                return requestedAdapter;
			}
		}

        protected virtual bool IsPropertyAdapterSupported => true;

        event EventHandler IPropertyContainerExtender.ObjectChanged
        {
            add
            {
                if (value == null) return;

                m_ObjectChangedEvent += value;
            }

            remove
            {
                if (value == null) return;

                if (m_ObjectChangedEvent == null) return;

                m_ObjectChangedEvent -= value;
            }
        }
		#endregion
		
		#region Derived classes accessor methods

        /// <summary>
        /// This method informs the attached observers about a changed status
        /// </summary>
		protected void FireCompareStateChangedEvent(OfflineOnlineStatusEventArgs eventArgs = null)
		{
			if (!HasObservers) return;

            IOfflineOnlineStatusDetails statusDetails = null;

            if (eventArgs == null)
            {
                statusDetails = CompareStateDetails();
                eventArgs = new OfflineOnlineStatusEventArgs(CoreObject, statusDetails);
            }

			// The first fire after a reset always passes, because a null cache never compares
			// equal; an unchanged status after that is dropped without notifying anyone.
			if (StatusDetailsCache.IsStatusEqual(statusDetailsCache, eventArgs.StatusDetails)) 
			{
				// anticipate no changes to the "status details" by comparing the values themselves
				// once we fire the event holding the new "status details" they become outdated!
				return;
			}
			
			// When the caller supplied eventArgs the details are recomputed here, so the cache
			// holds the current state, not necessarily the details inside the passed arguments.
			statusDetailsCache = new StatusDetailsCache(statusDetails ?? CompareStateDetails());

			// Business-logic observers are invoked before UI property adapters, so UI bindings see
			// a state that business logic has already reacted to.
			m_CompareStateChangedEventBLObserver?.Invoke(this, eventArgs);
			m_CompareStateChangedEventUIObserver?.Invoke(this, eventArgs);
		}
		
        /// <summary>
        /// Checks if there are any BL or UI observers attached that want to be informed
        /// </summary>
        /// <value>true: there is at least one observer (BL or UI) attached; otherwise: false</value>
		protected bool HasObservers => m_CompareStateChangedEventBLObserver != null || m_CompareStateChangedEventUIObserver != null;
        
		#endregion

        #region Accessor methods

        /// <summary>
        /// Retrieves our core object (our business logic container object)
        /// </summary>
        /// <value>Our core object</value>
        protected ICoreObject CoreObject => m_CoreObject;

        /// <summary>
        /// returns the accessor object for target by calling the extension method on core object
        /// (to make it protected in the derived classes)
        /// </summary>
        protected ICoreObject Target => CoreObject.GetTarget();

        #endregion

        #region protected virtual methods

        protected virtual object GetService (Type serviceType)
        {
            return null;
        }

        protected virtual void OnModelChangedWrite(ModelChangeTypes modelChangeTypes, IModelChanges modelChanges)
        { }

        protected virtual void OnModelChangedUpdate(ModelChangeTypes modelChangeTypes, IModelChanges modelChanges)
        { }

        protected virtual void FirstListenerAttached() { }

        protected virtual void LastListenerDetached() { }

        /// <summary>
        /// This method is called if the first business logic component attaches itself to this component
        /// </summary>
        protected virtual void FirstBLObserverAttached() { }

        /// <summary>
        /// This method is called if the last business logic component detaches itself from this component
        /// </summary>
        protected virtual void LastBLObserverDetached() { }

        /// <summary>
        /// With "internal" we enable the unit-tests for BRS 13.0 branch to benchmark the performance optimization!! 
        /// </summary>
        protected internal virtual void RequestStatusRefresh()
        {
        }

        protected virtual void OnOnlineOfflineNotification(IOnlineOfflineLinkChange onlineOfflineLinkChange)
        {
            FireCompareStateChangedEvent();
        }
		
        #endregion

        #region Impl

		private void FirstListenerAttachedThis()
        {
		}

		private void LastListenerDetachedThis()
        {
			// just in case - it might be an offline object again without partner object -> make it available ASAP
			statusDetailsCache = null;
		}
		
		private IOfflineOnlineStatusDetails CompareStateDetails()
		{
			// A deleted object or a detaching or detached working context both yield the
			// deleted-object details.
			var workingContext = CoreObject.IsDeleted ? null : ObjectWorkingContext;
			
			// an object without working context must be deleted in the meantime (perhaps the browser-view was closed)
			if (workingContext == null) 
			{
				return new OfflineOnlineStatusDetailsForDeletedObject();
			}

			return this.CompareStateDetails(CoreObject, PartnerObject, StateExplanation, StateValid);
		}

        #endregion
		
		/// <summary>
		/// Resolved lazily on first access and then kept, even if the working context later
		/// detaches.
		/// </summary>
		protected ISplOnlineService OnlineService => m_OnlineService ?? (m_OnlineService = ((IWorkingContextServiceFacade)WorkingContextExtensionFacade.Instance).GetCommonService<ISplOnlineService>(ObjectWorkingContext));

        /// <summary>
        /// return managed member or core-object's working context
        /// </summary>
        /// <remarks>
        /// it returns null on guard clause 'is-detaching' & 'is-detached'
        /// </remarks>
        protected IWorkingContext ObjectWorkingContext =>
		    m_ObjectWorkingContext.IsDetaching || m_ObjectWorkingContext.IsDetached ? null : m_ObjectWorkingContext;

        /// <summary>
        /// Executes the performance-heavy evaluation on whether the <see cref="PropertyAdapterStatusIcon" /> is currently supported by a domain object.
        /// </summary>
        /// <returns>Whether the <see cref="PropertyAdapterStatusIcon" /> is currently supported by a domain object.</returns>
        private bool IsPropertyAdapterStatusIconSupported() {

            var wc = ObjectWorkingContext;
            
            // Only the Tia environment can show the icon; the supplied predicate is consulted only
            // after this cheap check passes.
            if (wc == null || wc.WorkingContextEnvironment != WorkingContextEnvironment.Tia) return false;
            
            return m_IsPropertyAdapterStatusIconSupported(wc);
        }
    }
}
