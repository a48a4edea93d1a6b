/*
 * Drives a schema combo for a connection. The constructor reads the connection string and database
 * type from the provider's property container and finds the provider's connection list.
 * TypeConverter asks ServerConnectionManager for the database's schemas and caches them until the
 * connection string changes. Enable and the returned value depend on the database type; the
 * sending option and the number of connections in the list also decide Enable. Subscribing here
 * hooks the connection string, the sending option and the list's link events, and each of them
 * triggers a refresh for outer subscribers.
 */
using Siemens.Automation.Basics.DataBinding;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// This class contains bussiness logic for combo columns in connection list editor
    /// </summary>
    public class SchemaComboAdapter : WrapperAdapter 
    {
        IPropertyAdapter m_ConnStr;
        IPropertyAdapter m_DatabaseType;
        IPropertyAdapter m_SendingOptionAdap;
        List<string> m_SchemaList;
        /// <summary>
        /// The provider's connection list. Its link created and link deleted events trigger
        /// refreshes, because Enable counts its connections.
        /// </summary>
        ICoreObject m_ConnectionList;

        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        public SchemaComboAdapter(ICoreObject connStrProvider, IPropertyAdapter thisAdapter, IPropertyAdapter sendingOptionAdap)
            : base(thisAdapter)
        {
            if (connStrProvider != null)
            {
                // CoreObjectInstance is set only when there is a provider; Enable uses it later to
                // find the connection list again.
                CoreObjectInstance = connStrProvider;
                IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(connStrProvider);
                if (propertyContainer != null)
                {
                    m_ConnStr = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.ConnectionStr"];
                    m_DatabaseType = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.DatabaseEnum"];
                }
            }
            // Called even with a null provider. A null result means add hooks no link events.
            m_ConnectionList = CommonHelper.SingletonInstance.ConnectionListFromConsumerConfig(connStrProvider);
            m_SendingOptionAdap = sendingOptionAdap;
            m_SchemaList = null;
        }

        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                if (m_ConnStr != null)
                {
                    m_ConnStr.PropertyChanged += PropertyChangedEvent;
                }

                if (m_SendingOptionAdap != null)
                {
                    m_SendingOptionAdap.PropertyChanged += SendingOptionAdap_PropertyChanged;
                }

                if (m_PropertyChanged == null
                    || m_PropertyChanged.GetInvocationList() == null
                    || !m_PropertyChanged.GetInvocationList().Contains(value))
                {
                    m_PropertyChanged += value;
                }

                // The list is cast to ICoreObjectEvents to reach its link created and link deleted
                // events.
                if (m_ConnectionList != null)
                {
                    ((ICoreObjectEvents)m_ConnectionList).LinkDeletedEvent += ConnectionList_LinkEvent;
                    ((ICoreObjectEvents)m_ConnectionList).LinkCreatedEvent += ConnectionList_LinkEvent;
                }
            }

            remove
            {
                if (m_ConnStr != null)
                {
                    m_ConnStr.PropertyChanged -= PropertyChangedEvent;
                }

                if (m_SendingOptionAdap != null)
                {
                    m_SendingOptionAdap.PropertyChanged -= SendingOptionAdap_PropertyChanged;
                }

                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged -= value;
                }

                if (m_ConnectionList != null)
                {
                    ((ICoreObjectEvents)m_ConnectionList).LinkDeletedEvent -= ConnectionList_LinkEvent;
                    ((ICoreObjectEvents)m_ConnectionList).LinkCreatedEvent -= ConnectionList_LinkEvent;
                }
            }
        }

        /// <summary>
        /// <see cref="IPropertyAdapter.PropertyValue"/>
        /// </summary>
        public override object PropertyValue
        {
            get
            {
                // For NOT_AVAILABLE and MySQL, a non-empty stored schema is cleared to empty when
                // it is read, so a schema left over from another database type is dropped as soon
                // as it is shown.
                if (m_DatabaseType != null && !string.IsNullOrEmpty(base.PropertyValue.ToString()) && m_DatabaseType.PropertyValue is DatabaseOptions)
                {
                    if ((DatabaseOptions)m_DatabaseType.PropertyValue == DatabaseOptions.NOT_AVAILABLE
                        || (DatabaseOptions)m_DatabaseType.PropertyValue == DatabaseOptions.MySQL)
                    {
                        base.PropertyValue = string.Empty;
                    }
                }

                return base.PropertyValue;
            }

            set
            {
                base.PropertyValue = value; 
            }
        }

        /// <summary>
        /// <see cref="IPropertyAdapter.TypeConverter"/>
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                // Show all of the tables from the database
                if (m_SchemaList == null && m_ConnStr != null && m_DatabaseType != null && m_DatabaseType.PropertyValue is DatabaseOptions)
                {
                    try
                    {
						m_SchemaList = new List<string>(ServerConnectionManager.SingletonInstance.DatabaseSchemas((DatabaseOptions)m_DatabaseType.PropertyValue, m_ConnStr.PropertyValue.ToString()));
                    }
                    catch (IdbcsException)
                    {
                        // A failed query caches an empty list, so the combo shows no schemas and
                        // the server is not asked again until the connection string changes.
                        m_SchemaList = new List<string>();
                    }
                }

                if (m_SchemaList != null)
                {
                    return new ComboTypeConverter(m_SchemaList.ToArray(), false);
                }

                // Reached when the inputs are missing; the converter then gets no items.
                return new ComboTypeConverter(null, false);
            }
        }

        /// <summary>
        /// Indicates is the combobox enable to edit.
        /// </summary>
        public override bool Enable
        {
            get
            {
                if (m_DatabaseType != null && m_DatabaseType.PropertyValue is DatabaseOptions)
                {
                    // MySQL, NOT_AVAILABLE and WinCCUA always disable the schema, whatever the
                    // sending option is.
                    if ((DatabaseOptions)m_DatabaseType.PropertyValue == DatabaseOptions.MySQL || (DatabaseOptions)m_DatabaseType.PropertyValue == DatabaseOptions.NOT_AVAILABLE
                        || (DatabaseOptions)m_DatabaseType.PropertyValue == DatabaseOptions.WinCCUA)
                    {
                        return false;
                    }
                    else if (m_SendingOptionAdap != null && m_SendingOptionAdap.PropertyValue is SendingOptions)
                    {
                        // For other databases with a sending option, only SendAfter enables the
                        // combo.
                        return (SendingOptions)m_SendingOptionAdap.PropertyValue == SendingOptions.SendAfter;
                    }
                    else
                    {
                        // With no sending option, the combo is locked once the connection list has
                        // a child Connection link. Example: a count of 0 gives true and a count of
                        // 1 gives false.
                        ICoreObject connectionsList = CommonHelper.SingletonInstance.ConnectionListFromConsumerConfig(CoreObjectInstance);
                        if (connectionsList != null && connectionsList.GetLinkedObjects("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConnectionListData.Connection", Siemens.Automation.ObjectFrame.GetLinkedObjectsFlags.Children
                            | GetLinkedObjectsFlags.ExcludadeInjectedLinks).Count > 0)
                        {
                            return false;
                        }
                    }
                }
                // Also reached when the database type is missing, which leaves the combo enabled.
                return true;
            }
        }

        private void ConnectionList_LinkEvent(object sender, CoreObjectEventArgs e)
        {
            // Link changes also refresh Enable, because Enable depends on the connection count.
            if (m_PropertyChanged != null)
            {
                m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, true));
            }
        }

        /// <summary>
        /// Property chenged event
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void PropertyChangedEvent(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Dropping the cache makes the next TypeConverter read query schemas with the new
            // connection string.
            m_SchemaList = null;
            if (m_PropertyChanged != null)
            {
                m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, false));
            }
        }

        private void SendingOptionAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // The second flag is true here, unlike the connection string notification, because sending
            // options change Enable.
            if (m_PropertyChanged != null)
            {
                // The flags match those used for link events in ConnectionList_LinkEvent.
                m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, true));
            }
        }
    }
}
