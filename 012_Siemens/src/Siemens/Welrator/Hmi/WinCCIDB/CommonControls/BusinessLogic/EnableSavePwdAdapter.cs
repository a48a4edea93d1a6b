using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// This class serves as the adapter for EnableSavePwd
    /// </summary>
    class EnableSavePwdAdapter : IPropertyAdapter, IServiceProvider
    {
        #region Private Fields

        /// <summary>
        /// The adapter wraps EnableSavePwd and keeps it as the inverse of Windows authentication.
        /// </summary>
        ICoreObject m_CoreObject = null;
        IPropertyAdapter m_WindowsAuthAdap;
        IPropertyAdapter m_EnableSavePwd;
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;
        
        #endregion

        #region Constructor

        /// <summary>
        /// This constructor initializes a new instance of EnableSavePwdAdapter class.
        /// </summary>
        /// <param name="coreObject">IDatabaseProviderConsumerData object instance.</param>
        public EnableSavePwdAdapter(ICoreObject coreObject)
        {
            m_CoreObject = coreObject;

            IPropertyContainer propContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObject);
            if (propContainer != null)
            {
                m_WindowsAuthAdap = propContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.WindowsAuthentication"];
                // If the property is missing, the default adapter below takes its place, so the
                // members can delegate without null checks.
                m_EnableSavePwd = propContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.EnableSavePwd"];
            }

            // if no property adapter can be found then use default adapter
            if (m_EnableSavePwd == null)
            {
                m_EnableSavePwd = new DefaultAdapter();
            }
        }

        #endregion

        #region Implementation of IPropertyAdapter

        /// <summary>
        /// This property returns true if the PropertyAdapter can be browsed directly.
        /// </summary>
        public bool Browsable
        {
            get
            {
                return m_EnableSavePwd.Browsable;
            }
        }

        /// <summary>
        /// This property returns true if the PropertyAdapter is enabled at the given time
        /// </summary>
        public bool Enable
        {
            get {

                // Saving the password can be changed only without Windows authentication, or when
                // no consumer data exists.
                return m_CoreObject == null
                    || m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false) == null
                    ||  !(m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData)) as IDatabaseProviderConsumerData).WindowsAuthentication;
            }
        }

        /// <summary>
        /// This event will be raised when the property is changed.
        /// </summary>
        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // The Windows authentication hook is added on every add, so each subscription adds
                // one more call of WindowsAuthAdap_PropertyChanged.
                if (m_WindowsAuthAdap != null)
                {
                    m_WindowsAuthAdap.PropertyChanged += WindowsAuthAdap_PropertyChanged;
                }

                // Each subscriber is added only once, so one change does not notify it twice.
                if (m_PropertyChanged == null || m_PropertyChanged.GetInvocationList() == null || !m_PropertyChanged.GetInvocationList().Contains(value))
                {
                    m_PropertyChanged += value;
                }

                // set event on EnableSavePwd
                if (m_EnableSavePwd != null)
                {
                    m_EnableSavePwd.PropertyChanged += EnableSavePwd_PropertyChanged;
                }
            }
            remove
            {
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged -= value;
                }

                if (m_WindowsAuthAdap != null)
                {
                    m_WindowsAuthAdap.PropertyChanged -= WindowsAuthAdap_PropertyChanged;
                }

                // remove event on EnableSavePwd 
                if (m_EnableSavePwd != null)
                {
                    m_EnableSavePwd.PropertyChanged -= EnableSavePwd_PropertyChanged;
                }
            }
        }


        /// <summary>
        /// This property returns name of the property adapter.
        /// </summary>
        public string PropertyName
        {
            get {

                return m_EnableSavePwd.PropertyName;
            }
        }

        /// <summary>
        /// This property returns an instance of the owner of the object.
        /// </summary>
        public object PropertyOwner
        {
            get {

                return m_EnableSavePwd.PropertyOwner;
            }
        }

        /// <summary>
        /// This property returns type of the property.
        /// </summary>
        public Type PropertyType
        {
            get {

                return m_EnableSavePwd.PropertyType;
            }
        }

        /// <summary>
        /// This property returns value of the property.
        /// </summary>
        public object PropertyValue
        {
            get
            {
                return m_EnableSavePwd.PropertyValue;
            }
            set
            {
                // The value is written before notifying, so handlers see the new value.
                m_EnableSavePwd.PropertyValue = value;

                if (m_PropertyChanged != null && m_PropertyChanged.GetInvocationList() != null)
                {
                    m_PropertyChanged(this, new PropertyAdapterUpdateEventArgs(true));
                }
            }
        }

        /// <summary>
        /// This property returns true if the PropertyAdapter only supports read access.
        /// </summary>
        public bool ReadOnly
        {
            get {

                return m_EnableSavePwd.ReadOnly;
            }
        }

        /// <summary>
        /// This method is used to set the property without any command.
        /// </summary>
        /// <param name="value">value of the property.</param>
        public void SetValueWithoutCommand(object value)
        {
            m_EnableSavePwd.SetValueWithoutCommand(value);
        }

        /// <summary>
        /// This property returns the converter of the proprty adapter.
        /// </summary>
        public TypeConverter TypeConverter
        {
            get {

                return m_EnableSavePwd.TypeConverter;
            }
        }

        /// <summary>
        /// This property returns the editor of the proprty adapter.
        /// </summary>
        public object TypeEditor
        {
            get {

                return m_EnableSavePwd.TypeEditor;
            }
        }

        /// <summary>
        /// This methdod returns a service object.
        /// </summary>
        /// <param name="serviceType">The type of service to retrieve.</param>
        /// <returns> An instance of the service.</returns>
        public object GetService(Type serviceType)
        {
            return ((IServiceProvider)m_EnableSavePwd).GetService(serviceType);
        }
        #endregion

        #region Private Event Handler

        /// <summary>
        /// This callback function is invoked when the PropertyValue is changed.
        /// </summary>
        /// <param name="sender">Object which raised this event.</param>
        /// <param name="e">This parameter describes the event.</param>
        private void EnableSavePwd_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true));
        }

        /// <summary>
        /// This callback function is invoked when the PropertyValue is changed.
        /// </summary>
        /// <param name="sender">Object which raised this event.</param>
        /// <param name="e">This parameter describes the event.</param>
        private void WindowsAuthAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // The value is set through this adapter's own setter. Windows authentication on gives
            // false, off gives true. The setter already raises the event once, and the next line
            // raises it again with the original sender.
            this.PropertyValue = !Convert.ToBoolean(m_WindowsAuthAdap.PropertyValue, CultureInfo.CreateSpecificCulture("en-US"));
            // The event is raised again with the Windows authentication adapter as sender, so
            // listeners on that sender also refresh Enable.
            m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true));
        }

        #endregion
    }
}
