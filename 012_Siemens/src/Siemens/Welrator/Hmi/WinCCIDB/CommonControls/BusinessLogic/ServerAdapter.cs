using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// Class that provides access to the server property
    /// </summary>
    internal class ServerAdapter : BaseConnectionString
    {
        #region "Variable Declaration"

        /// <summary>
        /// property key of the connection string
        /// </summary>
        private const string ConnectionStrProperty = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.ConnectionStr";

        /// <summary>
        /// property key of the database option
        /// </summary>
        private const string DatabaseEnumProperty = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.DatabaseEnum";

        /// <summary>
        /// variable that stores CoreObject of ODBC window
        /// </summary>
        private ICoreObject m_CoreObject;

        /// <summary>
        /// variable that stores instance of IPropertyAdapter
        /// </summary>
        private IPropertyAdapter m_ConnStrAdap;

        /// <summary>
        /// variable that stores instance of IPropertyAdapter
        /// </summary>
        private IPropertyAdapter m_OptionsAdap;

        /// <summary>
        /// subscribers of the property changed event
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        #endregion

        #region "Constructor"
        /// <summary>
        /// initializes instance of ServerAdapter
        /// </summary>
        /// <param name="coreObject">CoreObject of ODBC Window</param>
        public ServerAdapter(ICoreObject coreObject)
        {
            // The core object is kept rather than the adapters alone, because PropertyValue,
            // Enable and the change handlers fetch the container and attribute set again on every
            // call.
            m_CoreObject = coreObject;

            // When no container is found, both adapters stay null, and the event accessors then
            // skip hooking them.
            IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObject);
            if (propertyContainer != null)
            {
                // The indexer key must match the full interface-qualified name of DatabaseEnum, so
                // renaming that property or its interface breaks this lookup.
                m_OptionsAdap = propertyContainer[DatabaseEnumProperty];

                m_ConnStrAdap = propertyContainer[ConnectionStrProperty];
            }
        }
        #endregion

        #region "Events"
        /// <summary>
        /// Property Changed  Event Handler.
        /// </summary>
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            // Each add hooks both adapter handlers again. Only the outside subscriber is checked
            // for duplicates.
            add
            {
                if (m_ConnStrAdap != null)
                {
                    m_ConnStrAdap.PropertyChanged += ConnectionString_PropertyChanged;
                }

                if (m_OptionsAdap != null)
                {
                    m_OptionsAdap.PropertyChanged += DatabaseOptions_PropertyChanged;
                }

                // A delegate already in the invocation list is not added a second time, so one
                // subscriber hears each change once.
                if (m_PropertyChanged == null || (m_PropertyChanged.GetInvocationList() != null && !m_PropertyChanged.GetInvocationList().Contains(value)))
                {
                    m_PropertyChanged += value;
                }
            }
            // The subscriber is removed before the adapter handlers are unhooked, so the adapters
            // are detached even if this was not the last subscriber.
            remove
            {
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged -= value;
                }

                if (m_OptionsAdap != null)
                {
                    m_OptionsAdap.PropertyChanged -= DatabaseOptions_PropertyChanged;
                }

                if (m_ConnStrAdap != null)
                {
                    m_ConnStrAdap.PropertyChanged -= ConnectionString_PropertyChanged;
                }
            }
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// Property which returns the PropertyName 
        /// </summary>
        public override string PropertyName
        {
            get
            {
                // The base class and its callers identify this adapter by this key, so it must
                // stay equal to the ServerName member's qualified name.
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.ServerName";
            }
        }

        /// <summary>
        /// Gets or sets the property value
        /// </summary>
        public override object PropertyValue
        {
            // This returns the Data Source of the stored connection string. For example, "Data
            // Source=PLC01;Initial Catalog=Arc" yields "PLC01".
            get
            {
                IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);
                // The attribute set is read again on each get, so a database type changed
                // elsewhere is seen at once.
                ProviderConsumerData = m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData)) as IDatabaseProviderConsumerData;
                if (null != propertyContainer)
                {
                    if (propertyContainer.Properties.Contains(ConnectionStrProperty))
                    {
                        // For MSAccess the getter reports an empty server name instead of
                        // parsing the string.
                        if (ProviderConsumerData != null && ProviderConsumerData.DatabaseEnum != DatabaseOptions.MSAccess)
                        {
                            if (propertyContainer[ConnectionStrProperty].PropertyValue != null)
                            {
                                string strConnection = propertyContainer[ConnectionStrProperty].PropertyValue.ToString();
                                SqlConnectionStringBuilder sqlConnStrBuilder = ServerConnectionManager.SingletonInstance.SetFieldsOfConnectionString(strConnection);
                                if (null != sqlConnStrBuilder)
                                {
                                    return ServerConnectionManager.SingletonInstance.SetFieldsOfConnectionString(strConnection).DataSource;
                                }
                            }
                        }
                    }
                }
                // Any missing container, property, attribute set or value falls through to an
                // empty string, never null.
                return string.Empty;
            }
            set
            {
                // The connection string is rewritten before subscribers are told, so a handler
                // that reads PropertyValue sees the new server.
                FormulateConnectionString(value);
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged(this, new PropertyAdapterUpdateEventArgs(true, false));
                }
            }
        }

        /// <summary>
        /// Property that indicates whether the property is Enable or Disable
        /// </summary>
        public override bool Enable
        {
            get
            {
                ProviderConsumerData = m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData)) as IDatabaseProviderConsumerData;
                // The control is disabled only for MSAccess. With no attribute set it stays
                // enabled.
                return (ProviderConsumerData == null || ProviderConsumerData.DatabaseEnum != DatabaseOptions.MSAccess);
            }
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// This method sets the new value in to the connection string
        /// </summary>
        /// <param name="newValue">server name</param>
        private void FormulateConnectionString(object newValue)
        {
            // This rebuilds the string pair by pair, keeps every key, and replaces only the value
            // of a "Data Source" or "Server" key. For example, "Server = A ;Database=B" with "C"
            // becomes "Server=C;Database=B;".
            IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);
            if (propertyContainer != null && propertyContainer.Properties != null && propertyContainer.Properties.Contains(ConnectionStrProperty))
            {
                IPropertyAdapter connStrAdap = propertyContainer[ConnectionStrProperty];
                // A null connection string is left untouched. No server key is ever added when the
                // string has none.
                if (null != connStrAdap.PropertyValue)
                {
                    string connStr = propertyContainer[ConnectionStrProperty].PropertyValue.ToString();
                    string tempst = string.Empty;
                    // Empty segments, such as those after a trailing ';' or from ";;", are
                    // dropped. Every kept pair is written back with its own trailing ';'.
                    foreach (var val in connStr.Split(';'))
                    {
                        if (!string.IsNullOrWhiteSpace(val))
                        {
                            if (val.IndexOf("=") < 0)
                            {
                                tempst += val + ";";
                                continue;
                            }
                            string[] keyvalue = new string[2];
                            // The split is at the first '=', so a value that itself holds '='
                            // keeps the rest intact in keyvalue[1].
                            keyvalue[0] = val.Substring(0, val.IndexOf("="));
                            keyvalue[1] = val.Substring(val.IndexOf("=") + 1);
                            if (keyvalue.Length == 2)
                            {
                                //Culture does not matter as we are locking the value of the key to be only "DATASOURCE"/"SERVER" by also making it upper case, if it is not found than it will come down to else condition and writen as it is back into the connection string.
                                string key = keyvalue[0].Trim();
                                // A fixed culture keeps the upper-casing stable on every machine,
                                // so the key match does not change with the user's locale.
                                string tkey = key.ToUpper(CultureInfo.CreateSpecificCulture("en-US"));
                                if (tkey == "DATA SOURCE" || tkey == "SERVER")
                                {
                                    // The key keeps its original casing and only the value
                                    // changes. Spaces around the key and the new value are
                                    // trimmed.
                                    tempst += key + "=" + newValue.ToString().Trim() + ";";
                                }
                                else
                                {
                                    // Other values are trimmed as well, so surrounding spaces are
                                    // lost even in keys that were not changed.
                                    tempst += key + "=" + keyvalue[1].Trim() + ";";
                                }
                            }
                        }
                    }
                    // Writing here raises the connection-string adapter's change event, which
                    // reaches ConnectionString_PropertyChanged while a subscriber is attached.
                    propertyContainer[ConnectionStrProperty].PropertyValue = tempst;
                }
            }
        }

        /// <summary>
        /// Event that is raised when the property is changed
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">argument for the event</param>
        private void ConnectionString_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Every connection-string change is forwarded as the same update arguments the setter
            // uses, whatever the incoming arguments were.
            if (m_PropertyChanged != null)
            {
                m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, false));
            }
        }

        /// <summary>
        /// Event that is raised when the DB changes
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Arguments</param>
        private void DatabaseOptions_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Changing the database type replaces the whole connection string with the one built
            // for the new type. Server and other fields entered before are discarded.
            IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);
            if (null != propertyContainer)
            {
                if (propertyContainer.Properties.Contains(ConnectionStrProperty))
                {
                    IDatabaseProviderConsumerData providerConsumerData = m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData)) as IDatabaseProviderConsumerData;
                    // The empty second argument means no earlier string is carried over into the
                    // new one.
                    string connectionString = ServerConnectionManager.SingletonInstance.SetConnectionString(providerConsumerData.DatabaseEnum, string.Empty);
                    propertyContainer[ConnectionStrProperty].PropertyValue = connectionString;
                }
            }
        }
        #endregion
    }
}
