/*
 * Picks the compare status icon for one property by comparing the display strings of two property
 * adapters, and relays change notifications from both adapters to its own subscribers. Hooking
 * into the adapters is lazy: it happens when the first handler attaches and is undone when the
 * last handler detaches, so the adapters hold no reference back while nobody listens. A
 * read-protected online PLC always gets the not-compared icon, and a deleted owner on either side
 * gets no icon. Otherwise the base class online flag chooses between the online and offline
 * equal/unequal icon pairs.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    /// <summary>
    /// Class to indicate the equality of two properties (excluding involved objects and values not visible to the user)
    /// </summary>
    internal sealed class PropertyCompareStatusIcon : CompareStatusIconBase
    {
        /// <summary>
        /// Either adapter may be null; a missing adapter makes the status unequal and turns off
        /// change forwarding.
        /// </summary>
        private readonly IPropertyAdapter m_PropertyAdapter1;
        private readonly IPropertyAdapter m_PropertyAdapter2;
        private readonly bool m_IsOnlineReadProtected;
        /// <summary>
        /// Backing delegate for the public event; the length of its invocation list decides when to
        /// attach to or detach from the adapters.
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        public PropertyCompareStatusIcon(string propertyName,
                                         IPropertyAdapter propertyAdapter1,
                                         IPropertyAdapter propertyAdapter2,
                                         bool isOnline,
                                         bool isOnlineReadProtected)
            : base(propertyName, isOnline)
        {
            m_PropertyAdapter1 = propertyAdapter1;
            m_PropertyAdapter2 = propertyAdapter2;
            m_IsOnlineReadProtected = isOnlineReadProtected;
        }

        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                if (null == value)
                {
                    return;
                }
                m_PropertyChanged += value;
                // Only the first subscriber hooks into the adapters, so a second handler does not
                // register StatusIconProperty_PropertyChanged on them a second time.
                if (1 == m_PropertyChanged.GetInvocationList().Length)
                {
                    if (null != m_PropertyAdapter1 && null != m_PropertyAdapter2)
                    {
                        m_PropertyAdapter1.PropertyChanged += StatusIconProperty_PropertyChanged;
                        m_PropertyAdapter2.PropertyChanged += StatusIconProperty_PropertyChanged;
                    }
                }
            }
            remove
            {
                if (null == m_PropertyChanged)
                {
                    return;
                }
                // Detaching from the adapters is checked before the handler is removed: exactly
                // one entry left means this removal drops the last listener.
                if (1 == m_PropertyChanged.GetInvocationList().Length)
                {
                    if (null != m_PropertyAdapter1 && null != m_PropertyAdapter2)
                    {
                        m_PropertyAdapter1.PropertyChanged -= StatusIconProperty_PropertyChanged;
                        m_PropertyAdapter2.PropertyChanged -= StatusIconProperty_PropertyChanged;
                    }
                }
                m_PropertyChanged -= value;
            }
        }

        /// <summary>
        /// Returns the icon to indicate the current status of comparison.
        /// </summary>
        /// <returns>An instance of <see cref="ImageResource" /> or NULL.</returns>
        protected override ImageResource GetCompareStatusIcon()
        {
            // case for read-protected PLC
            if (m_IsOnlineReadProtected)
            {
                return IsOnline ? OnNotComparedIcon : OffNotComparedIcon;
            }

            // valuesMatch first means "both adapters exist"; if either is null, the value
            // comparison is skipped and the result is unequal.
            var valuesMatch = null != m_PropertyAdapter1 && null != m_PropertyAdapter2;

            if (valuesMatch)
            {
                // Checks IsDeleted. If the PropertyOwner is NULL we will receive a
                // value of false.
                if (m_PropertyAdapter1.PropertyOwner is ICoreObject left
                    && left.IsDeleted
                    || m_PropertyAdapter2.PropertyOwner is ICoreObject right
                    && right.IsDeleted)
                {
                    // A deleted owner yields no icon at all, rather than an unequal one.
                    return null;
                }

                var value1 = DetailedViewHelper.GetPropertyAdapterValueAsString(m_PropertyAdapter1);
                var value2 = DetailedViewHelper.GetPropertyAdapterValueAsString(m_PropertyAdapter2);

                // Values are compared as display strings, so two values with the same text count
                // as equal even if their underlying objects differ.
                valuesMatch = value1 == value2;
            }

            if (!IsOnline)
            {
                return valuesMatch ? OffEqualIcon : OffUnEqualIcon;
            }

            return valuesMatch ? OnEqualIcon : OnUnEqualIcon;
        }

        /// <summary>
        /// Callback, which executes actions to trigger property changed event
        /// </summary>
        protected override void FirePropertyChangedEvent(PropertyAdapterUpdateEventArgs eventArgs = null)
        {
            // The incoming eventArgs is not forwarded; subscribers always receive new, empty
            // arguments.
            m_PropertyChanged?.Invoke(this, new PropertyAdapterUpdateEventArgs());
        }
    }
}
