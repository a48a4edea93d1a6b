using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// This class serves as the Windows Authentication Adapter
    /// </summary>
    class WindowsAuthenticationAdapter : IPropertyAdapter, IServiceProvider
    {
        #region Private Fields

        /// <summary>
        /// The adapter wraps WindowsAuthentication. The flag is stored in the connection string as
        /// IntegratedSecurity, and this adapter keeps the flag and the string in step.
        /// </summary>
        ICoreObject m_CoreObject = null;
        IPropertyAdapter m_OptionsAdap;
        IPropertyAdapter m_WindowsAuth;
        IPropertyAdapter m_ConnStrAdap;
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// This constructor initializes a new instance of WindowsAuthenticationAdapter class.
        /// </summary>
        /// <param name="coreObject">IDatabaseProviderConsumerData object instance.</param>
        public WindowsAuthenticationAdapter(ICoreObject coreObject)
        {
            m_CoreObject = coreObject;

            IPropertyContainer propContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObject);
            if (propContainer != null)
            {
                m_OptionsAdap = propContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.DatabaseEnum"];
                m_WindowsAuth = propContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.WindowsAuthentication"];
                // The connection string adapter is required by the setter and
                // ConnStrAdap_PropertyChanged; both use it without a null check.
                m_ConnStrAdap = propContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.ConnectionStr"];
            }

            // if no property adapter can be found then use default adapter
            if (m_WindowsAuth == null)
            {
                // Only m_WindowsAuth gets a fallback; m_OptionsAdap and m_ConnStrAdap may stay
                // null.
                m_WindowsAuth = new DefaultAdapter();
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
                return m_WindowsAuth.Browsable;
            }
        }

        /// <summary>
        /// This property returns true if the PropertyAdapter is enabled at the given time
        /// </summary>
        public bool Enable
        {
            get
            {
                // Windows authentication can be chosen only for MSSQL or WinCCUA, or when no
                // consumer data exists.
                return m_CoreObject == null
                    || m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false) == null
                    || (((m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false) as IDatabaseProviderConsumerData).DatabaseEnum == DatabaseOptions.MSSQL)
                        ||((m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false) as IDatabaseProviderConsumerData).DatabaseEnum == DatabaseOptions.WinCCUA));
            }
        }

        /// <summary>
        /// This event will be raised when the property is changed.
        /// </summary>
        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // A database type change changes Enable, so it is passed on as a refresh.
                if (m_OptionsAdap != null)
                {
                    m_OptionsAdap.PropertyChanged += DatabaseOptionsAdap_PropertyChanged;
                }

                // Each subscriber is added only once, so one change does not notify it twice.
                if (m_PropertyChanged == null || m_PropertyChanged.GetInvocationList() == null || !m_PropertyChanged.GetInvocationList().Contains(value))
                {
                    m_PropertyChanged += value;
                }

                // set event on m_WindowsAuth
                if (m_WindowsAuth != null)
                {
                    m_WindowsAuth.PropertyChanged += WindowsAuth_PropertyChanged;
                }

                if (m_ConnStrAdap != null)
                {
                    // Connection string edits are watched so the flag follows a hand-typed
                    // Integrated Security setting.
                    m_ConnStrAdap.PropertyChanged += ConnStrAdap_PropertyChanged;
                }
            }
            remove
            {
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged -= value;
                }

                if (m_OptionsAdap != null)
                {
                    m_OptionsAdap.PropertyChanged -= DatabaseOptionsAdap_PropertyChanged;
                }

                // remove event on m_WindowsAuth 
                if (m_WindowsAuth != null)
                {
                    m_WindowsAuth.PropertyChanged -= WindowsAuth_PropertyChanged;
                }

                if (m_ConnStrAdap != null)
                {
                    m_ConnStrAdap.PropertyChanged -= ConnStrAdap_PropertyChanged;
                }
            }
        }


        /// <summary>
        /// This property returns name of the property adapter.
        /// </summary>
        public string PropertyName
        {
            get
            {
                return m_WindowsAuth.PropertyName;
            }
        }

        /// <summary>
        /// This property returns an instance of the owner of the object.
        /// </summary>
        public object PropertyOwner
        {
            get
            {
                return m_WindowsAuth.PropertyOwner;
            }
        }

        /// <summary>
        /// This property returns type of the property.
        /// </summary>
        public Type PropertyType
        {
            get {

                return m_WindowsAuth.PropertyType;
            }
        }

        /// <summary>
        /// This property returns value of the property.
        /// </summary>
        public object PropertyValue
        {
            get
            {
                return m_WindowsAuth.PropertyValue;
            }
            set
            {
                // The setter does not write m_WindowsAuth. It parses the current connection
                // string, changes only IntegratedSecurity, and stores it again; the flag then
                // comes back through ConnStrAdap_PropertyChanged.
                SqlConnectionStringBuilder conStrBuilder = ServerConnectionManager.SingletonInstance.SetFieldsOfConnectionString(m_ConnStrAdap.PropertyValue.ToString());
                // en-US conversion makes "True"/"False" text parse the same on every UI culture.
                conStrBuilder.IntegratedSecurity = Convert.ToBoolean(value, CultureInfo.CreateSpecificCulture("en-US"));
                // The database type is parsed from its text, so both an enum value and its name
                // are accepted. The connection string is rebuilt for that type.
                m_ConnStrAdap.PropertyValue = ServerConnectionManager.SingletonInstance.ConnectionStringBuilder((DatabaseOptions)(Enum.Parse(typeof(DatabaseOptions), m_OptionsAdap.PropertyValue.ToString())), conStrBuilder);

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

                return m_WindowsAuth.ReadOnly;
            }
        }

        /// <summary>
        /// This method is used to set the property without any command.
        /// </summary>
        /// <param name="value">value of the property.</param>
        public void SetValueWithoutCommand(object value)
        {
            m_WindowsAuth.SetValueWithoutCommand(value);
        }

        /// <summary>
        /// This property returns the converter of the proprty adapter.
        /// </summary>
        public TypeConverter TypeConverter
        {
            get {

                return m_WindowsAuth.TypeConverter;
            }
        }

        /// <summary>
        /// This property returns the editor of the proprty adapter.
        /// </summary>
        public object TypeEditor
        {
            get {

                return m_WindowsAuth.TypeEditor;
            }
        }

        /// <summary>
        /// This methdod returns a service object.
        /// </summary>
        /// <param name="serviceType">The type of service to retrieve.</param>
        /// <returns> An instance of the service.</returns>
        public object GetService(Type serviceType)
        {
            return ((IServiceProvider)m_WindowsAuth).GetService(serviceType);
        }
        #endregion

        #region Private Event Handler

        /// <summary>
        /// This callback function is invoked when the PropertyValue is changed.
        /// </summary>
        /// <param name="sender">Object which raised this event.</param>
        /// <param name="e">This parameter describes the event.</param>
        private void DatabaseOptionsAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // A database type change only changes Enable, so it only makes the page refresh.
            m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true));
        }

        /// <summary>
        /// This callback function is invoked when the PropertyValue is changed.
        /// </summary>
        /// <param name="sender">Object which raised this event.</param>
        /// <param name="e">This parameter describes the event.</param>
        private void WindowsAuth_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true));

  
        }

                /// <summary>
        /// This callback function is invoked when the PropertyValue is changed.
        /// </summary>
        /// <param name="sender">Object which raised this event.</param>
        /// <param name="e">This parameter describes the event.</param>
        private void ConnStrAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // The flag is taken from the connection string again after every change. It is written
            // straight to m_WindowsAuth, not through this adapter's setter, so it does not rewrite
            // the connection string and start a loop.
            SqlConnectionStringBuilder builder = ServerConnectionManager.SingletonInstance.SetFieldsOfConnectionString(m_ConnStrAdap.PropertyValue.ToString());
            m_WindowsAuth.PropertyValue = builder.IntegratedSecurity;
        }
        
        #endregion
    }
}
