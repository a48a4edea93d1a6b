/*
 * Nested helpers for the compare-status base class. CompareStateAdapter exposes that status as a
 * read-only, disabled bindable property whose value is a new PropertyCompareStateInfo built on
 * every read. It subscribes to the status's StatusChanged event only while at least one
 * PropertyChanged handler is attached, and forwards each status change as a full property update.
 * Its converter unwraps that info into its bare OnlineCompareState or passes it through unchanged.
 * StatusDetailsCache snapshots five values of a status-details object so that a later details
 * object can be compared with it by value.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.DomainModel;
using Siemens.Welrator.PlcLanguages.Online;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    /// <summary>
    /// This class provides the base functionality for the 'OnlineOwnCompareState' property (object <-> object),
    /// embedded partition as well as full offline-online compare
    /// </summary>
    internal abstract partial class OfflineOnlineStatusBase
    {
        internal sealed class CompareStateAdapter : IPropertyAdapter, IServiceProvider
        {
            internal class CompareStateAdapterConverter : TypeConverter
            {
                public CompareStateAdapterConverter()
                {
                }
        
                public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
                {
                    if (destinationType == null) throw new ArgumentNullException(nameof(destinationType));

                    // Only these two destination types are claimed here; any other type is
                    // answered by the base converter.
                    if (destinationType.Equals(typeof(OnlineCompareState)) || destinationType.Equals(typeof(PropertyCompareStateInfo)))
                    {
                        return true;
                    }

                    return base.CanConvertTo(context, destinationType);
                }

                public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
                {
                    // Any value that is not a PropertyCompareStateInfo, null included, yields null
                    // for every destination type, before the base converter is ever consulted.
                    if (!(value is PropertyCompareStateInfo)) return null;

                    PropertyCompareStateInfo compareStateInfo = (PropertyCompareStateInfo) value;

                    if (destinationType == typeof(OnlineCompareState))
                    {
                        return compareStateInfo.CompareState;
                    }

                    if (destinationType == typeof(PropertyCompareStateInfo))
                    {
                        return compareStateInfo;
                    }

                    return base.ConvertTo(context, culture, value, destinationType);
                }
            }
            
            //---------------------------------------------------------------------------------
            
            private readonly object m_LifetimeExtendObject;
            /// <summary>
            /// Holds the combined PropertyChanged handlers; null means no observer is attached,
            /// which HasObserversAttached relies on.
            /// </summary>
            private EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChangedEvent;
            private readonly IOfflineOnlineStatus m_CompareStatus;

            //---------------------------------------------------------------------------------

            internal CompareStateAdapter (object lifetimeExtendObject, IOfflineOnlineStatus compareStatus)
            {
                // The object is only stored, so it stays referenced for as long as this adapter
                // lives; the base class passes itself for both arguments.
                if (lifetimeExtendObject == null)
                {
                    throw new ArgumentNullException(nameof(lifetimeExtendObject), "A non null object must be provided here!");
                }

                m_LifetimeExtendObject = lifetimeExtendObject;
                m_CompareStatus = compareStatus;
            }

            #region implementation of IPropertyAdapter

            bool IPropertyAdapter.Browsable => true;

            bool IPropertyAdapter.Enable => false;


            event EventHandler<PropertyAdapterUpdateEventArgs> IPropertyAdapter.PropertyChanged
            {
                add
                {
                    if (value == null) throw new ArgumentNullException(nameof(value));
                    
                    // Captured before adding, so the adapter subscribes to the status exactly
                    // once, on the change from zero handlers to one.
                    bool wasFirst = !HasObserversAttached;

                    m_PropertyChangedEvent += value;

                    if (wasFirst)
                    {
						m_CompareStatus.StatusChanged += CompareStatus_StatusChanged;
                    }
                }
                remove
                {
                    if (value == null) throw new ArgumentNullException(nameof(value));
                    
                    // With no handlers attached there is nothing to remove, and returning here
                    // keeps the status from being unsubscribed a second time.
                    if (!HasObserversAttached) return;

                    m_PropertyChangedEvent -= value;
                    
                    // Checked after removal: removing a handler that was never added leaves the
                    // list non-null, so the status subscription is kept.
                    bool isLast = !HasObserversAttached;

                    if (isLast)
                    {
						m_CompareStatus.StatusChanged -= CompareStatus_StatusChanged;
                    }
                }
            }
            
            private void CompareStatus_StatusChanged(object sender, OfflineOnlineStatusEventArgs e)
            {
                // The status event arguments are ignored; observers are told that everything
                // changed and must re-read PropertyValue.
                m_PropertyChangedEvent?.Invoke(this, new PropertyAdapterUpdateEventArgs(PropertyChangedReason.All, true, true));
            }

            string IPropertyAdapter.PropertyName => CompareStatePropertyName;

            object IPropertyAdapter.PropertyOwner => null;

            Type IPropertyAdapter.PropertyType => typeof (PropertyCompareStateInfo);

            object IPropertyAdapter.PropertyValue
            {
                // Built on each read, so the value always reflects the status at that moment
                // rather than the state at the last event.
                get => new PropertyCompareStateInfo(m_CompareStatus.CompareState,
                                                    m_CompareStatus.StateValid,
                                                    m_CompareStatus.StatusDetails.StateExplanation);
                set => throw new OnlineOfflineStatusDataBindingException("The property is read-only and must not be set!");
            }

            bool IPropertyAdapter.ReadOnly => true;

            void IPropertyAdapter.SetValueWithoutCommand(object value)
            {
                throw new OnlineOfflineStatusDataBindingException("The property is read-only and must not be set!");
            }

            TypeConverter IPropertyAdapter.TypeConverter => new CompareStateAdapterConverter();

            /// <summary>
            /// The editor is looked up for OnlineCompareState, matching the converter's ability to
            /// turn the property value into that type.
            /// </summary>
            object IPropertyAdapter.TypeEditor => TypeDescriptor.GetEditor(typeof(OnlineCompareState),
                                                                           typeof(UITypeEditor));

            object IServiceProvider.GetService(Type serviceType) => null;

            #endregion

            private bool HasObserversAttached => m_PropertyChangedEvent != null;
        }
		
		/// <summary>
		/// Used by FireCompareStateChangedEvent to skip raising StatusChanged when the newly
		/// computed details equal the last ones fired.
		/// </summary>
		private sealed class StatusDetailsCache
		{
			private readonly OnlineCompareState compareState;
			private readonly CompareStateExplanation stateReason;
			private readonly bool isStatusPossible;
			private readonly bool isIdenticalStructure;
			private readonly bool isCompareStateValid;

			internal StatusDetailsCache(IOfflineOnlineStatusDetails initData)
			{
				// Values are copied here, so later changes in the details object do not alter the
				// snapshot.
				compareState = initData.CompareState;
				stateReason = initData.StateExplanation;
				isStatusPossible = initData.IsStatusPossible;
				isIdenticalStructure = initData.IsIdenticalStructure;
				isCompareStateValid = initData.IsCompareStateValid;
			}

			/// <summary>
			/// Equal only when all five values match; a null details object never counts as equal.
			/// </summary>
			private bool IsStatusEqual(IOfflineOnlineStatusDetails comparedWith)
			{
				if (comparedWith == null) return false;

				return compareState == comparedWith.CompareState 
				       && stateReason == comparedWith.StateExplanation 
				       && isStatusPossible == comparedWith.IsStatusPossible
				       && isIdenticalStructure == comparedWith.IsIdenticalStructure
				       && isCompareStateValid == comparedWith.IsCompareStateValid;
            }

            /// <summary>
            /// A null cache, meaning nothing has been fired yet or the cache was cleared after the
            /// last listener detached, returns false so the event is raised.
            /// </summary>
            internal static bool IsStatusEqual(StatusDetailsCache statusDetailsCache, IOfflineOnlineStatusDetails offlineOnlineStatusDetails)
            {
                if (statusDetailsCache == null) return false;
                return statusDetailsCache.IsStatusEqual(offlineOnlineStatusDetails);
            }
        }
    }
}
