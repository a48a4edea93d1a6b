using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{

    /// <summary>
    /// Decorates another adapter: reads are forwarded to it, and change events are re-raised to
    /// this wrapper's own subscribers.
    /// </summary>
    public class WrapperAdapter : IPropertyAdapter, IServiceProvider, IPropertyValidateValue
    {
        #region Private/Protected Members
        private IPropertyAdapter m_ThisAdapter;

        /// <summary>
        /// Event handler member to notify clients about property changes
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        /// <summary>
        /// Member variable for getting and setting CoreObject
        /// </summary>
        private Automation.ObjectFrame.ICoreObject m_CoreObject;

        /// <summary>
        /// Gets or sets the CoreObject of the ICoreObject object.
        /// </summary>
        protected Automation.ObjectFrame.ICoreObject CoreObjectInstance
        {
            get
            {
                return m_CoreObject;
            }
            set
            {
                m_CoreObject = value;
            }
        }

        /// <summary>
        /// Gets the decorated IPropertyAdapter.
        /// </summary>
        protected IPropertyAdapter ThisAdapter
        {
            get { return m_ThisAdapter; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// To construct a WrapperAdapter.
        /// </summary>
        /// <param name="thisAdapter">The inner adapter.</param>
        public WrapperAdapter(IPropertyAdapter thisAdapter)
        {
            if (null != thisAdapter)
            {
                m_ThisAdapter = thisAdapter;
            }
            else
            {
                // A null inner adapter is replaced by a default one, so the forwarding members
                // never see a null inner adapter.
                m_ThisAdapter = new DefaultAdapter();
            }
        }

        #endregion

        #region IPropertyAdapter Members

        /// <summary>
        /// Gets the Browsable of the IPropertyAdapter object.
        /// </summary>
        public virtual bool Browsable
        {
            get { return m_ThisAdapter.Browsable; }
        }

        /// <summary>
        /// Gets the Enable of the IPropertyAdapter object.
        /// </summary>
        public virtual bool Enable
        {
            get { return m_ThisAdapter.Enable; }
        }

        /// <summary>
        /// Event is thrown by the implemers to notify the Client about changes in the properties.
        /// </summary>
        public virtual event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // A handler that is already subscribed is not added again.
                if (null == m_PropertyChanged || null == m_PropertyChanged.GetInvocationList() || !m_PropertyChanged.GetInvocationList().Contains(value))
                {
                    if (null == m_PropertyChanged && m_ThisAdapter != null)
                    {
                        // The inner handler is subscribed once, with the first outer handler.
                        m_ThisAdapter.PropertyChanged += ThisAdapterPropertyChanged;
                    }

                    m_PropertyChanged += value;
                }
            }
            remove
            {
                if (null != m_PropertyChanged)
                {
                    m_PropertyChanged -= value;

                    if (null == m_PropertyChanged && m_ThisAdapter != null)
                    {
                        // The inner handler goes with the last outer handler.
                        m_ThisAdapter.PropertyChanged -= ThisAdapterPropertyChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Invoked if inner adapters property is modified
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void ThisAdapterPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // The outer event is raised only while an outer handler is attached.
            EventHandler<PropertyAdapterUpdateEventArgs> handler = m_PropertyChanged;
            if (null != handler)
            {
                handler(sender, new PropertyAdapterUpdateEventArgs(true, false));
            }
        }


        /// <summary>
        /// Gets the PropertyName of the IPropertyAdapter object.
        /// </summary>
        public virtual string PropertyName
        {
            get { return m_ThisAdapter.PropertyName; }
        }

        /// <summary>
        /// Gets the PropertyOwner of the IPropertyAdapter object.
        /// </summary>
        public virtual object PropertyOwner
        {
            get { return m_ThisAdapter.PropertyOwner; }
        }

        /// <summary>
        /// Gets the PropertyType of the IPropertyAdapter object.
        /// </summary>
        public virtual Type PropertyType
        {
            get { return m_ThisAdapter.PropertyType; }
        }

        /// <summary>
        /// Gets the PropertyValue of the IPropertyAdapter object.
        /// </summary>
        public virtual object PropertyValue
        {
            get
            {
                return m_ThisAdapter.PropertyValue;

            }
            set
            {

                m_ThisAdapter.PropertyValue = value;
                if (null != m_PropertyChanged)
                {
                    // Raised after the inner value is set, with this wrapper as sender, unlike
                    // inner changes, which pass the inner sender on.
                    m_PropertyChanged(this, new PropertyAdapterUpdateEventArgs(true, false));
                }

            }
        }

        /// <summary>
        /// Gets the ReadOnly of the IPropertyAdapter object.
        /// </summary>
        public virtual bool ReadOnly
        {
            get { return m_ThisAdapter.ReadOnly; }
        }

        /// <summary>
        /// Sets a value without execute command
        /// </summary>
        /// <param name="value">The input value.</param>
        public virtual void SetValueWithoutCommand(object value)
        {
            // Forwarded without raising PropertyChanged, unlike the PropertyValue setter.
            m_ThisAdapter.SetValueWithoutCommand(value);
        }

        /// <summary>
        /// Gets the TypeConverter of the IPropertyAdapter object.
        /// </summary>
        public virtual TypeConverter TypeConverter
        {
            get { return m_ThisAdapter.TypeConverter; }
        }

        /// <summary>
        /// Gets the TypeEditor of the IPropertyAdapter object.
        /// </summary>
        public virtual object TypeEditor
        {
            get { return m_ThisAdapter.TypeEditor; }
        }

        #endregion

        #region IServiceProvider Members

        /// <summary>
        ///Used to identify the validate service interface .
        ///</summary>
        ///<param name="serviceType">System.type variable for the service interface</param>
        ///<returns> This method returns null or the interface based on the typeof  name passed.</returns>

        public virtual object GetService(System.Type serviceType)
        {
            if (serviceType == typeof(IPropertyValidateValue))
            {
                return this;
            }

            // Every other request goes to the inner adapter; this cast throws if the inner adapter
            // does not implement System.IServiceProvider.
            return ((System.IServiceProvider)m_ThisAdapter).GetService(serviceType);
        }

        #endregion

        #region IPropertyValidateValue Members

        /// <summary>
        /// Validates the value assigned to a parameter.
        /// </summary>
        /// <param name="inputValue">The input value.</param>
        /// <param name="typeContext">The ITypeDescriptorContext.</param>
        /// <param name="cultureInfo">The CultureInfo.</param>
        /// <param name="errorInfo">The ErrorInfo.</param>
        /// <returns>A bool.</returns>

        public virtual bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            // Accepts every value and never fills errorInfo; subclasses override this to reject
            // input.
            return true;
        }

        #endregion
    }
}
