/*
 * Provides the common read-only property adapter behind a compare row's status icon. Reading
 * PropertyValue asks the subclass for an icon through GetCompareStatusIcon, and any write throws.
 * Each constructor call loads seven icons into static fields shared by all instances, so
 * subclasses can compare a child's icon against them. Subclasses own the PropertyChanged event and
 * how it is raised. StatusIconProperty_PropertyChanged is the handler they attach to children to
 * pass a change on.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using System;
using System.ComponentModel;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    /// <summary>
    /// Implements IServiceProvider so that a caller asking for IPropertyAdapter or
    /// IPropertyAdapterExtend gets this same object back.
    /// </summary>
    abstract internal class CompareStatusIconBase : IPropertyAdapter, IServiceProvider
    {
        #region Resources

        /// <summary>
        /// The subclass shown picks the On icons when the row is online and the Off icons when it
        /// is offline; each set marks not compared, equal or unequal.
        /// </summary>
        internal static ImageResource OnNotComparedIcon;
        internal static ImageResource OnEqualIcon;
        internal static ImageResource OnUnEqualIcon;

        internal static ImageResource OffNotComparedIcon;
        internal static ImageResource OffEqualIcon;
        internal static ImageResource OffUnEqualIcon;

        /// <summary>
        /// Set here but interpreted by subclasses, which use it for rows whose content is filtered.
        /// </summary>
        internal static ImageResource FilterIcon;

        #endregion

        #region protected members

        protected bool IsOnline { get { return m_IsOnline; } }
        abstract protected ImageResource GetCompareStatusIcon();
        /// <summary>
        /// Subclasses decide what arguments reach their subscribers.
        /// </summary>
        abstract protected void FirePropertyChangedEvent(PropertyAdapterUpdateEventArgs eventArgs = null);
        readonly private bool m_IsOnline;
        /// <summary>
        /// Used only by the constructor to load the icons.
        /// </summary>
        private Helper m_Helper;

        #endregion

        /// <summary>
        /// Each construction reassigns every static icon field, so all instances, old and new, read
        /// whatever the latest constructor loaded.
        /// </summary>
        protected CompareStatusIconBase(string propertyName, bool isOnline)
        {
            PropertyName = propertyName;
            m_IsOnline = isOnline;
            m_Helper = new Helper();

            // Initialize the resources
            OnNotComparedIcon = m_Helper.GetImageResourceSafe("Siemens.Automation.Basics.dll", "Siemens.Automation.Basics.Icons", "ICO_PE_CompareOnNotCompared");
            OnEqualIcon = m_Helper.GetImageResourceSafe("Siemens.Automation.Basics.dll", "Siemens.Automation.Basics.Icons", "ICO_PE_CompareOnEqual");
            OnUnEqualIcon = m_Helper.GetImageResourceSafe("Siemens.Automation.Basics.dll", "Siemens.Automation.Basics.Icons", "ICO_PE_CompareOnUnEqual");

            OffNotComparedIcon = m_Helper.GetImageResourceSafe("Siemens.Automation.Basics.dll", "Siemens.Automation.Basics.Icons", "ICO_PE_CompareOffNotCompared");
            OffEqualIcon = m_Helper.GetImageResourceSafe("Siemens.Automation.Basics.dll", "Siemens.Automation.Basics.Icons", "ICO_PE_CompareOffEqual");
            OffUnEqualIcon = m_Helper.GetImageResourceSafe("Siemens.Automation.Basics.dll", "Siemens.Automation.Basics.Icons", "ICO_PE_CompareOffUnEqual");

            // Load filter icon
            FilterIcon = m_Helper.GetImageResourceSafe("Siemens.Automation.Basics.dll", "Siemens.Automation.Basics.Icons", "ICO_PE_TbFilter");
        }

        #region IPropertyAdapter

        public virtual bool Browsable { get { return true; } }
        public virtual bool Enable { get { return true; } }
        /// <summary>
        /// Get-only, so the name given to the constructor stays fixed unless a subclass overrides
        /// the property.
        /// </summary>
        public virtual string PropertyName { get; }
        public virtual object PropertyOwner { get { return null; } }
        public virtual Type PropertyType { get { return typeof(ImageResource); } }
        /// <summary>
        /// Not cached: every read calls GetCompareStatusIcon again, so the value follows the
        /// current state of whatever the subclass inspects.
        /// </summary>
        public virtual object PropertyValue
        {
            get
            {
                return GetCompareStatusIcon();
            }
            set
            {
                SetValueWithoutCommand(value);
            }
        }
        public virtual bool ReadOnly { get { return true; } }
        public virtual void SetValueWithoutCommand(object value)
        {
            // Always throws, so both this method and the PropertyValue setter reject every write,
            // matching ReadOnly.
            throw new BlockLogicException("Property " + PropertyName + " can't be modified - read only");
        }
        public virtual TypeConverter TypeConverter { get { return TypeDescriptor.GetConverter(typeof(ImageResource)); } }
        public virtual object TypeEditor { get { return null; } }

        #endregion

        #region IServiceProvider

        /// <summary>
        /// A null type throws; any type other than the two adapter interfaces gives null.
        /// </summary>
        object IServiceProvider.GetService(Type serviceType)
        {
            if (serviceType == null)
            {
                throw new ArgumentNullException("serviceType", "The parameter must not be NULL!");
            }
            if (serviceType == typeof(IPropertyAdapter) || serviceType == typeof(IPropertyAdapterExtend))
            {
                return this;
            }
            return null;
        }

        #endregion

        #region IArePropertyValueModifiedEventSource

        abstract public event System.EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        #endregion

        #region protected

        /// <summary>
        /// Ignores the sender and arguments of the child's event and raises this adapter's own
        /// event with default arguments.
        /// </summary>
        protected virtual void StatusIconProperty_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            FirePropertyChangedEvent();
        }

        #endregion
    }
}
