/*
 * Wraps the adapter passed as thisAdapter so that its drop-down values are the table names of the
 * configured database and its enable state follows a sending option or the connection list. The
 * constructor gathers the schema, connection string, database type and sending option adapters and
 * the connection list object. Subscribing to PropertyChanged hooks handlers onto each of them that
 * are present, and unsubscribing unhooks them. Table names are fetched lazily in TypeConverter and
 * cached until a connection string or schema change clears the cache. Changes from the hooked
 * sources are passed on to subscribers with a PropertyAdapterUpdateEventArgs(true).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// This class serves as the Table Combo Adapter
    /// </summary>
    public class TableComboAdapter : WrapperAdapter
    {
        #region Private fields

        private IPropertyAdapter m_ConnStr;
        private IPropertyAdapter m_DatabaseType;
        private IPropertyAdapter m_SchemaAdap;
        private IPropertyAdapter m_SendingOptionAdap;
        /// <summary>
        /// Connection list found from the provider; its link created and link deleted events are
        /// passed on to subscribers.
        /// </summary>
        private ICoreObject m_ConnectionList;
        /// <summary>
        /// Cached table names. Null means not loaded yet, cleared, or the last query failed, so the
        /// next TypeConverter read queries the server again.
        /// </summary>
        List<string> m_TablesList;
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// This constructor initializes a new instance of TableComboAdapter.
        /// </summary>
        /// <param name="connStrProvider">ConectionStringProviderConfig object instance.</param>
        /// <param name="schemaAdapter">PropertyAdapter object instance.</param>
        /// <param name="thisAdapter">Object instance of the IPropertyAdapter implementation.</param>
        /// <param name="sendingOptAdap">Object instance of the IPropertyAdapter implementation</param>
        public TableComboAdapter(ICoreObject connStrProvider, IPropertyAdapter schemaAdapter, IPropertyAdapter thisAdapter, IPropertyAdapter sendingOptAdap)
            : base(thisAdapter)
        {
            m_SchemaAdap = schemaAdapter;
            // With a null provider, m_ConnStr and m_DatabaseType stay null and CoreObjectInstance
            // is not set, so TypeConverter never queries and returns a converter built from null.
            if (connStrProvider != null)
            {
                this.CoreObjectInstance = connStrProvider;
                IPropertyContainer propContainerConsumer = CommonHelper.SingletonInstance.RetrievePropertyContainer(connStrProvider);
                if (propContainerConsumer != null)
                {
                    m_ConnStr = propContainerConsumer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.ConnectionStr"];
                    m_DatabaseType = propContainerConsumer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.DatabaseEnum"];
                }
            }
            m_TablesList = null;

            // Looked up outside the null check above, so it is also called with a null provider.
            m_ConnectionList = CommonHelper.SingletonInstance.ConnectionListFromConsumerConfig(connStrProvider);

            this.m_SendingOptionAdap = sendingOptAdap;
        }

        #endregion

        #region Implementation of IPropertyAdapter

        /// <summary>
        /// This event will be raised when the property is changed.
        /// </summary>
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            // Every add hooks the dependency handlers again, while the subscriber itself is added
            // only if it is not already in the invocation list.
            add
            {
                if (m_ConnStr != null)
                {
                    m_ConnStr.PropertyChanged += this.PropertyChangedEvent;
                }

                if (m_SchemaAdap != null)
                {
                    m_SchemaAdap.PropertyChanged += this.PropertyChangedEvent;
                }

                // Changes of the wrapped adapter go to the forwarding-only handler, so they do not
                // clear the cached table list.
                if (ThisAdapter != null)
                {
                    ThisAdapter.PropertyChanged += this.SendingOptionAdap_PropertyChanged;
                }

                // Contains uses delegate equality, so the same method on the same target is not
                // added twice.
                if (m_PropertyChanged == null || m_PropertyChanged.GetInvocationList() == null || !m_PropertyChanged.GetInvocationList().Contains(value))
                {
                    m_PropertyChanged += value;
                }

                if (m_SendingOptionAdap != null)
                {
                    m_SendingOptionAdap.PropertyChanged += this.SendingOptionAdap_PropertyChanged;
                }

                if (m_ConnectionList != null)
                {
                    m_ConnectionList.LinkDeletedEvent += ConnectionList_LinkEvent;
                    m_ConnectionList.LinkCreatedEvent += ConnectionList_LinkEvent;
                }
            }

            // Mirrors add: each dependency handler is unhooked and the subscriber is removed if
            // any subscriber list exists.
            remove
            {
                if (m_ConnStr != null)
                {
                    m_ConnStr.PropertyChanged -= this.PropertyChangedEvent;
                }

                if (m_SchemaAdap != null)
                {
                    m_SchemaAdap.PropertyChanged -= this.PropertyChangedEvent;
                }

                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged -= value;
                }

                if (ThisAdapter != null)
                {
                    ThisAdapter.PropertyChanged -= this.SendingOptionAdap_PropertyChanged;
                }

                if (m_SendingOptionAdap != null)
                {
                    m_SendingOptionAdap.PropertyChanged -= this.SendingOptionAdap_PropertyChanged;
                }

                if (m_ConnectionList != null)
                {
                    m_ConnectionList.LinkDeletedEvent -= ConnectionList_LinkEvent;
                    m_ConnectionList.LinkCreatedEvent -= ConnectionList_LinkEvent;
                }
            }
        }


        /// <summary>
        /// This property returns the converter of the proprty adapter.
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                // Only a missing cache triggers a query; a filled list is reused until
                // PropertyChangedEvent clears it.
                if (m_TablesList == null)
                {
                    String schemaVal = null;
                    // A missing schema value leaves schemaVal null, and null is passed to
                    // DatabaseTables as the schema.
                    if (m_SchemaAdap != null && m_SchemaAdap.PropertyValue != null)
                    {
                        schemaVal = m_SchemaAdap.PropertyValue.ToString();
                    }
                    // If the database type value is not a DatabaseOptions, nothing is queried and
                    // the cache stays null, so every later read checks again.
                    if (m_ConnStr != null && m_DatabaseType != null && m_DatabaseType.PropertyValue is DatabaseOptions)
                    {
                        try
                        {
                            // An IdbcsException from the query sets the cache to null, so the
                            // converter is built from null and the next read retries.
                            m_TablesList = new List<string>(ServerConnectionManager.SingletonInstance.DatabaseTables(schemaVal, (DatabaseOptions)m_DatabaseType.PropertyValue, m_ConnStr.PropertyValue.ToString()));
                        }
                        catch (IdbcsException) { m_TablesList = null; }
                    }

                }
                // A new ComboTypeConverter is created on every read, from the cached list or from
                // null.
                if (m_TablesList != null)
                {
                    return new ComboTypeConverter(m_TablesList.ToArray(), false);
                }
                else
                {
                    return new ComboTypeConverter(null, false);
                }
            }
        }


        /// <summary>
        /// This property returns the enable state of the object.
        /// </summary>
        public override bool Enable
        {
            get
            {
                // A SendingOptions value decides on its own: only SendAfter enables the adapter,
                // and any other option disables it.
                if (m_SendingOptionAdap != null && m_SendingOptionAdap.PropertyValue is SendingOptions)
                {
                    return ((SendingOptions)m_SendingOptionAdap.PropertyValue == SendingOptions.SendAfter);
                }
                else
                {
                    // The connection list is looked up again here from CoreObjectInstance rather
                    // than taken from m_ConnectionList.
                    ICoreObject connectionList = CommonHelper.SingletonInstance.ConnectionListFromConsumerConfig(CoreObjectInstance);

                    // Having one or more linked Connection objects disables the adapter. With no
                    // connection list, or with zero links, it stays enabled.
                    if (connectionList != null && connectionList.GetLinkedObjects("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConnectionListData.Connection", (GetLinkedObjectsFlags)11).Count > 0)
                    {
                        return false;
                    }
                    return true;
                }
            }
        }

        #endregion

        #region Private Event Handler

        /// <summary>
        /// Raised for both link created and link deleted, with the connection list as sender, so
        /// subscribers hear when the connection count that Enable reads changes.
        /// </summary>
        private void ConnectionList_LinkEvent(object sender, CoreObjectEventArgs e)
        {
            if (m_PropertyChanged != null)
            {
                m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true));
            }
        }

        /// <summary>
        /// This callback function is invoked when the PropertyAdapter is changed
        /// </summary>
        /// <param name="sender">PropertyAdapter object which is changed.</param>
        /// <param name="e">This parameter describes the event.</param>
        private void PropertyChangedEvent(Object sender, PropertyAdapterUpdateEventArgs e)
        {
            // The cache is cleared before subscribers are told, so a subscriber that reads
            // TypeConverter in response queries with the new schema or connection string.
            m_TablesList = null;
            if (m_PropertyChanged != null)
            {
                m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true));
            }
        }

        /// <summary>
        /// This callback function is invoked when the PropertyAdapter is changed
        /// </summary>
        /// <param name="sender">PropertyAdapter object which is changed.</param>
        /// <param name="e">This parameter describes the event.</param>
        private void SendingOptionAdap_PropertyChanged(Object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Only passes the change on; the cached table list is left as it is.
            if (m_PropertyChanged != null)
            {
                m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true));
            }
        }

        #endregion
    }
}
