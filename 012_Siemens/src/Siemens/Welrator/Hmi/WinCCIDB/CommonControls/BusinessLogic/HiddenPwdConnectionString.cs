/*
 * Shows a core object's stored connection string with password values replaced by asterisks. When
 * an edited string is written back, it rebuilds the stored string and keeps the old password if
 * the edited one is still the unchanged mask. It works through two adapters fetched from the
 * object's property container: DatabaseEnum is aligned with the type detected in the new text, and
 * ConnectionStr receives the rebuilt string. The resolved password is also copied to the server
 * credentials Password property, and change notifications of the ConnectionStr adapter are relayed
 * to this adapter's subscribers.
 */
using System;
using System.Text;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using System.Globalization;
using System.Data.SqlClient;
using System.Security.Cryptography;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// Adapter class for Connection string with Hidden password
    /// </summary>
    class HiddenPwdConnectionString : DefaultAdapter
    {
        //Object Reference of the DB options property adapter
        private IPropertyAdapter m_OptionsAdap;

        //Object reference for the connection string property adapter
        private IPropertyAdapter m_ConnStrAdap;

        //Handles the property changed event
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="coreObject">Core object</param>
        public HiddenPwdConnectionString(ICoreObject coreObject)
        {
            // Stored so that both the masking getter and the rebuild on set can fetch the property
            // container again each time.
            CoreObject = coreObject;

            IPropertyContainer properyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObject);
            if (properyContainer != null)
            {
                // Either adapter stays null if the container or its entry is missing; later code
                // tests each before use.
                m_OptionsAdap = properyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.DatabaseEnum"];
                m_ConnStrAdap = properyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.ConnectionStr"];
            }
        }

        /// <summary>
        /// Property Changed event
        /// </summary>
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                if (m_ConnStrAdap != null)
                {
                    // Every add attaches another relay handler to the connection-string adapter,
                    // and each remove detaches one, so adds and removes need to be paired.
                    m_ConnStrAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(ConnectionString_PropertyChanged);
                }
                
                // A subscriber already in the invocation list is skipped, so it is called once per
                // notification.
                if (m_PropertyChanged == null || (m_PropertyChanged.GetInvocationList() == null ||
                    !m_PropertyChanged.GetInvocationList().Contains(value)))
                {
                    m_PropertyChanged += value;
                }
            }

            remove
            {
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged -= value;
                }

                if (m_ConnStrAdap != null)
                {
                    m_ConnStrAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(ConnectionString_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// Event fires when property is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectionString_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            if (m_PropertyChanged != null)
            {
                // The sender stays the inner connection-string adapter, and subscribers get new
                // empty event args.
                m_PropertyChanged.Invoke(sender, new PropertyAdapterUpdateEventArgs());
            }
        }
 
        /// <summary>
        /// Returns the Property name
        /// </summary>
        public override string PropertyName
        {
            get
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IDatabaseAttributesExt.HiddenPwdConnectionString";
            }
        }

        /// <summary>
        /// Sets and Returns the Property value
        /// </summary>
        public override object PropertyValue
        {
            get
            {
                    // Computed from the stored connection string on every read, so the clear
                    // password is never returned through this property.
                    return HidePasswordChars();
            }
            set
            {
                // Subscribers are notified after the rebuild, whether or not the stored string
                // actually changed.
                FormulateConnectionString(value);
                
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged(this, new PropertyAdapterUpdateEventArgs());
                }
            }
        }

        /// <summary>
        /// Formulates the ConnectionString
        /// </summary>
        /// <param name="value">Connection string</param>
        private void FormulateConnectionString(object value)
        {
            // Without a connection-string adapter the set does nothing beyond raising the event.
            if (m_ConnStrAdap != null)
            {
                DatabaseOptions databaseType = ServerConnectionManager.SingletonInstance.DatabaseType(value.ToString());

                // For non-blank text, the database option is moved to the detected type. It is
                // left as it is when it already matches or is WinCCUA.
                if (value != null && value.ToString().Trim() != string.Empty)
                {
                    if (m_OptionsAdap != null && 
                        (DatabaseOptions)m_OptionsAdap.PropertyValue != databaseType &&
                        (DatabaseOptions)m_OptionsAdap.PropertyValue != DatabaseOptions.WinCCUA)
                    {
                         m_OptionsAdap.PropertyValue = databaseType;
                    }

                }

                else if (m_OptionsAdap != null)
                {
                    // For blank text, the current option decides the format. The inner adapter's
                    // value must be a boxed DatabaseOptions, or this cast throws
                    // InvalidCastException.
                    databaseType = (DatabaseOptions)m_OptionsAdap.PropertyValue;
                }

                SqlConnectionStringBuilder passwordAdaptConnStrBuilder = ServerConnectionManager.SingletonInstance.
                    SetFieldsOfConnectionString(value.ToString());

                // The stored string is parsed only to recover the password it currently holds.
                SqlConnectionStringBuilder existingConnStrBuilder = ServerConnectionManager.SingletonInstance.
                    SetFieldsOfConnectionString(m_ConnStrAdap.PropertyValue.ToString());

                StringBuilder strBuilder = new StringBuilder();

                // Builds a mask of one asterisk per character of the incoming password, the same
                // form HidePasswordChars produces.
                for (int i = 0; i < passwordAdaptConnStrBuilder.Password.Length; i++)
                {
                    strBuilder.Append("*");
                }

                //if the password field contains only '*' char then it means that the value
                //is not changed hence retain the existing password 
                if (strBuilder.ToString() == passwordAdaptConnStrBuilder.Password)
                {
                    // Example: the getter showed "Password=***" and the user changed only the
                    // server, so the incoming password "***" equals its three-star mask and the
                    // stored password is put back. An edited password such as "ab*" gives the mask
                    // "***", which differs, so it is kept. An empty incoming password equals its
                    // empty mask and also keeps the stored one.
                    passwordAdaptConnStrBuilder.Password = existingConnStrBuilder.Password;
                }

                // The string is regenerated in the format for databaseType, which was either
                // detected from the text or taken from the current option.
                value = ServerConnectionManager.SingletonInstance.ConnectionStringBuilder(databaseType,
                        passwordAdaptConnStrBuilder);

                // Stores the rebuilt string, which holds the clear password.
                m_ConnStrAdap.PropertyValue = value;


                IPropertyContainer apContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(CoreObject);

                // Keeps the server credentials Password property in step with the password inside
                // the connection string; this is skipped when that property is absent.
                if (apContainer != null && apContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.Password"] != null)
                {
                    apContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.Password"].PropertyValue = passwordAdaptConnStrBuilder.Password;
                }                   
            }
        }

        /// <summary>
        /// Returns the ConnectionString with hidden Password string
        /// </summary>
        /// <returns>Connection string</returns>
        private object HidePasswordChars()
        {
            // The container is looked up on each call. If it or its ConnectionStr entry is
            // missing, an empty string is returned.
            IPropertyContainer properyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(CoreObject);

            StringBuilder strBuilder = new StringBuilder();

            if (properyContainer != null && 
                properyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.ConnectionStr"] != null)
            {
                string connectionString = properyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.ConnectionStr"].
                                          PropertyValue.ToString();

                // Each ';'-separated field is handled on its own, and empty fields or fields
                // without '=' are dropped from the result.
                string[] connStringFields = connectionString.Split(';');

                foreach (string field in connStringFields)
                {
                    if (!String.IsNullOrEmpty(field) && field.IndexOf("=") >= 0)
                    {
                        string[] keyValuePair = new string[2];
                        // Splits at the first '=', so a value may itself contain '='.
                        keyValuePair[0] = field.Substring(0, field.IndexOf("="));
                        keyValuePair[1] = field.Substring(field.IndexOf("=") + 1);

                        if (keyValuePair.Length == 2)
                        {
                            string key = keyValuePair[0].Trim();

                            // Keys are upper-cased with en-US rules before comparison, so
                            // "password" and "Password" are both masked.
                            string keyUpper = key.ToUpper(CultureInfo.CreateSpecificCulture("en-US"));
                            //Password is for SqlClinet, Jet OLEDB:Database Password is for Access
                            if (keyUpper == "PASSWORD"
                                || keyUpper == "JET OLEDB:DATABASE PASSWORD")
                            {
                                StringBuilder passwordBuilder = new StringBuilder();
                                // The mask length follows the untrimmed value, so spaces around
                                // the password count as stars.
                                for (int i = 0; i < keyValuePair[1].Length; i++)
                                {
                                    passwordBuilder.Append("*");
                                }

                                strBuilder.Append(key);
                                strBuilder.Append("=");
                                strBuilder.Append(passwordBuilder);
                                strBuilder.Append(";");
                            }
                            else
                            {
                                strBuilder.Append(key);
                                strBuilder.Append("=");
                                // Other values are trimmed, and every field written ends with ';'.
                                // For example, "Server=db1; Password=abc" becomes
                                // "Server=db1;Password=***;".
                                strBuilder.Append(keyValuePair[1].Trim());
                                strBuilder.Append(";");
                            }
                            
                        }
                    }
                }
            }

            return strBuilder.ToString();
        }
    }
}
