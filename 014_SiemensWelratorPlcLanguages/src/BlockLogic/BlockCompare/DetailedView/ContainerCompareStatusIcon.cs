/*
 * Computes a container row's compare status from the status icons of its child rows and keeps that
 * status live. Only children that are PropertyBrowsableInternal with a status adapter are read, in
 * order. A not-compared child ends the scan and its icon is returned, filtered or icon-less
 * children are skipped, and any unequal child makes the result unequal. Subscribing to
 * PropertyChanged attaches to every child's status adapter when the first handler arrives and
 * detaches when the last one goes. As a result, a change deep in the tree is re-raised by each
 * container above it.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using System;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    /// <summary>
    /// A special compare value icon that must be used only for container and group container in the detailed
    /// view tree. It derives its icon from the status icons of its children.
    /// </summary>
    internal sealed class ContainerCompareStatusIcon : CompareStatusIconBase
    {
        #region Fields

        /// <summary>
        /// When true and no child is itself a container, the result is the filter icon rather than
        /// equal or unequal.
        /// </summary>
        private readonly bool m_IsFiltered;
        private readonly BrowsableCollection m_Children;
        /// <summary>
        /// Backing delegate for PropertyChanged; its invocation count decides when children are
        /// subscribed or unsubscribed.
        /// </summary>
        private EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        #endregion

        public ContainerCompareStatusIcon(string propertyName, BrowsableCollection children, bool isOnline, bool isFiltered) : base(propertyName, isOnline)
        {
            m_Children = children;
            m_IsFiltered = isFiltered;
        }

        #region CompareValue

        /// <summary>
        /// Example, offline and unfiltered: leaves showing OffEqual and OffUnEqual give
        /// OffUnEqualIcon. One child container showing FilterIcon plus a leaf showing OffEqual
        /// gives FilterIcon, because no child container has a status.
        /// </summary>
        override protected ImageResource GetCompareStatusIcon()
        {
            bool isEqual = true;
            bool hasChildContainer = false;
            bool hasChildContainerWithStatus = false;
            bool hasChildByProperty = false;

            if (m_Children != null)
            {
                foreach (var child in m_Children)
                {
                    var childByProperty = child as PropertyBrowsableInternal;
                    // Children of another type, or without a status adapter, are ignored entirely
                    // and do not count as children.
                    if (childByProperty?.StatusIconProperty == null)
                    {
                        continue;
                    }

                    hasChildByProperty = true;

                    var statusIcon = childByProperty.StatusIconProperty.PropertyValue as ImageResource;
                    bool isChildContainer = childByProperty.StatusIconProperty is ContainerCompareStatusIcon;

                    if (isChildContainer)
                    {
                        // Set before the filter check, so a child container counts here even when
                        // its own icon is the filter icon or null.
                        hasChildContainer = true;
                    }

                    // Filtered children and children without an icon don't contribute to the status
                    if (statusIcon == FilterIcon || statusIcon == null)
                    {
                        continue;
                    }

                    if (isChildContainer)
                    {
                        hasChildContainerWithStatus = true;
                    }

                    if (statusIcon == OnUnEqualIcon || statusIcon == OffUnEqualIcon)
                    {
                        isEqual = false;
                    }
                    if (statusIcon == OnNotComparedIcon || statusIcon == OffNotComparedIcon)
                    {
                        // Returns the child's icon unchanged, so the result can be the online or
                        // offline variant regardless of this container's IsOnline; later children
                        // are not inspected.
                        return statusIcon;
                    }
                }
            }

            // No usable child at all, including a null collection, yields no icon.
            if (!hasChildByProperty)
            {
                return null;
            }

            // && binds tighter than ||. The result is filtered when every child container is
            // filtered or icon-less, or when there are no child containers and this container was
            // built as filtered.
            if (hasChildContainer && !hasChildContainerWithStatus || !hasChildContainer && m_IsFiltered)
            {
                return FilterIcon;
            }

            // Otherwise the result is equal unless some child was unequal, in the variant matching
            // IsOnline.
            if (!IsOnline)
            {
                if (!isEqual)
                    return OffUnEqualIcon;
                else
                    return OffEqualIcon;
            }
            else
            {
                if (!isEqual)
                    return OnUnEqualIcon;
                else
                    return OnEqualIcon;
            }
        }

        #endregion

        #region IPropertyAdapter Mebers

        #region IArePropertyValueModifiedEventSource member

        override public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // A null handler is ignored, so it cannot trigger subscription to the children.
                if (value == null)
                {
                    return;
                }

                m_PropertyChanged += value;

                // Subscribe to the event only if the event is not already subscribed
                if (m_PropertyChanged.GetInvocationList().Length == 1)
                {
                    // Reached only when this is the first handler, so each child is attached once
                    // however many handlers subscribe.
                    if (m_Children != null)
                    {
                        foreach (var child in m_Children)
                        {
                            var childByProperty = child as PropertyBrowsableInternal;
                            if (childByProperty?.StatusIconProperty == null)
                            {
                                continue;
                            }
                            childByProperty.StatusIconProperty.PropertyChanged += StatusIconProperty_PropertyChanged;
                        }
                    }
                }
            }
            remove
            {
                // Nothing subscribed means the children were never attached.
                if (m_PropertyChanged == null)
                {
                    return;
                }

                // Unsubscribe from the children only when the last handler is removed
                if (m_PropertyChanged.GetInvocationList().Length == 1)
                {
                    // Children are detached while one handler is still present, just before it is
                    // removed.
                    if (m_Children != null)
                    {
                        foreach (var child in m_Children)
                        {
                            var childByProperty = child as PropertyBrowsableInternal;
                            if (childByProperty?.StatusIconProperty == null)
                            {
                                continue;
                            }
                            childByProperty.StatusIconProperty.PropertyChanged -= StatusIconProperty_PropertyChanged;
                        }
                    }
                }

                m_PropertyChanged -= value;
            }
        }

        #endregion
        #endregion

        override protected void FirePropertyChangedEvent(PropertyAdapterUpdateEventArgs eventArgs = null)
        {
            // The eventArgs argument is not passed on; subscribers always get new default
            // arguments with this container as sender.
            m_PropertyChanged?.Invoke(this, new PropertyAdapterUpdateEventArgs());
        }
    }
}
