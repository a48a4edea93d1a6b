/*
 * Supplies the choice list and the editable state for a data-type combo cell, based on a database
 * type property, a column adapter and a sending option adapter. The constructor finds the database
 * type through the connection provider's property container. TypeConverter builds the list of type
 * names for that database once and caches it, adding a blob type from the provider's parent for
 * most databases. A change of column or database type clears the cache, then either copies the
 * column's entry into the wrapped adapter or sends a refresh to subscribers.
 */
using Siemens.Automation.Basics.DataBinding;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    public class DataTypeComboAdapter : WrapperAdapter
    {
        /// <summary>
        /// Database type property from the provider's container; it stays null when the provider or
        /// its container is missing, and then TypeConverter builds no list.
        /// </summary>
        IPropertyAdapter m_DatabaseType;
        IPropertyAdapter m_SendingOptionAdap;
        private ColumnsComboAdapter m_ColumnsAdap;
        /// <summary>
        /// Cached type names. Null means the list is not built yet or was cleared by
        /// PropertyChangedEvent, so the next TypeConverter read builds it again.
        /// </summary>
        private List<string> m_ColumnSet;

        /// <summary>
        /// Outer subscribers are kept apart from the wrapped adapter's event, so this class chooses
        /// which inner changes are passed on and with which flags.
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        public DataTypeComboAdapter(ICoreObject connStrProvider, ColumnsComboAdapter columnsAdap, IPropertyAdapter thisAdapter, IPropertyAdapter sendingOptAdap)
            : base(thisAdapter)
        {
            if (connStrProvider != null)
            {
                IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(connStrProvider);
                if (propertyContainer != null)
                {
                    m_DatabaseType = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.DatabaseEnum"];
                }
            }

            m_ColumnsAdap = columnsAdap;
            m_ColumnSet = null;
            m_SendingOptionAdap = sendingOptAdap;
            // Kept so that TypeConverter can reach the provider's parent when it asks for the blob
            // type.
            CoreObjectInstance = connStrProvider;
        }

        /// <summary>
        /// <see cref="IPropertyAdapter.PropertyChanged"/>
        /// </summary>
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // Adding a handler also hooks this adapter to the inner sources, so no inner
                // change is passed on until something subscribes here.
                if (m_ColumnsAdap != null)
                {
                    m_ColumnsAdap.PropertyChanged += PropertyChangedEvent;
                }

                // A handler already in the invocation list is not added a second time, so it is
                // called only once per notification.
                if ((m_PropertyChanged == null
                    || m_PropertyChanged.GetInvocationList() == null
                    || !m_PropertyChanged.GetInvocationList().Contains(value)))
                {
                    m_PropertyChanged += value;
                }

                if (ThisAdapter != null)
                {
                    ThisAdapter.PropertyChanged += ThisAdapterPropertyChanged;
                }

                if (m_SendingOptionAdap != null)
                {
                    m_SendingOptionAdap.PropertyChanged += SendingOptionAdap_PropertyChanged;
                }

                if (m_DatabaseType != null)
                {
                    // A database type change goes through the same handler as a column change, so
                    // the cached list is built again for the new database.
                    m_DatabaseType.PropertyChanged += PropertyChangedEvent;
                }
            }
            remove
            {
                // Each removal also unhooks this adapter from every inner source, in the same way
                // that add hooks it.
                if (m_ColumnsAdap != null)
                {
                    m_ColumnsAdap.PropertyChanged -= PropertyChangedEvent;
                }

                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged -= value;
                }

                if (ThisAdapter != null)
                {
                    ThisAdapter.PropertyChanged -= ThisAdapterPropertyChanged;
                }

                if (m_SendingOptionAdap != null)
                {
                    m_SendingOptionAdap.PropertyChanged -= SendingOptionAdap_PropertyChanged;
                }

                if (m_DatabaseType != null)
                {
                    m_DatabaseType.PropertyChanged -= PropertyChangedEvent;
                }
            }
        }

        /// <summary>
        /// <see cref="IPropertyAdapter.TypeConverter"/>
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                // Show all of the columns from the table
                if (m_ColumnSet == null && m_DatabaseType != null && m_DatabaseType.PropertyValue is DatabaseOptions)
                {
                    m_ColumnSet = new List<string>(ServerConnectionManager.SingletonInstance.IdbDataTypeList((DatabaseOptions)m_DatabaseType.PropertyValue));

                    // A blob type is added for any database except NOT_AVAILABLE and WinCCUA, and
                    // only when the provider has a parent; an empty or null result adds nothing.
                    if ((DatabaseOptions)m_DatabaseType.PropertyValue != DatabaseOptions.NOT_AVAILABLE &&
                        (DatabaseOptions)m_DatabaseType.PropertyValue != DatabaseOptions.WinCCUA &&
                        CoreObjectInstance != null && CoreObjectInstance.GetParent() != null)
                    {
                        string blobType = ServerConnectionManager.SingletonInstance.AddBlobDataType(CoreObjectInstance.GetParent());
                        if (!string.IsNullOrEmpty(blobType))
                        {
                            m_ColumnSet.Add(blobType);
                        }
                    }
                }

                if (m_ColumnSet != null)
                {
                    // The second argument is true whenever a sending option adapter was passed to
                    // the constructor.
                    return new ComboTypeConverter(m_ColumnSet.ToArray(), m_SendingOptionAdap != null);
                }

                // Without a usable database type, the combo gets a converter with no items.
                return new ComboTypeConverter(null, false);
            }
        }

        public override bool Enable
        {
            get
            {
                // Starts as enabled. With no sending option adapter, or a value that is not
                // SendingOptions, only the column check below decides.
                bool bResult = true;
                if (m_SendingOptionAdap != null && m_SendingOptionAdap.PropertyValue is SendingOptions)
                {
                    bResult = (SendingOptions)m_SendingOptionAdap.PropertyValue == SendingOptions.SendAfter;
                }
                // Example: the sending option is SendAfter and the column adapter's value is a key
                // in its ColumnSet, so bResult becomes false. Any other sending option already
                // gives false and skips this lookup.
                if (m_ColumnsAdap != null && m_ColumnsAdap.PropertyValue != null && m_ColumnsAdap.ColumnSet != null && bResult)
                {
                    // If it is the same as timestamps, the datatype will be DateTime, NULL is not allowed!
                    bResult = !m_ColumnsAdap.ColumnSet.ContainsKey(m_ColumnsAdap.PropertyValue.ToString());
                }
                return bResult;
            }
        }

        /// <summary>
        /// Property chenged event
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void PropertyChangedEvent(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // The cache is cleared first, so the next TypeConverter read reflects the new database
            // or column.
            m_ColumnSet = null;
            if (m_ColumnsAdap != null && m_ColumnsAdap.PropertyValue != null && m_ColumnsAdap.ColumnSet != null
                && m_ColumnsAdap.ColumnSet.ContainsKey(m_ColumnsAdap.PropertyValue.ToString()))
            {
                // When the chosen column is in the column adapter's ColumnSet, that entry is
                // written into the wrapped adapter instead of raising a refresh here.
                ThisAdapter.PropertyValue = m_ColumnsAdap.ColumnSet[m_ColumnsAdap.PropertyValue.ToString()];
            }
            else
            {
                // With no outer subscriber left, the refresh is not raised.
                m_PropertyChanged?.Invoke(sender, new PropertyAdapterUpdateEventArgs(true, true));
            }
        }

        protected override void ThisAdapterPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Changes of the wrapped value are passed on with the second flag false. The column,
            // database type and sending option paths pass true, and those are the sources that
            // Enable reads.
            if (m_PropertyChanged != null)
            {
                m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, false));
            }
        }

        private void SendingOptionAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            if (m_PropertyChanged != null)
            {
                m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, true));
            }
        }
    }
}
