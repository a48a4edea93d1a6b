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
    /// This class serves as the adapter for AllowBlankPwd
    /// </summary>
    class AllowBlankPwdAdapter : IPropertyAdapter, IServiceProvider
    {
        #region Private Fields

        /// <summary>
        /// The adapter wraps the AllowBlankPwd property and disables it while Windows
        /// authentication is on.
        /// </summary>
        ICoreObject m_CoreObject = null;
        IPropertyAdapter m_WindowsAuthAdap;
        IPropertyAdapter m_AllowBlankPwd;
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;
        
        #endregion

        #region Constructor

        /// <summary>
        /// This constructor initializes a new instance of AllowBlankPwdAdapter class.
        /// </summary>
        /// <param name="coreObject">IDatabaseProviderConsumerData object instance.</param>
        public AllowBlankPwdAdapter(ICoreObject coreObject)
        {
            m_CoreObject = coreObject;

            // The Windows authentication adapter may stay null; in that case there is no automatic
            // reset of the blank password flag.
            IPropertyContainer propContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObject);
            if (propContainer != null)
            {
                m_WindowsAuthAdap = propContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.WindowsAuthentication"];
                m_AllowBlankPwd = propContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.AllowBlankPwd"];
            }

            // if no property adapter can be found then use default adapter
            if (m_AllowBlankPwd == null)
            {
                // All delegating members use m_AllowBlankPwd without a null check, so it must
                // never stay null.
                m_AllowBlankPwd = new DefaultAdapter();
            }
        }

        #endregion

        #region Implementation of IPropertyAdapter

        /// <summary>
        /// This property returns true if the PropertyAdapter can be browsed directly.
        /// </summary>
        public bool Browsable
        {
            get {

                return m_AllowBlankPwd.Browsable;
            }
        }

        /// <summary>
        /// This property returns true if the PropertyAdapter is enabled at the given time
        /// </summary>
        public bool Enable
        {
            get {

                // The property is enabled when no consumer data is present. Otherwise it is
                // enabled only while WindowsAuthentication is false, because a blank password is
                // pointless with integrated login.
                return m_CoreObject == null 
                    || m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false) == null 
                    || !(m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false) as IDatabaseProviderConsumerData).WindowsAuthentication;
            }
        }

        /// <summary>
        /// This event will be raised when the property is changed.
        /// </summary>
        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // Each subscriber is added only once, so one change does not notify it twice.
                if (m_PropertyChanged == null || m_PropertyChanged.GetInvocationList() == null || !m_PropertyChanged.GetInvocationList().Contains(value))
                {
                    m_PropertyChanged += value;
                }

                if (m_WindowsAuthAdap != null)
                {
                    // The Windows authentication change is watched so the blank password flag can
                    // be cleared and Enable re-read.
                    m_WindowsAuthAdap.PropertyChanged += WindowsAuthAdap_PropertyChanged;
                }

                // set event on m_AllowBlankPwd
                if (m_AllowBlankPwd != null)
                {
                    m_AllowBlankPwd.PropertyChanged += AllowBlankPwd_PropertyChanged;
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

                // remove event on m_AllowBlankPwd 
                if (m_AllowBlankPwd != null)
                {
                    m_AllowBlankPwd.PropertyChanged -= AllowBlankPwd_PropertyChanged;
                }
            }
        }


        /// <summary>
        /// This property returns name of the property adapter.
        /// </summary>
        public string PropertyName
        {
            get {

                return m_AllowBlankPwd.PropertyName;
            }
        }

        /// <summary>
        /// This property returns an instance of the owner of the object.
        /// </summary>
        public object PropertyOwner
        {
            get {

                return m_AllowBlankPwd.PropertyOwner;
            }
        }

        /// <summary>
        /// This property returns type of the property.
        /// </summary>
        public Type PropertyType
        {
            get {

                return m_AllowBlankPwd.PropertyType;
            }
        }

        /// <summary>
        /// This property returns value of the property.
        /// </summary>
        public object PropertyValue
        {
            get
            {
                return m_AllowBlankPwd.PropertyValue;
            }
            set
            {
                // The value is written to the wrapped adapter first, so subscribers read the new
                // value when notified.
                m_AllowBlankPwd.PropertyValue = value;

                // Subscribers are notified only when there are any.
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

                return m_AllowBlankPwd.ReadOnly;
            }
        }

        /// <summary>
        /// This method is used to set the property without any command.
        /// </summary>
        /// <param name="value">value of the property.</param>
        public void SetValueWithoutCommand(object value)
        {
            m_AllowBlankPwd.SetValueWithoutCommand(value);
        }

        /// <summary>
        /// This property returns the converter of the proprty adapter.
        /// </summary>
        public TypeConverter TypeConverter
        {
            get {

                return m_AllowBlankPwd.TypeConverter;
            }
        }

        /// <summary>
        /// This property returns the editor of the proprty adapter.
        /// </summary>
        public object TypeEditor
        {
            get {

                return m_AllowBlankPwd.TypeEditor;
            }
        }

        /// <summary>
        /// This methdod returns a service object.
        /// </summary>
        /// <param name="serviceType">The type of service to retrieve.</param>
        /// <returns> An instance of the service.</returns>
        public object GetService(Type serviceType)
        {
            return ((IServiceProvider)m_AllowBlankPwd).GetService(serviceType);
        }
        #endregion

        #region Private Event Handler

        /// <summary>
        /// This callback function is invoked when the PropertyValue is changed.
        /// </summary>
        /// <param name="sender">Object which raised this event.</param>
        /// <param name="e">This parameter describes the event.</param>
        private void AllowBlankPwd_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Any change of the wrapped value is passed on with the original sender.
            m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true));
        }

        /// <summary>
        /// This callback function is invoked when the PropertyValue is changed.
        /// </summary>
        /// <param name="sender">Object which raised this event.</param>
        /// <param name="e">This parameter describes the event.</param>
        private void WindowsAuthAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // en-US is used so that "True"/"False" text converts the same way on every UI culture.
            if (Convert.ToBoolean(m_WindowsAuthAdap.PropertyValue, CultureInfo.CreateSpecificCulture("en-US")))
            {
                // The adapter is fetched again from the container and written there, so the model
                // itself gets false, not just the wrapper.
                IPropertyContainer propContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);
                if (propContainer != null)
                {
                    IPropertyAdapter allowBlankPwdAdapter = propContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.AllowBlankPwd"];
                    if (allowBlankPwdAdapter != null)
                    {
                        // Turning Windows authentication on clears the blank password flag, so a
                        // disabled field cannot keep true.
                        allowBlankPwdAdapter.PropertyValue = false;
                    }
                }
            }
            // The event is raised whether Windows authentication was turned on or off, because
            // Enable changes in both cases.
            m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true));
        }

        #endregion
    }
}
