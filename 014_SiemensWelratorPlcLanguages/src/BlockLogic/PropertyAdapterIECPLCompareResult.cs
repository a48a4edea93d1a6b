/*
 * Exposes a core object's compare result as a read-only, non-browsable property adapter. For an
 * online object it returns the result stored in this instance. For an offline object it reads the
 * value from the "IECPLCompareResult" adapter of the matching online object. While at least one
 * handler is subscribed to PropertyChanged, it listens to the object's OwnCompareState adapter;
 * when that adapter reports a change, it starts a compare or marks every result true, depending on
 * the compare state. The online service, the compare manager and the OwnCompareState adapter are
 * looked up on first use and then kept in fields.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    using System;
    using System.ComponentModel;
    using System.Linq;

    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.DomainModel;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare;
    using Siemens.Welrator.PlcLanguages.Model.ProgramSources;
    using Siemens.Welrator.PlcLanguages.Online;
    using Siemens.Welrator.PlcLanguages.ProgramSource;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

    /// <summary>
    /// Property adapter that provides the IECPL compare result of a core object.
    /// </summary>
    internal class PropertyAdapterIECPLCompareResult : IPropertyAdapter, IServiceProvider
    {
        /// <summary>The core object</summary>
        private readonly ICoreObject m_CoreObject;

        /// <summary>
        /// Filled on first read of the IECPLCompareManager property by loading the DLC by name, and
        /// reused afterwards.
        /// </summary>
        private BlockCompare.IECPLCompareManager m_IECPLCompareManager;
        /// <summary>
        /// Cache for SplOnlineService; it stays null until that property is first read.
        /// </summary>
        private ISplOnlineService m_OnlineService;
        /// <summary>
        /// Reentrancy guard. It is true while AdapterPropertyChanged runs, so a change notification
        /// raised during the compare or by FirePropertyChangedEvent is ignored instead of starting
        /// a nested compare.
        /// </summary>
        private bool m_IsCompareCalled;

        /// <summary>
        /// The iecpl compare result
        /// </summary>
        private IECPLCompareResult m_IECPLCompareResult;

        /// <summary>The OwnCompareState property adapter</summary>
        private IPropertyAdapter m_OwnCompareStatePropertyAdapter;

        /// <summary>
        /// Backing delegate for PropertyChanged. Its subscriber count decides when this adapter
        /// hooks onto or unhooks from the OwnCompareState adapter.
        /// </summary>
        private EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        /// <summary>
        /// Gets the adapter's working context
        /// </summary>
        private IWorkingContext WorkingContext
        {
            get
            {
                // Resolved from the core object on every access and never cached, so the lazy
                // loaders below use the object's current context.
                return m_CoreObject.GetWorkingContext();
            }
        }

        private ISplOnlineService SplOnlineService
        {
            get
            {
                // On first use the provider DLC is loaded by name and asked for ISplOnlineService.
                // The explicit casts throw if the loaded object or the returned service has
                // another type.
                if (m_OnlineService is null)
                {
                    var dlc =
                        (IServiceProvider)WorkingContext.DlcManager.Load(
                            "Siemens.Welrator.Lang.Online.Adapters.OfferedServices.SplOnlineServiceProvider",
                            true);
                    m_OnlineService =
                        (ISplOnlineService)dlc.GetService(typeof(ISplOnlineService));
                }

                return m_OnlineService;
            }
        }

        private BlockCompare.IECPLCompareManager IECPLCompareManager
        {
            get
            {
                if (m_IECPLCompareManager == null)
                {
                    m_IECPLCompareManager =
                        WorkingContext.LoadDlc<BlockCompare.IECPLCompareManager>(
                            "Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.IECPLCompareManager");
                }

                return m_IECPLCompareManager;
            }
        }

        /// <summary>
        /// Gets the own compare state property adapter.
        /// </summary>
        /// <value>
        /// The own compare state property adapter.
        /// </value>
        protected IPropertyAdapter OwnCompareStatePropertyAdapter
        {
            get
            {
                // If the core object offers no IPropertyContainer, or the container has no entry,
                // the field stays null and the lookup is repeated on the next access.
                if (m_OwnCompareStatePropertyAdapter is null)
                {
                    var propertyContainer =
                        m_CoreObject.GetService<IPropertyContainer>();
                    m_OwnCompareStatePropertyAdapter =
                        propertyContainer?["Siemens.Automation.DomainModel.IOnlineObjectData.OwnCompareState"];
                }

                return m_OwnCompareStatePropertyAdapter;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyAdapterIECPLCompareResult" /> class.
        /// </summary>
        /// <param name="coreObject">The core object</param>
        public PropertyAdapterIECPLCompareResult(ICoreObject coreObject)
        {
            m_CoreObject = coreObject;
        }

        /// <summary>
        /// Sets the value without a command to avoid i.e. pollution of the command history.
        /// </summary>
        /// <param name="value">The new editor value</param>
        public void SetValueWithoutCommand(object value)
        {
            // A value that is not an IECPLCompareResult becomes null and so clears the stored
            // result. Listeners are notified only when the stored result actually changes, so
            // assigning the same result twice raises no event.
            if (m_IECPLCompareResult != value as IECPLCompareResult)
            {
                m_IECPLCompareResult = value as IECPLCompareResult;
                FirePropertyChangedEvent();
            }
        }

        public bool Browsable
        {
            get { return false; }
        }

        public bool Enable
        {
            get { return false; }
        }

        public string PropertyName
        {
            get { return "IECPLCompareResult"; }
        }

        public object PropertyOwner
        {
            get { return m_CoreObject; }
        }

        public Type PropertyType
        {
            get { return typeof(IIECPLCompareResult); }
        }

        public object PropertyValue
        {
            get
            {
                // With no core object or no online service there is nothing to resolve, so the
                // value is null.
                if (m_CoreObject is null || SplOnlineService is null)
                {
                    return null;
                }

                // An online object keeps its own result in this instance.
                if (SplOnlineService.IsOnlineObject(m_CoreObject))
                {
                    return m_IECPLCompareResult;
                }

                // An offline object reports the value of its online counterpart's adapter for the
                // same property name, so offline and online show the same result. If there is no
                // counterpart or no adapter, the value is null.
                var offlineOnlineCoreObject = SplOnlineService.FindOnlineObject(m_CoreObject);
                if (offlineOnlineCoreObject != null)
                {
                    var adapter =
                        offlineOnlineCoreObject.GetService<IPropertyContainer>()[
                            "IECPLCompareResult"];
                    if (adapter != null)
                    {
                        return adapter.PropertyValue;
                    }
                }

                return null;
            }

            // The setter does not check ReadOnly. It goes through SetValueWithoutCommand, so no
            // command is recorded.
            set { SetValueWithoutCommand(value); }
        }

        public bool ReadOnly
        {
            get { return true; }
        }
        public TypeConverter TypeConverter
        {
            get { return TypeDescriptor.GetConverter(PropertyType); }
        }

        public object TypeEditor
        {
            get { return null; }
        }

        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                if (value != null)
                {
                    m_PropertyChanged += value;
                    // After the += the invocation list has length 1 only when this handler is the
                    // first subscriber. The adapter therefore subscribes to OwnCompareState once,
                    // not once per handler.
                    if (m_PropertyChanged.GetInvocationList().Length == 1 && OwnCompareStatePropertyAdapter != null)
                    {
                        OwnCompareStatePropertyAdapter.PropertyChanged += AdapterPropertyChanged;
                    }
                }
            }

            remove
            {
                if (m_PropertyChanged != null)
                {
                    // This is checked before the -= because the last removal leaves the delegate
                    // null. The OwnCompareState subscription is dropped when the last handler goes
                    // away.
                    if (m_PropertyChanged.GetInvocationList().Length == 1 && OwnCompareStatePropertyAdapter != null)
                    {
                        OwnCompareStatePropertyAdapter.PropertyChanged -= AdapterPropertyChanged;
                    }

                    m_PropertyChanged -= value;
                }
            }
        }

        public object GetService(Type serviceType)
        {
            if (null == serviceType)
            {
                throw new ArgumentNullException(nameof(serviceType), $"The parameter '{nameof(serviceType)}' can not be null!");
            }

            // Only the two adapter interfaces resolve to this instance; any other service type
            // yields null.
            if (serviceType == typeof(IPropertyAdapter) || serviceType == typeof(IPropertyAdapterExtend))
            {
                return this;
            }

            return null;
        }

        private void FirePropertyChangedEvent()
        {
            m_PropertyChanged?.Invoke(this, PropertyAdapterExtensions.EmptyUpdateArgs);
        }

        private void AdapterPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // The guard is set here and cleared at the end, so events raised during this handler
            // do not start it again.
            if (!m_IsCompareCalled)
            {
                m_IsCompareCalled = true;
                if (OwnCompareStatePropertyAdapter != null && OwnCompareStatePropertyAdapter.PropertyValue != null)
                {
                    // Unboxes the state, which assumes the OwnCompareState adapter holds an
                    // OnlineCompareState value.
                    var onlineCompareState = (OnlineCompareState)OwnCompareStatePropertyAdapter.PropertyValue;
                    // For Different, Equal or Undefined, a fresh compare of the core object is
                    // requested from the compare manager.
                    if (onlineCompareState == OnlineCompareState.Different ||
                        onlineCompareState == OnlineCompareState.Equal ||
                        onlineCompareState == OnlineCompareState.Undefined)
                    {
                        IECPLCompareManager.Compare(m_CoreObject);
                    }
                    else if (onlineCompareState == OnlineCompareState.NotApplicable)
                    {
                        // For NotApplicable, a compare runs only when no result is stored yet.
                        // Afterwards every entry in Results is set to true and listeners are
                        // notified.
                        if (m_IECPLCompareResult is null)
                        {
                            IECPLCompareManager.Compare(m_CoreObject);
                        }
                        // The loop writes into Results, so it iterates over a snapshot taken with
                        // ToArray rather than over the live collection.
                        var comparedProperties = m_IECPLCompareResult.Results.ToArray();
                        foreach (var comparedProperty in comparedProperties)
                        {
                            m_IECPLCompareResult.Results[comparedProperty.Key] = true;
                        }
                        FirePropertyChangedEvent();
                    }
                }
                // Clears the guard so the next OwnCompareState change is handled again.
                m_IsCompareCalled = false;
            }
        }

    }
}
