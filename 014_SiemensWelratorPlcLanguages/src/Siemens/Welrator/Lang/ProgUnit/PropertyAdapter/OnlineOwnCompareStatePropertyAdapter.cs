using System;
using System.ComponentModel;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.ProgUnit.Online.OnlineServices;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online;
using Siemens.Welrator.PlcLanguages.IecplServices;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.Lang.ProgUnit.PropertyAdapter
{
    /// <summary>
    /// Property Adapter to proxy the PackCompareResult and SummaryState in Online Mode 
    /// </summary>
    internal class OnlineOwnCompareStatePropertyAdapter : IPropertyAdapter, System.IServiceProvider
    {
        /// <summary>
        /// Supplies the fallback value when the compare state reports LoadingList, and also the
        /// type converter.
        /// </summary>
        private readonly IPropertyAdapter m_SummaryStateAdapter;

        private IOfflineOnlineStatus m_OfflineOnlineStatus;
        private IPropertyAdapter m_CompareStateAdapter;
        /// <summary>
        /// Resolved lazily on first use from the owner's IOfflineOnlineStatus. Once found it is
        /// cached and never resolved again, but a null result is retried on every access.
        /// </summary>
        private IPropertyAdapter CompareStateAdapter
        {
            get
            {
                if (m_CompareStateAdapter == null)
                {
                    if (m_OfflineOnlineStatus == null)
                    {
                        m_OfflineOnlineStatus = CoreExtensions.GetService<IOfflineOnlineStatus>(m_PropertyOwner);
                    }
                    // The cast assumes the status service also implements
                    // IPropertyContainerExtender. If the service lookup returns null, the adapter
                    // stays unresolved.
                    if (m_OfflineOnlineStatus != null)
                    {
                        m_CompareStateAdapter = ((IPropertyContainerExtender)m_OfflineOnlineStatus)[PropertyName];
                    }
                }
                return m_CompareStateAdapter;
            }
        }

        /// <summary>
        /// Default C'tor
        /// </summary>
        public OnlineOwnCompareStatePropertyAdapter(string propertyName, ICoreObject propertyOwner, IPropertyAdapter summaryStateAdapter, ICoreExtensionFacade coreExtensionAccessor)
        {
            PropertyName = propertyName;
            m_PropertyOwner = propertyOwner;

            m_SummaryStateAdapter = summaryStateAdapter;
            m_IsSubscribed = false;
            m_CoreExtensionAccessor = coreExtensionAccessor;
        }

        /// <summary>
        /// Return the current property value
        /// </summary>
        public object PropertyValue
        {
            get
            {
                // When the controller has no software unit manager, a placeholder state is
                // returned so that no real compare result is shown.
                if (!Enable)
                {
                    // Use a non-sensible value, here: \a OnlineCompareState.ExpecteCoNotNetflagged msut not be an option here!
                    return new PropertyCompareStateInfo(OnlineCompareState.ExpecteCoNotNetflagged, false);
                }

                // With no compare adapter available, the property reports NotApplicable instead of
                // failing.
                if (CompareStateAdapter != null)
                {
                    PropertyCompareStateInfo compareState = (PropertyCompareStateInfo)CompareStateAdapter.PropertyValue;
                    // LoadingList means the own compare state is not settled yet, so the summary
                    // state is shown in its place.
                    if (compareState.CompareState == OnlineCompareState.LoadingList) //We could also return 'LoadingList' via the comparestate > this case we return the summarystate instead !!
                    {
                        compareState = (PropertyCompareStateInfo)m_SummaryStateAdapter.PropertyValue;
                    }
                    return compareState;
                }
                return new PropertyCompareStateInfo(OnlineCompareState.NotApplicable, true);
            }
            set
            {
                // Every write path, including SetValueWithoutCommand, ends in this exception.
                throw new System.InvalidOperationException("This property is read-only");
            }
        }

        public void SetValueWithoutCommand(object value)
        {
            PropertyValue = value;
        }

        public TypeConverter TypeConverter
        {
            get
            {
                return m_SummaryStateAdapter.TypeConverter;
            }
        }

        public Object TypeEditor
        {
            get
            {
                // Looks up the editor using PropertyType both as the component type and as the
                // editor base type.
                return TypeDescriptor.GetEditor(PropertyType, ((IPropertyAdapter)this).PropertyType);
            }
        }

        public bool ReadOnly
        {
            get
            {
                //The property is read-only for exceptions (i.e. the package status can not be 'changed' by the AUT > this is totally different from the mechanism to query the 'one time state' )
                return true;
            }
        }

        /// <summary>
        /// The property is only shown if the owner's target provides a software unit manager
        /// </summary>
        public bool Browsable
        {
            get
            {
                // The controller is the target of the owner's core object. If that object is
                // missing, controller is null and the lookup gets null.
                ICoreObject controller = PropertyOwner.GetService<ICoreObject>()?.GetTarget();
                return (m_CoreExtensionAccessor.GetUnitService<Lang.ProgUnit.DOLInternal.ISplSwUnitManager>(controller) != null);
            }
        }

        public bool Enable
        {
            get
            {
                // Enable is the same check as Browsable, so a hidden property is also disabled.
                return Browsable;
            }
        }

        public string PropertyName
        {
            get;
            private set;
        }

        public virtual object PropertyOwner
        {
            get
            {
                return m_PropertyOwner;
            }
        }

        public virtual Type PropertyType
        {
            get
            {
                return typeof(PropertyCompareStateInfo);
            }
        }

        /// <summary>
        /// The hosted adapters are subscribed only once, on the first handler added. They are
        /// unsubscribed when the last handler is removed, which keeps this adapter from being held
        /// alive by them while nobody listens.
        /// </summary>
        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                m_PropertyChanged += value;
                if (!m_IsSubscribed)
                {
                    // A compare adapter that cannot be resolved yet is skipped. It is not
                    // subscribed later, even if it becomes available while m_IsSubscribed stays
                    // true.
                    if (CompareStateAdapter != null)
                    {
                        CompareStateAdapter.PropertyChanged += HostedPropertyAdaptersPropertyChanged;
                    }
                    m_SummaryStateAdapter.PropertyChanged += HostedPropertyAdaptersPropertyChanged;
                    m_IsSubscribed = true;
                }
            }
            remove
            {
                m_PropertyChanged -= value;
                if (m_IsSubscribed && m_PropertyChanged == null)
                {
                    if (CompareStateAdapter != null)
                    {
                        CompareStateAdapter.PropertyChanged -= HostedPropertyAdaptersPropertyChanged;
                    }
                    m_SummaryStateAdapter.PropertyChanged -= HostedPropertyAdaptersPropertyChanged;
                    m_IsSubscribed = false;
                }
            }
        }

        private void HostedPropertyAdaptersPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            FirePropertyChanged(e); //Propagate the notification of the contained property adapter
        }

        #region IServiceProvider Members

        /// <summary>
        /// Implementation of the service interface. No real services are available here.
        /// </summary>
        /// <param name="serviceType">The (unknown) service type</param>
        /// <returns>null</returns>
        object System.IServiceProvider.GetService(Type serviceType)
        {
            return null;
        }

        #endregion

        /// <summary>
        /// Helper to fire the property adapter's property changed event.
        /// </summary>
        /// <param name="args">The event args to be fired.</param>
        /// <remarks>This implementation causes the event to be fired regardless of the subscription status of the logical propertyadapter</remarks>
        protected void FirePropertyChanged(PropertyAdapterUpdateEventArgs args)
        {
            if (m_PropertyChanged != null)
            {
                // A null args value is replaced by an Everything notification, so listeners always
                // receive non-null args.
                m_PropertyChanged(this, args ?? new PropertyAdapterUpdateEventArgs(PropertyChangedReason.Everything, true, false));
            }
        }

        #region Missing Attributes

        private readonly ICoreObject m_PropertyOwner;
        public bool m_IsSubscribed;
        private readonly ICoreExtensionFacade m_CoreExtensionAccessor;
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        #endregion
    }
}
