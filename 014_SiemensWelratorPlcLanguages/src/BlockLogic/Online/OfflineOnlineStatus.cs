/*
 * Tracks whether an offline object matches its online counterpart, and raises a compare-state
 * changed event whenever an input to that comparison may have changed. Subscriptions are made
 * lazily: the first listener registers for target online and offline transitions, PLC data-read
 * completion, explanation changes, link changes, and the partner's own status events, and the last
 * listener removes them again. The partner is looked up through the online service on each access.
 * CompareStateDetails returns a result for a deleted object, for a single object, or for an object
 * pair, depending on whether a live partner exists and the target is online. Every handler ends in
 * FireCompareStateChangedEvent, and partner events are rewrapped so they carry this object.
 */
using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using Siemens.Automation.CommonServices.Notification;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Welrator.Lang.BlockInterface.DOL.Services.MemoryLayoutSignature;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online.OfflineOnlineStatusObserver;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online

{
    /// <summary>
    /// Determines the compare state for blocks, data blocks and tag tables
    /// </summary>
    internal sealed class OfflineOnlineStatus : OfflineOnlineStatusBase
    {
        //------------------------------------------------------------------
        // instance attributes
        // --------------------------------
        readonly IOnlineOfflineLinkChangedNotificationService m_OnlineOfflineLinkChangedNotificationService;
        /// <summary>
        /// Non-null only between FirstListenerAttached and LastListenerDetached; the link handler
        /// and RequestStatusRefresh test it to tell whether subscriptions are active.
        /// </summary>
        IOnlineOfflineNotificationId m_OnlineOfflineLinkChangedNotificationId;
        /// <summary>
        /// Set only if an online service existed at first attach; a non-null value means it is
        /// registered with that service, and detaching clears it.
        /// </summary>
        OnlineNotification m_OnlineNotification;
        /// <summary>
        /// The partner status whose StatusChanged event this instance is subscribed to; null when
        /// there is no partner or nothing is attached.
        /// </summary>
        IOfflineOnlineStatus m_AttachedPartnerComparer;
        readonly IReadPLCDataFinished m_ReadDataFinishedNotification;
        /// <summary>
        /// Supplies StateExplanation, and its OnCompatibilityVersionChanged event triggers a
        /// refresh; FirstListenerAttached dereferences it without a check.
        /// </summary>
        readonly ICompareStateExplanationProvider m_CompareStateExplanationProviderStateProvider;
        /// <summary>
        /// Optional; when it is null, FirstBLObserverAttached makes no registration.
        /// </summary>
        readonly IObserverRegistry m_ObserverRegistry;
        /// <summary>
        /// Handle from the registry, held from the first BL observer until the last one detaches.
        /// </summary>
        IObserverRegistration m_ObserverRegistration;

        //------------------------------------------------------------------
        // ctor
        // --------------------------------
        internal OfflineOnlineStatus(ICoreObject coreObject, int serviceCookie, IOnlineOfflineLinkChangedNotificationService onlineOfflineNotificationService, IReadPLCDataFinished readDataFinishedNotification, ICompareStateExplanationProvider overlayStateProvider, IObserverRegistry observerRegistry, Func<Automation.Basics.IWorkingContext, bool> isPropertyAdapterStatusIconSupported)
            : base(coreObject, isPropertyAdapterStatusIconSupported)
        {
            // The notification service and the read-finished source are required and are rejected
            // at construction when null.
            if (onlineOfflineNotificationService == null) throw new ArgumentNullException("onlineOfflineNotificationService");
            if (readDataFinishedNotification == null) throw new ArgumentNullException("readDataFinishedNotification");
            m_OnlineOfflineLinkChangedNotificationService = onlineOfflineNotificationService;
            m_ReadDataFinishedNotification = readDataFinishedNotification;
            m_CompareStateExplanationProviderStateProvider = overlayStateProvider;
            m_ObserverRegistry = observerRegistry;
        }
        #region IOfflineOnlineStatus interface
        /// <summary>
        /// Requests for IOfflineOnlineStatus are answered with this instance; every other service
        /// type falls through to the base.
        /// </summary>
        protected override object GetService(Type serviceType)
        {
            if (serviceType == typeof(IOfflineOnlineStatus))
                return this;
            else
                return base.GetService(serviceType);
        }

        /// <summary>
        /// True: State valid, false: State is not valid because a read request is in progress. 
        /// </summary>
        protected override bool StateValid   
        {
            // Valid when no PLC read is running; during a read it is valid only if an online
            // partner is already found. Example: read in progress and no partner gives false.
            get { return !m_ReadDataFinishedNotification.IsProcessingReadRequest || PartnerObject != null; }
        }

        protected override CompareStateExplanation StateExplanation
        {
            get { return m_CompareStateExplanationProviderStateProvider.GetStateExplanation(); }
        }
        #endregion

        #region OfflineOnlineStatus BL interface
        /// <summary>
        /// Both fields must still be null, so a second call without LastListenerDetached in between
        /// throws. The partner is attached last, after all the other subscriptions are in place.
        /// </summary>
        protected override void FirstListenerAttached()
        {
            if (m_OnlineNotification != null)
            {
                throw new InvalidOperationException(@"The system is in an invalid state! - OnlineNotification");
            }

            if (m_AttachedPartnerComparer != null)
            {
                throw new InvalidOperationException(@"The system is in an invalid state! - CompareStateAdapter");
            }

            //
            // register for initialization phase
            //
            var onlineService = OnlineService;
            if (onlineService != null)
            {
                // Without an online service no registration is made, m_OnlineNotification stays
                // null, and TargetOnlineStateChanged is never invoked.
                m_OnlineNotification = new OnlineNotification(Target, TargetOnlineStateChanged);
                onlineService.RegisterForOnline(m_OnlineNotification);
            }

            // register for data read notification
            m_ReadDataFinishedNotification.DataReadFinished += new EventHandler(DataReadNotification_DataReadFinished);

            // register for changes of the overlay state
            m_CompareStateExplanationProviderStateProvider.OnCompatibilityVersionChanged += OverlayStateChanged;

            //
            // register for link changed
            //
            m_OnlineOfflineLinkChangedNotificationId = m_OnlineOfflineLinkChangedNotificationService.Subscribe(CoreObject, OnlineOfflineLinkChanged_Handler);

            //
            // Try to register for partner's comparer change
            //
            AttachToPartnerObject(PartnerObject);
        }


        /// <summary>
        /// Registers CoreObject once, before calling the base; a second call without
        /// LastBLObserverDetached throws.
        /// </summary>
        protected override void FirstBLObserverAttached()
        {
            if( m_ObserverRegistry != null)
            {
                if( m_ObserverRegistration != null)
                    throw new InvalidOperationException(@"The registration is already active!");

                m_ObserverRegistration = m_ObserverRegistry.RegisterObservedObject(CoreObject);
            }

            base.FirstBLObserverAttached();
        }

        /// <summary>
        /// Unregisters and clears the handle before the base runs, so a later
        /// FirstBLObserverAttached can register again.
        /// </summary>
        protected override void LastBLObserverDetached()
        {
            if( m_ObserverRegistration != null)
            {
                m_ObserverRegistration.Unregister();
                m_ObserverRegistration = null;
            }

            base.LastBLObserverDetached();
        }

        /// <summary>
        /// Unregister
        /// </summary>
        protected override void LastListenerDetached()
        {
            // Interlocked.Exchange reads and clears the field in one step, so each notification is
            // unregistered at most once, and TargetOnlineStateChanged then ignores late callbacks.
            var onlineNotification = Interlocked.Exchange(ref m_OnlineNotification, null);
            if (onlineNotification != null)
                OnlineService.UnregisterForOnline(onlineNotification);

            // Clearing the id makes OnlineOfflineLinkChanged_Handler and RequestStatusRefresh
            // treat the link subscription as inactive.
            var onlineOfflineNotificationId = Interlocked.Exchange(ref m_OnlineOfflineLinkChangedNotificationId, null);
            if (onlineOfflineNotificationId != null)
                m_OnlineOfflineLinkChangedNotificationService.Unsubscribe(onlineOfflineNotificationId);

            // Removing a new delegate instance works because delegates to the same method on the
            // same target compare equal.
            m_ReadDataFinishedNotification.DataReadFinished -= new EventHandler(DataReadNotification_DataReadFinished);

            m_CompareStateExplanationProviderStateProvider.OnCompatibilityVersionChanged -= OverlayStateChanged;

            // If a partner was attached, this also fires one compare-state changed event.
            DetachFromPartnerObject();
        }

        /// <summary>
        /// Recomputed on each access; null when this object is deleted, when there is no online
        /// service, when no counterpart is found, or when the counterpart is deleted.
        /// </summary>
        protected override ICoreObject PartnerObject
        {
            get
            {
                var onlineServ = (CoreObject.IsDeleted) ? null : OnlineService;
                var foundObj = (onlineServ != null) ? onlineServ.FindOnlineObject(CoreObject) : null;
                return ((foundObj != null) && foundObj.IsDeleted == false) ? foundObj : null;
            }
        }


        /// <summary>
        /// A deleted object gets deleted-object details. A missing partner or a target that is not
        /// online gets single-object details with a computed state. Otherwise pair details are
        /// built with SignatureFacade.Instance.
        /// </summary>
        protected override IOfflineOnlineStatusDetails CompareStateDetails(ICoreObject thisObject, ICoreObject partnerObject, CompareStateExplanation reasonState, bool isCompareStateValid)
        {
            if (thisObject == null) throw new ArgumentNullException("thisObject");

            // deleted object has no details
            if (thisObject.IsDeleted)
            {
                return new OfflineOnlineStatusDetailsForDeletedObject();
            }


            var onlineService = OnlineService;
            var targetOfThisObject = thisObject.GetTarget();
            // A missing online service is treated as the target being offline.
            var onlineState = (onlineService != null) ? onlineService.GetOnlineState(targetOfThisObject) : TargetOnlineState.Offline;

            if (partnerObject == null || onlineState != TargetOnlineState.Online)
            {
                // Unchanged stays in place while a read request runs or whenever the target is not
                // online.
                var onlineState2 = OnlineCompareState.Unchanged;

                // if read request is running we set it to unchanged
                // if the targetOnlineState is no longer online we also set it to unchanged
                if (!m_ReadDataFinishedNotification.IsProcessingReadRequest
                    && onlineState == TargetOnlineState.Online)
                {
                    // Example: target online, no read, no partner, reason TargetDisconnected gives
                    // Unchanged; any other reason gives Unavailable.
                    onlineState2 = reasonState == CompareStateExplanation.TargetDisconnected
                                    ? OnlineCompareState.Unchanged
                                    : OnlineCompareState.Unavailable;
                    // Tag tables on a target whose feature set lacks online tag-table support
                    // report NotSupported, overriding the value chosen above.
                    if (thisObject.IsTypeOf(EAMTZTagTableData.FullName))
                    {
                        // The cast requires the target info to implement IPLCInfo, or
                        // InvalidCastException is thrown.
                        var onlineTarget = (IPLCInfo)IecplUtilities.GetTargetInfo(targetOfThisObject);
                        if (onlineTarget.GetFeatureSet<IExternalFeatureSet>().IsOnlineTagTableSupported == false)
                        {
                            onlineState2 = OnlineCompareState.NotSupported;
                        }
                    }
                }

                return new OfflineOnlineStatusDetailsForSingleObject(thisObject, onlineState2, reasonState, isCompareStateValid);
            }

            // Reached only with a non-null partner on an online target.
            return new OfflineOnlineStatusDetailsForObjectPair(thisObject, partnerObject, reasonState, isCompareStateValid, SignatureFacade.Instance);
        }

        protected override bool IsPropertyAdapterSupported
        {
            get
            {
                // In CPU-Explorer blocks are also stored in the PLCForeigns-Folders. They may be userTypes and because of this we
                // have to distinguish if they are classic-Plc or not
                if (CoreObject == null) return false;

                // User types on a classic PLC get no property adapter; everything else defers to
                // the base rule.
                if (CoreObject.IsTypeOf(typeof(UserTypeData)) && ((IPLCInfo)IecplUtilities.GetTargetInfo(CoreObject)).IsClassicPLC)
                    return false;

                return base.IsPropertyAdapterSupported;
            }
        }


        /// <summary>
        /// Makes all compareState related details invalid.
        /// A new calculate of the CompareState is triggered with the development of complete
        /// runtime objects (and that is a quite costly operation). After that all changes are fired via
        /// the CompareStateChanged event.
        /// </summary>
        internal protected override void RequestStatusRefresh()
        {
            // Only while the link subscription is active does it call OnOnlineOfflineNotification
            // with null, and this happens before the base refresh.
            if (m_OnlineOfflineLinkChangedNotificationId != null)
            {
                OnOnlineOfflineNotification(null);
            }
            base.RequestStatusRefresh();
        }

        #endregion

        #region OfflineOnlineStatusBase overrides
        /// <summary>
        /// Only changes to this object's id matter. Creation and deletion always fire, and
        /// attribute changes fire only when StructureModified is among them. Deletion first
        /// detaches the partner, which may fire its own event, so two events can result.
        /// </summary>
        protected override void OnModelChangedRead(ModelChangeTypes modelChangeTypes, IModelChanges modelChanges)
        {
            var ourChanges = (modelChanges != null) ? modelChanges.GetObjectChanges(CoreObject.Id) : null;
            if (ourChanges == null) return;

            //
            // Let us react on changes of the blockData structure.
            // This is a background project access. So need a read-transaction.
            //
            if (ourChanges.IsCreated)
            {
                FireCompareStateChangedEvent(null);
            }
            else if (ourChanges.IsDeleted)
            {
                DetachFromPartnerObject();

                FireCompareStateChangedEvent(null);
            }
            else if (ourChanges.IsAttributesChanged)
            {
                var attributeChanges = ourChanges.GetChangedAttributes();
                if (attributeChanges != null)
                {
                    if (attributeChanges.Any(change => change.AttributeName == @"StructureModified"))
                        FireCompareStateChangedEvent(null);
                }
            }
        }
        #endregion

        #region Notification handlers
        private void OnlineOfflineLinkChanged_Handler(IOnlineOfflineChanges argChanges)
        {
            // Ignores callbacks that arrive after LastListenerDetached has cleared the
            // subscription id.
            if (m_OnlineOfflineLinkChangedNotificationId == null) return;

            // The partner is re-resolved because the link may now lead to a different online
            // object or to none.
            AttachToPartnerObject(PartnerObject);
            FireCompareStateChangedEvent(null);
        }

        private void TargetOnlineStateChanged(TargetOnlineState newState)
        {
            // Ignores callbacks that arrive after detaching has cleared the notification.
            if (m_OnlineNotification == null) return;

            FireCompareStateChangedEvent(null);
        }

        private void AttachToPartnerObject(ICoreObject objectToAttachTo)
        {
            // Looks for the status service on the partner first, then falls back to the accessor
            // common service; a null object gives null.
            IOfflineOnlineStatus partnerComparer = (objectToAttachTo == null)
                ? null
                : CoreExtensions.GetService<IOfflineOnlineStatus>(objectToAttachTo)
                  ?? CoreExtensions.GetCommonService<IOfflineOnlineStatusAccessor>(objectToAttachTo)?.GetOfflineOnlineStatus(objectToAttachTo);

            // Returns when the same comparer is already attached, which avoids a duplicate
            // subscription; for example, null and null returns without any event.
            if (partnerComparer == m_AttachedPartnerComparer) return;

            // Fires an event if an old partner was attached.
            DetachFromPartnerObject();

            if (partnerComparer == null) return;

            partnerComparer.StatusChanged += new EventHandler<OfflineOnlineStatusEventArgs>(PartnerObject_CompareStateChanged);
            m_AttachedPartnerComparer = partnerComparer;
            // Switching from one partner to another therefore fires two events: one from the
            // detach and one here.
            FireCompareStateChangedEvent(null);
        }

        private void DetachFromPartnerObject()
        {
            if (m_AttachedPartnerComparer == null) return;

            m_AttachedPartnerComparer.StatusChanged -= new EventHandler<OfflineOnlineStatusEventArgs>(PartnerObject_CompareStateChanged);
            m_AttachedPartnerComparer = null;
            FireCompareStateChangedEvent(null);
        }

        private void PartnerObject_CompareStateChanged(object sender, OfflineOnlineStatusEventArgs eventArgs)
        {
            if (eventArgs != null)
            {
                // Rewraps the partner's args so the object is this CoreObject and the details are
                // the partner's behind a proxy; null args are forwarded unchanged.
                eventArgs = new OfflineOnlineStatusEventArgs(CoreObject, new OfflineOnlineStatusDetailsProxy(eventArgs.StatusDetails));
            }
            FireCompareStateChangedEvent(eventArgs);
        }

        private void DataReadNotification_DataReadFinished(object sender, EventArgs eventArgs)
        {
            FireCompareStateChangedEvent(null);
        }

        private void OverlayStateChanged(object sender, EventArgs eventArgs)
        {
            FireCompareStateChangedEvent(null);
        }
        #endregion

        #region Nested notification class
        /// <summary>
        /// simple online notification
        /// </summary>
        private sealed class OnlineNotification : IOnlineNotification
        {
            readonly ObjectId m_TargetID;
            readonly Action<TargetOnlineState> m_Observer;


            /// <summary>
            /// Keeps only the target id, so later callbacks match by id; target itself must be
            /// non-null.
            /// </summary>
            public OnlineNotification(ICoreObject target, Action<TargetOnlineState> observingClient)
            {
                m_TargetID = target.Id;
                m_Observer = observingClient;
            }

            void IOnlineNotification.GoingOnline(ICoreObjectCollection targetList)
            {
                // handled by model change notification
            }

            void IOnlineNotification.GoneOnline(ICoreObject target)
            {
                if (target == null) throw new ArgumentNullException("target");

                // Reports Online only for the tracked target; a null target throws.
                if (target.Id == m_TargetID)
                    m_Observer(TargetOnlineState.Online);
            }

            bool IOnlineNotification.CanGoOffline(ICoreObject target)
            {
                // Never vetoes a target going offline.
                return true;
            }

            void IOnlineNotification.GoingOffline(ICoreObjectCollection targetList)
            {
                // Reports Offline when the list contains the tracked id; a null list is ignored.
                if ((targetList != null) && targetList.Contains(m_TargetID))
                    m_Observer(TargetOnlineState.Offline);
            }

            OnlineUpdatePriority IOnlineNotification.GetUpdatePriority(ICoreObject target)
            {
                return OnlineUpdatePriority.Default;
            }
        }
        #endregion
        #region OfflineOnlineStatusDetails
        /// <summary>
        /// Forwards each property read to the hosted details, so values are read from them at
        /// access time rather than copied when wrapping.
        /// </summary>
        private sealed  class OfflineOnlineStatusDetailsProxy : IOfflineOnlineStatusDetails
        {
            readonly IOfflineOnlineStatusDetails m_HostedDetails;

            internal OfflineOnlineStatusDetailsProxy(IOfflineOnlineStatusDetails hostedDetails)
            {
                m_HostedDetails = hostedDetails;
            }
            OnlineCompareState IOfflineOnlineStatusDetails.CompareState
            {
                get { return m_HostedDetails.CompareState; }
            }
            CompareStateExplanation IOfflineOnlineStatusDetails.StateExplanation
            {
                get { return m_HostedDetails.StateExplanation; }
            }
            bool IOfflineOnlineStatusDetails.IsCompareStateValid
            {
                get { return m_HostedDetails.IsCompareStateValid; }
            }
            bool IOfflineOnlineStatusDetails.IsSnapshotPossible
            {
                get { return m_HostedDetails.IsSnapshotPossible; }
            }
            bool IOfflineOnlineStatusDetails.IsStatusPossible
            {
                get { return m_HostedDetails.IsStatusPossible; }
            }
            bool IOfflineOnlineStatusDetails.IsIdenticalStructure
            {
                get { return m_HostedDetails.IsIdenticalStructure; }
            }
            DateTime IOfflineOnlineStatusDetails.TISStatusSignature
            {
                get { return m_HostedDetails.TISStatusSignature; }
            }
        }
        #endregion
    }
}
