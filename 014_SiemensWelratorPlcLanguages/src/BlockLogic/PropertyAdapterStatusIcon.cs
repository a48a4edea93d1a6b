/*
 * Provides a read-only "StatusIcon" property for a core object. Its value combines the object's
 * own online compare state, read from a hosted adapter, with an overlay compare state from a
 * hosted status source. A nested type converter turns that value into a merged 16x16 icon. The
 * adapter reports itself enabled only in project scope, and only while the object's offline
 * controller is in a communicating online state. Attaching the first PropertyChanged handler hooks
 * the hosted adapter, the overlay source and an online-state observer, and removing the last
 * handler unhooks them, so their notifications are re-raised as this adapter's own. A nested
 * tooltip provider, handed out through GetService, reads the current value each time and maps it
 * to resource message ids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainObject;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Dpi;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.SoftwareBracket;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>
    /// Implements IPropertyAdapter for the "StatusIcon" property and IServiceProvider so callers
    /// can request the tooltip service for the same object.
    /// </summary>
    internal sealed class PropertyAdapterStatusIcon : IPropertyAdapter, IServiceProvider
    {
        #region Constants

        /// <summary>
        /// Returned by PropertyName; internal so other code in the assembly can refer to the
        /// adapter by the same name.
        /// </summary>
        internal const string StatusIcon = "StatusIcon";

        #endregion Constants

        #region Fields

        private readonly ICoreObject m_CoreObject;
        /// <summary>
        /// Cache for OfflineTarget; while the lookup keeps returning null it stays null and the
        /// lookup is retried on every access.
        /// </summary>
        private ICoreObject m_OfflineTarget;

        /// <summary>
        /// This field and the next two are set only while at least one PropertyChanged handler is
        /// attached; otherwise they are null and PropertyValue looks the sources up on each read
        /// without subscribing.
        /// </summary>
        private IPropertyAdapter m_HostedAdapter;
        private ISWBracketHostOfflineOnlineStatus m_HostedOverlayAdapter;
        private OnlineStateChangedObserver m_OnlineStateObserver;

        /// <summary>
        /// Computed once in the constructor; when false, Enable is always false for the lifetime of
        /// this adapter.
        /// </summary>
        private readonly bool m_IsInCorrectContext;
        /// <summary>
        /// Created on the first tooltip service request and reused afterwards.
        /// </summary>
        private ToolTipProvider m_ToolTipProvider;
        /// <summary>
        /// Subscriber list; the change between null and non-null decides when the hosted sources
        /// are attached and released.
        /// </summary>
        private EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        #endregion // Fields

        #region WorkingContext

        private IWorkingContext WorkingContext
        {
            // Resolved through the core object on every access rather than cached.
            get { return m_CoreObject.GetWorkingContext(); }
        }

        private ISplOnlineStateChangedProvider OnlineStateChangedProvider
        {
            get
            {
                // Loads the provider by name on every access; the same service is used by Enable
                // to read the target state and by the observer created in the PropertyChanged add
                // accessor.
                return WorkingContext
                    .DlcManager.Load("Siemens.Welrator.Lang.Online.Adapters.OfferedServices.SplOnlineStateChangedProvider", true)
                    .GetService<ISplOnlineStateChangedProvider>();
            }
        }

        #endregion WorkingContext

        private ICoreObject OfflineTarget
        {
            get
            {
                // Lazy lookup; a non-null result is kept for later calls, a null result is not
                // remembered.
                if (m_OfflineTarget == null)
                {
                    // An object outside the offline scope is resolved to its offline controller
                    // through the online service; an offline object is resolved to its controller
                    // target directly.
                    if (IecplUtilitiesFacade.Instance.IsScopeNotOffline(m_CoreObject))
                    {
                        m_OfflineTarget = WorkingContextExtensionFacade.Instance.GetCommonService<ISplOnlineService>(WorkingContext).FindOfflineController(m_CoreObject);
                    }
                    else
                    {
                        m_OfflineTarget = IecplUtilitiesFacade.Instance.GetControllerTarget((IBrowsable)m_CoreObject);
                    }
                }

                return m_OfflineTarget;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "DEV-14490: DQ")]
        public PropertyAdapterStatusIcon(ICoreObject coreObject)
        {
            // Rejecting null here lets the rest of the class dereference m_CoreObject without
            // further checks.
            if (coreObject == null)
            {
                throw new ArgumentNullException("coreObject");
            }

            m_CoreObject = coreObject;
            // Only project-scoped objects can ever enable the adapter.
            m_IsInCorrectContext = IecplUtilitiesFacade.Instance.IsScopeProject(m_CoreObject);
        }

        #region IPropertyAdapter members

        bool IPropertyAdapter.Browsable
        {
            get
            {
                // Browsable by default when no hosted adapter is attached, either because nobody
                // has subscribed yet or because none was found; otherwise it follows the hosted
                // adapter.
                return m_HostedAdapter == null || m_HostedAdapter.Browsable;
            }
        }

        bool IPropertyAdapter.Enable
        {
            get
            {
                // The cheap checks run first; the OfflineTarget access may trigger the controller
                // lookup, and the online state is queried only when a controller exists.
                if (!m_IsInCorrectContext)
                {
                    return false;
                }

                if (m_CoreObject == null || m_CoreObject.IsDeleted || m_CoreObject.IsDeleting)
                {
                    return false;
                }

                if (OfflineTarget == null)
                {
                    return false;
                }

                // Relies on the enum order: any detailed state from COMMUNICATING through
                // CommunicatingRunModeRunning inclusive enables the adapter, and any state outside
                // that range disables it.
                var targetState = OnlineStateChangedProvider.GetTargetDetailedOnlineState(OfflineTarget);

                return
                    (targetState >= TargetDetailedOnlineState.COMMUNICATING)
                    && (targetState <= TargetDetailedOnlineState.CommunicatingRunModeRunning);
            }
        }

        event EventHandler<PropertyAdapterUpdateEventArgs> IPropertyAdapter.PropertyChanged
        {
            add
            {
                // Null handlers are ignored so they cannot affect the first-subscriber check.
                if (value == null)
                {
                    return;
                }

                // Captured before adding, so initialization runs only for the handler that turns
                // an empty list into a non-empty one.
                var initializeAdapter = (m_PropertyChanged == null);
                m_PropertyChanged += value;

                if (initializeAdapter)
                {
                    // Changes from the hosted compare-state adapter are forwarded as this
                    // adapter's own PropertyChanged.
                    m_HostedAdapter = GetHostedOnlineOwnCompareStateAdapter(m_CoreObject);
                    if (m_HostedAdapter != null)
                    {
                        m_HostedAdapter.PropertyChanged += HostedPropertyAdapterChanged;
                    }
                    // The overlay source raises CompareStateChanged with plain EventArgs, so it
                    // gets its own bridging handler.
                    m_HostedOverlayAdapter = GetHostedOnlineOwnCompareStateAdapterForOverlay(m_CoreObject);
                    if (m_HostedOverlayAdapter != null)
                    {
                        m_HostedOverlayAdapter.CompareStateChanged +=
                            HostedBlForOverlayIconChanged;
                    }

                    // This may be the first OfflineTarget access; the observer is created only
                    // when a controller is found.
                    if (OfflineTarget != null)
                    {
                        m_OnlineStateObserver = new OnlineStateChangedObserver(OfflineTarget, OnlineStateChangedProvider);
                    }

                    // With no offline target the observer stays null and online-state changes are
                    // not forwarded.
                    if (m_OnlineStateObserver != null)
                    {
                        m_OnlineStateObserver.OnlineOnlyBlocksChanged += OnlineStateChanged;
                    }
                }
            }
            remove
            {
                if (value == null)
                {
                    return;
                }

                // Teardown runs only when this removal empties the list. Example: with two
                // handlers attached, the first removal leaves one and keeps the sources; the
                // second removal makes the list null and releases them.
                var releaseAdapter = (m_PropertyChanged != null);
                m_PropertyChanged -= value;

                if (releaseAdapter && m_PropertyChanged == null)
                {
                    // Each source is unsubscribed and cleared, so a later first subscriber creates
                    // fresh ones and PropertyValue falls back to per-read lookups.
                    if (m_HostedAdapter != null)
                    {
                        m_HostedAdapter.PropertyChanged -= HostedPropertyAdapterChanged;
                        m_HostedAdapter = null;
                    }
                    if (m_HostedOverlayAdapter != null)
                    {
                        m_HostedOverlayAdapter.CompareStateChanged -= HostedBlForOverlayIconChanged;
                        m_HostedOverlayAdapter = null;
                    }

                    if (m_OnlineStateObserver != null)
                    {
                        m_OnlineStateObserver.OnlineOnlyBlocksChanged -= OnlineStateChanged;
                        m_OnlineStateObserver = null;
                    }
                }
            }
        }

        private void HostedPropertyAdapterChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Re-raises with this adapter as sender and passes the hosted event arguments through
            // unchanged.
            m_PropertyChanged(this, e);
        }

        private void HostedBlForOverlayIconChanged(object sender, System.EventArgs args)
        {
            // Wraps the overlay notification in empty PropertyAdapterUpdateEventArgs so listeners
            // see an ordinary property update.
            HostedPropertyAdapterChanged(sender, new PropertyAdapterUpdateEventArgs());
        }

        private void OnlineStateChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Online-state changes affect Enable and therefore PropertyValue, so they are
            // forwarded the same way as value changes.
            m_PropertyChanged(this, e);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "DEV-14490: DQ")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "DEV-14490: DQ")]
        private static IPropertyAdapter GetHostedOnlineOwnCompareStateAdapter(ICoreObject coreObject)
        {
            // Returns null for deleted or deleting objects, for objects that are not service
            // providers, and for objects without a property container.
            if (coreObject == null || coreObject.IsDeleted || coreObject.IsDeleting)
            {
                return null;
            }

            var serviceProvider = coreObject as IServiceProvider;
            var propertyContainer = serviceProvider == null ? null : (IPropertyContainer)serviceProvider.GetService(typeof(IPropertyContainer));

            if (propertyContainer == null)
            {
                return null;
            }

            // Looks the adapter up by property name; PropertyValue checks its PropertyType before
            // reading it.
            return propertyContainer["OnlineOwnCompareState"];
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "DEV-14490: DQ")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "DEV-14490: DQ")]
        private static ISWBracketHostOfflineOnlineStatus GetHostedOnlineOwnCompareStateAdapterForOverlay(ICoreObject coreObject)
        {
            if (coreObject == null || coreObject.IsDeleted || coreObject.IsDeleting)
            {
                return null;
            }

            var serviceProvider = coreObject as IServiceProvider;
            // Null when the object is not a service provider or does not offer the overlay status
            // service.
            var overlayAdapter = serviceProvider == null ? null : serviceProvider.GetService(typeof(ISWBracketHostOfflineOnlineStatus));

            return (ISWBracketHostOfflineOnlineStatus)overlayAdapter;
        }

        string IPropertyAdapter.PropertyName
        {
            get
            {
                return StatusIcon;
            }
        }

        object IPropertyAdapter.PropertyOwner
        {
            get
            {
                // The owner is the core object's property container, the same one the hosted
                // adapter is looked up in; it is null when the object is not a service provider.
                var serviceProvider = m_CoreObject as IServiceProvider;
                return serviceProvider == null ? null : (IPropertyContainer)serviceProvider.GetService(typeof(IPropertyContainer));
            }
        }

        System.Type IPropertyAdapter.PropertyType
        {
            get
            {
                // Values are nested StatusIconState instances; TypeEditor looks its editor up by
                // this type.
                return typeof(StatusIconState);
            }
        }

        /// <summary>
        /// Returns a new StatusIconState
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        object IPropertyAdapter.PropertyValue
        {
            get
            {
                // Each read builds a fresh value; a disabled adapter returns the defaults (Unused,
                // Unused, false), which the converter turns into no icon.
                var result = new StatusIconState();

                if (!((IPropertyAdapter)this).Enable)
                {
                    return result;
                }

                // Without subscribers the fields are null, so the sources are fetched for this
                // read only and no events are hooked.
                var hostedAdapter = m_HostedAdapter ?? GetHostedOnlineOwnCompareStateAdapter(m_CoreObject);
                var hostedOverlayAdapter = m_HostedOverlayAdapter ?? GetHostedOnlineOwnCompareStateAdapterForOverlay(m_CoreObject);

                if (hostedOverlayAdapter != null)
                {
                    // The overlay state is filled independently of the main state.
                    result.OverlayState = hostedOverlayAdapter.CompareState;
                }

                // The main state is read only when the hosted adapter yields
                // PropertyCompareStateInfo; otherwise MainState stays Unused and StateValid stays
                // false.
                if ((hostedAdapter != null) && (hostedAdapter.PropertyType == typeof(PropertyCompareStateInfo)))
                {
                    var compareInfo = (PropertyCompareStateInfo)hostedAdapter.PropertyValue;

                    result.MainState = compareInfo.CompareState;
                    result.StateValid = compareInfo.StateValid;
                }

                return result;
            }

            set
            {
                // Both write paths throw, matching ReadOnly returning true.
                throw new InvalidOperationException("The property is read-only and must not be set!");
            }
        }

        bool IPropertyAdapter.ReadOnly
        {
            get
            {
                return true;
            }
        }

        void IPropertyAdapter.SetValueWithoutCommand(object value)
        {
            throw new InvalidOperationException("The property is read-only and must not be set!");
        }

        TypeConverter IPropertyAdapter.TypeConverter
        {
            get
            {
                // A new converter per access, bound to the current working context, which it needs
                // to load the icon merge service.
                return new StatusIconTypeConverter(WorkingContext);
            }
        }

        object IPropertyAdapter.TypeEditor
        {
            get
            {
                // Asks TypeDescriptor for a UITypeEditor registered for StatusIconState; the
                // result can be null when none is registered.
                return TypeDescriptor.GetEditor(((IPropertyAdapter)this).PropertyType, typeof(System.Drawing.Design.UITypeEditor));
            }
        }

        #endregion // IPropertyAdapter members

        #region IServiceProvider Members

        object IServiceProvider.GetService(System.Type serviceType)
        {
            // Only the tooltip service is offered; every other service type yields null.
            var isToolTipServiceRequested = serviceType == typeof(IToolTipServiceProvider);

            if (isToolTipServiceRequested)
            {
                if (m_ToolTipProvider == null)
                {
                    // The delegate reads PropertyValue each time tooltip text is requested, so the
                    // tooltip follows the current state rather than the state when the provider
                    // was created.
                    m_ToolTipProvider = new ToolTipProvider(() => (StatusIconState)((IPropertyAdapter)this).PropertyValue);
                }
                return m_ToolTipProvider;
            }

            return null;
        }

        #endregion // IServiceProvider members

        /// <summary>
        /// ToolTip provider for "StatusIcon"-Adapter
        /// </summary>
        internal sealed class ToolTipProvider : IToolTipServiceProvider
        {
            /// <summary>
            /// Invoked anew for every tooltip text or cascade info request.
            /// </summary>
            private readonly Func<StatusIconState> m_PropertyValueProvider;

            public ToolTipProvider(Func<StatusIconState> valueProvider)
            {
                m_PropertyValueProvider = valueProvider;
            }

            Dictionary<string, System.IO.Stream> IToolTipServiceProvider.ImageStreams
            {
                get
                {
                    // The tooltip carries no images.
                    return null;
                }
            }

            MultiLanguageString IToolTipServiceProvider.MultiLanguageCascadedInfo
            {
                get
                {
                    // Cascade info is non-null only for an Unknown main state with a valid state
                    // flag.
                    var messageIdInfo = GetToolTipCascadeInfoMessageIdForStatusState();
                    return GetMultiLanguageStringFromBlocklogicResource(messageIdInfo);
                }
            }

            MultiLanguageString IToolTipServiceProvider.MultiLanguageToolTipText
            {
                get
                {
                    string messageId = GetToolTipTextMessageIdForStatusState();
                    return GetMultiLanguageStringFromBlocklogicResource(messageId);
                }
            }

            ToolTipStyle IToolTipServiceProvider.Style
            {
                get
                {
                    // Uses the default style and a fixed width of 100.
                    return default(ToolTipStyle);
                }
            }

            int IToolTipServiceProvider.ToolTipWidth
            {
                get
                {
                    return 100;
                }
            }

            private static MultiLanguageString GetMultiLanguageStringFromBlocklogicResource(string messageId)
            {
                // An empty message id means no text, so null is returned instead of a
                // resource-backed string; other ids are looked up by id in the named resource set.
                if (messageId != string.Empty)
                {
                    return new MultiLanguageString(messageId, "Siemens.Welrator.Lang.BlockLogic", "Siemens.Welrator.PlcLanguages.BlockLogic.FeedbackBlocklogic");
                }

                return null;
            }

            /// <summary>
            /// Reteive ToolTip message id from online compare status value of the ownCompareState property
            /// </summary>
            /// <returns>string message id or error status</returns>
            private string GetToolTipTextMessageIdForStatusState()
            {
                // A null value yields an empty id, which becomes a null tooltip.
                var stateValue = m_PropertyValueProvider.Invoke();

                if (stateValue == null)
                {
                    return string.Empty;
                }

                // Example: MainState Unknown with StateValid true gives "CompareHelpQuestionMark";
                // Unknown with StateValid false, Error, Unused and all other unlisted states give
                // an empty id and thus no tooltip text.
                switch (stateValue.MainState)
                {
                    case OnlineCompareState.OnlineOnly:
                        return "CompareHelpOnlineOnly";
                    case OnlineCompareState.Equal:
                        return "CompareHelpEqual";
                    case OnlineCompareState.UnEqual:
                        return "CompareHelpDifferent";
                    case OnlineCompareState.OfflineOnly:
                        return "CompareHelpOfflineOnly";
                    case OnlineCompareState.DiffsBelow:
                        return "CompareHelpDifferenceBelow";
                    case OnlineCompareState.Unknown:
                        return (stateValue.StateValid)
                            ? "CompareHelpQuestionMark"
                            : String.Empty;
                    default:
                        // Use empty string for all other states (including Error)
                        return String.Empty;
                }
            }

            /// <summary>
            /// Reteive cascaded Tooltip Info message id from online compare status value of the ownCompareState property
            /// </summary>
            /// <returns>string message id or error status</returns>
            private String GetToolTipCascadeInfoMessageIdForStatusState()
            {
                var stateValue = m_PropertyValueProvider.Invoke();

                if (stateValue == null)
                {
                    return String.Empty;
                }

                // Only a valid Unknown state has extra cascade text; every other state returns an
                // empty id.
                switch (stateValue.MainState)
                {
                    case OnlineCompareState.Unknown:
                        return (stateValue.StateValid)
                            ? "CompareHelpQuestionMarkCascadeInfo"
                            : String.Empty;
                    default:
                        // Use empty string for all other states
                        return String.Empty;
                }
            }
        }

        /// <summary>
        /// Mutable value returned by PropertyValue and consumed by both the tooltip provider and
        /// the type converter.
        /// </summary>
        internal sealed class StatusIconState
        {
            public OnlineCompareState MainState { get; set; }

            public OnlineCompareState OverlayState { get; set; }

            public bool StateValid { get; set; }

            public StatusIconState()
            {
                // Unused is the "nothing to show" state: the converter maps it to no main icon and
                // no overlay, and the tooltip maps it to no text. StateValid defaults to false.
                MainState = OnlineCompareState.Unused;
                OverlayState = OnlineCompareState.Unused;
            }
        }

        internal sealed class StatusIconTypeConverter : TypeConverter
        {
            /// <summary>
            /// Used only when merging a main icon with an overlay.
            /// </summary>
            private readonly IWorkingContext m_WorkingContext;

            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "DEV-14490: DQ")]
            public StatusIconTypeConverter(IWorkingContext workingContext)
            {
                if (workingContext == null)
                {
                    throw new ArgumentNullException("workingContext");
                }

                m_WorkingContext = workingContext;
            }

            #region IconResources

            /// <summary>
            /// Static caches shared by all converter instances; each icon is created on its first
            /// use and reused afterwards.
            /// </summary>
            private static ImageResource s_IconEqual;
            private static ImageResource s_IconOnlineOnly;
            private static ImageResource s_IconOfflineOnly;
            private static ImageResource s_IconDifferent;
            private static ImageResource s_IconDiffsBelow;
            private static ImageResource s_IconUnknown;
            private static ImageResource s_OverlayIconDiffsBelow;

            private static ImageResource IconEqual
            {
                get
                {
                    // The null-coalescing assignment creates the resource once and then returns
                    // the cached instance.
                    return s_IconEqual ?? (s_IconEqual = GetIcon("ICO_PE_CompareOnEqual"));
                }
            }

            private static ImageResource IconOnlineOnly
            {
                get
                {
                    return s_IconOnlineOnly ?? (s_IconOnlineOnly = GetIcon("ICO_PE_CompareOnOnly2"));
                }
            }

            private static ImageResource IconOfflineOnly
            {
                get
                {
                    return s_IconOfflineOnly ?? (s_IconOfflineOnly = GetIcon("ICO_PE_CompareOnOnly1"));
                }
            }

            private static ImageResource IconDifferent
            {
                get
                {
                    return s_IconDifferent ?? (s_IconDifferent = GetIcon("ICO_PE_CompareOnUnEqual"));
                }
            }

            private static ImageResource IconDiffsBelow
            {
                get
                {
                    return s_IconDiffsBelow ?? (s_IconDiffsBelow = GetIcon("ICO_PE_CompareOnDiffsBelow"));
                }
            }

            private static ImageResource IconUnknown
            {
                get
                {
                    return s_IconUnknown ?? (s_IconUnknown = GetIcon("ICO_PE_CompareOnNotCompared"));
                }
            }

            private static ImageResource OverlayIconDiffsBelow
            {
                get
                {
                    return s_OverlayIconDiffsBelow ?? (s_OverlayIconDiffsBelow = GetIcon("ICO_PE_OverlayStatusOnConflictsBelow"));
                }
            }

            private static ImageResource GetIcon(string name)
            {
                // Every icon comes from the same named resource set in BlockLogicResource's
                // assembly and is selected by name.
                return new ImageResource(BlockLogicResource.Assembly, "Siemens.Welrator.PlcLanguages.BlockLogic.Online.OnlineIconsPnv", name);
            }

            #endregion

            [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
            public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
            {
                // A null destination is rejected; Icon, ImageResource and Image are supported
                // directly, and other types are left to the base converter.
                if (destinationType == null)
                {
                    throw new ArgumentNullException("destinationType");
                }

                if (destinationType == typeof(Icon) || destinationType == typeof(ImageResource) || destinationType == typeof(System.Drawing.Image))
                {
                    return true;
                }

                return base.CanConvertTo(context, destinationType);
            }

            [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.ComponentModel.TypeDescriptor.GetConverter(System.Type)", Justification = "WDC_4173 - Ignore method result Properties of the property grid object can be returned, but no binding is required here.")]
            [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
            {
                // Any value that is not a StatusIconState, including null, converts to null
                // whatever the destination type.
                var statusIconState = value as StatusIconState;

                if (statusIconState == null)
                {
                    return null;
                }

                // An Unknown state without a valid flag is drawn as Unused. Example: MainState
                // Unknown with StateValid false becomes Unused, so no main icon is produced, which
                // matches the empty tooltip for that case.
                var state = (statusIconState.MainState == OnlineCompareState.Unknown && !statusIconState.StateValid)
                    ? OnlineCompareState.Unused
                    : statusIconState.MainState;

                var mainImage = GetImageResource(state);
                // The overlay is chosen from OverlayState alone, independently of the main state.
                var overlayImage = GetOverlayImageResource(statusIconState.OverlayState);

                // When there is no main icon the result is null even if an overlay exists, so an
                // overlay is never shown on its own.
                var mergedImage = GetMergedImageResource(mainImage, overlayImage);

                if (destinationType == typeof(System.Drawing.Image))
                {
                    // The 16x16 logical size is scaled to device pixels for the current DPI before
                    // rendering.
                    return mergedImage != null
                        ? mergedImage.Bitmap(new Size(16, 16).LogicalToDeviceSize())
                        : null;
                }

                if (destinationType == typeof(ImageResource))
                {
                    return mergedImage;
                }

                if (destinationType == typeof(Icon))
                {
                    return mergedImage != null
                        ? mergedImage.Icon(new Size(16, 16).LogicalToDeviceSize())
                        : null;
                }

                // Other destination types, such as string, fall through to the base TypeConverter.
                return base.ConvertTo(context, culture, value, destinationType);
            }

            private ImageResource GetMergedImageResource(ImageResource mainResource, ImageResource overlayResource)
            {
                // Merging happens only when both icons exist; a main icon alone is returned as is.
                ImageResource result = mainResource;

                if (mainResource != null && overlayResource != null)
                {
                    // The online tree service is loaded on every merge; if it offers no
                    // IIconService, the main icon is used without the overlay.
                    var dlc = WorkingContextExtensionFacade.Instance.LoadDlc<IServiceProvider>(m_WorkingContext, "Siemens.Automation.DomainServices.OnlineTreeService");

                    var onlineTreeIconService = dlc.GetService(typeof(IIconService)) as IIconService;
                    result = onlineTreeIconService == null ? mainResource : onlineTreeIconService.Merge(mainResource, overlayResource);
                }

                return result;
            }

            private static ImageResource GetImageResource(OnlineCompareState currentState)
            {
                // States with no main icon return null, and values not listed throw
                // NotSupportedException, so a new OnlineCompareState member needs a case here.
                switch (currentState)
                {
                    case OnlineCompareState.Unused:
                    case OnlineCompareState.PartOfReferences:
                    case OnlineCompareState.PartOfSoftwarebracket:
                    case OnlineCompareState.ChildIsolated:
                    case OnlineCompareState.Isolated:
                    case OnlineCompareState.Unavailable:
                    case OnlineCompareState.Unready:
                    case OnlineCompareState.Error:
                        return null;
                    case OnlineCompareState.Equal:
                        return IconEqual;
                    case OnlineCompareState.OfflineOnly:
                        return IconOfflineOnly;
                    case OnlineCompareState.OnlineOnly:
                        return IconOnlineOnly;
                    case OnlineCompareState.UnEqual:
                        return IconDifferent;
                    case OnlineCompareState.Unknown:
                        return IconUnknown;
                    case OnlineCompareState.DiffsBelow:
                        return IconDiffsBelow;
                    default:
                        throw new NotSupportedException("unknown online compare state: " + currentState.ToString());
                }
            }

            private static ImageResource GetOverlayImageResource(OnlineCompareState currentOverlayState)
            {
                // All four differing states share the single overlay icon; the listed neutral
                // states give no overlay, and unlisted values throw NotSupportedException.
                switch (currentOverlayState)
                {
                    case OnlineCompareState.OfflineOnly:
                    case OnlineCompareState.OnlineOnly:
                    case OnlineCompareState.UnEqual:
                    case OnlineCompareState.DiffsBelow:
                        return OverlayIconDiffsBelow;
                    case OnlineCompareState.Unused:
                    case OnlineCompareState.Equal:
                    case OnlineCompareState.PartOfReferences:
                    case OnlineCompareState.ChildIsolated:
                    case OnlineCompareState.Error:
                    case OnlineCompareState.Isolated:
                    case OnlineCompareState.PartOfSoftwarebracket:
                    case OnlineCompareState.Unavailable:
                    case OnlineCompareState.Unknown:
                    case OnlineCompareState.Unready:
                        return null;
                    default:
                        throw new NotSupportedException("unknown online compare state: " + currentOverlayState.ToString());
                }
            }
        }
    }
}
