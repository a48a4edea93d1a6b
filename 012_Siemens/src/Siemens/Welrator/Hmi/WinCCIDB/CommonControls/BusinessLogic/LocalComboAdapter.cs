/*
 * Drives a column-name combo. It reads the connection string and database type from the provider's
 * property container, asks ServerConnectionManager for the columns of the table chosen in the
 * table adapter, and caches a Hashtable that maps each column name to a data type string.
 * TypeConverter offers the cached names as choices. Setting PropertyValue fills the cache and
 * pushes the matching type string into the data type adapter. A table change empties the cache,
 * and changes of the wrapped value or the active consumer view are passed on unless that view is
 * Where.
 */
using Siemens.Automation.Basics.DataBinding;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// This class contains main bussiness logic for combo column in connection editor
    /// </summary>
    public class LocalComboAdapter : WrapperAdapter
    {
        private IPropertyAdapter m_ConnStr;
        private IPropertyAdapter m_DatabaseType;
        private IPropertyAdapter m_TableAdap;
        private IPropertyAdapter m_ActiveConsumerAdap;
        private IPropertyAdapter m_DataTypeAdap;
        /// <summary>
        /// Maps column name to data type string. It is null until FillColumnSet succeeds, and again
        /// after a table change or an IdbcsException; other code can read it through ColumnSet or
        /// GetService.
        /// </summary>
        private Hashtable m_ColumnSet;
 
        internal Hashtable ColumnSet
        {
            get
            {
                return m_ColumnSet; 
            }
            set
            {
                m_ColumnSet = value;
            }
        }

        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;
        /// <summary>
        /// Local text copy of the value. It starts empty, so the getter does not return null, and
        /// assigning null leaves the previous text in place.
        /// </summary>
        private string m_PropertyValue = string.Empty;

        public LocalComboAdapter(ICoreObject connStrProvider,
                                IPropertyAdapter tableAdap, IPropertyAdapter thisAdapter,
                                IPropertyAdapter dataTypeAdap, IPropertyAdapter activeConsumerAdap)
            : base(thisAdapter)
        {
            if (connStrProvider != null)
            {
                IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(connStrProvider);
                if (propertyContainer != null)
                {
                    m_ConnStr = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.ConnectionStr"];
                    m_DatabaseType = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.DatabaseEnum"];
                }
            }
            
            m_TableAdap = tableAdap;
            m_DataTypeAdap = dataTypeAdap;
            m_ColumnSet = null;
            m_ActiveConsumerAdap = activeConsumerAdap;
        }

        /// <summary>
        /// <see cref="IPropertyAdapter.PropertyChanged"/>
        /// </summary>
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // A table change goes to PropertyChangedEvent, which drops the column cache.
                if (m_TableAdap != null)
                {
                    m_TableAdap.PropertyChanged += PropertyChangedEvent;
                }
                // A handler already in the invocation list is not added a second time.
                if (m_PropertyChanged == null
                    || m_PropertyChanged.GetInvocationList() == null
                    || !m_PropertyChanged.GetInvocationList().Contains(value))
                {
                    m_PropertyChanged += value;
                }
                if (ThisAdapter != null)
                {
                    // Changes of the wrapped value and of the active consumer view share one
                    // handler, which filters on the view.
                    ThisAdapter.PropertyChanged += Invoke_PropertyChanged;
                }
                if (m_ActiveConsumerAdap != null)
                {
                    m_ActiveConsumerAdap.PropertyChanged += Invoke_PropertyChanged;
                }
            }
            remove
            {
                if (m_TableAdap != null)
                {
                    m_TableAdap.PropertyChanged -= PropertyChangedEvent;
                }
                
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged -= value;
                }
                if (ThisAdapter != null)
                {
                    ThisAdapter.PropertyChanged -= Invoke_PropertyChanged;
                }
                if (m_ActiveConsumerAdap != null)
                {
                    m_ActiveConsumerAdap.PropertyChanged -= Invoke_PropertyChanged;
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
                return m_PropertyValue;
            }

            set
            {
                // The value goes to the wrapped adapter first and is then kept locally as text for
                // the getter.
                base.PropertyValue = value;
                if (value != null)
                {
                    m_PropertyValue = value.ToString();
                    // The cache is filled here, so the lookup below sees the current table's
                    // columns even if TypeConverter was never read.
                    FillColumnSet();
                    if (m_ColumnSet != null && m_DataTypeAdap != null && m_ColumnSet.ContainsKey(value.ToString()))
                    {
                        // Example: setting a column name that is a key writes its type string into
                        // the data type adapter. An unknown name leaves the data type adapter
                        // unchanged.
                        m_DataTypeAdap.PropertyValue = m_ColumnSet[value.ToString()] as string;
                    }
                }

                // Subscribers are notified even when the assigned value was null.
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged(this, new PropertyAdapterUpdateEventArgs(true, false));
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
                FillColumnSet();
                if (m_ColumnSet != null)
                {
                    // The choices follow the Hashtable's key order, which is not the table's
                    // column order.
                    List<string> Columns = new List<string>(m_ColumnSet.Keys.Count);
                    foreach (string Key in m_ColumnSet.Keys)
                    {
                        Columns.Add(Key);
                    }
                    return new ComboTypeConverter(Columns.ToArray(), false);
                }
                else
                {
                    // When the inputs are missing or the query failed, a plain TypeConverter is
                    // returned, so the cell has no fixed choices.
                    return new TypeConverter();
                }
            }
        }

        /// <summary>
        /// <see cref="IPropertyAdapter.ReadOnly"/>
        /// </summary>
        public override bool ReadOnly
        {
            get 
            {
                // Always editable, whatever the wrapped adapter reports.
                return false;
            }
        }

        /// <summary>
        /// <see cref="IPropertyAdapter.GetService"/>
        /// </summary>
        public override object GetService(System.Type serviceType)
        {
            // Lets callers that hold only the IPropertyAdapter get the column map; the result is
            // null if the map has not been filled.
            if (serviceType == typeof(Hashtable))
            {
                return m_ColumnSet;
            }

            return base.GetService(serviceType);
        }

        /// <summary>
        /// Property chenged event
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void PropertyChangedEvent(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Dropping the cache makes the next TypeConverter read, or the next PropertyValue set,
            // query the new table.
            m_ColumnSet = null;
            if (m_PropertyChanged != null)
            {
                m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, false));
            }
        }

        private void Invoke_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // When the view is Where, changes are not passed on. With no view adapter, they are
            // always passed on.
            if (m_ActiveConsumerAdap == null || (ActiveConsumerView)m_ActiveConsumerAdap.PropertyValue != ActiveConsumerView.Where)
            {
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, false));
                }
            }
        }

        /// <summary>
        /// Fills hash table m_ColumnSet
        /// </summary>
        private void FillColumnSet()
        {
            // Runs only while the cache is empty, so the server is queried once per table change
            // rather than on every read.
            if(this.m_ColumnSet == null)
            {
                 try
		         {
                     // The connection string, the table and a DatabaseOptions value must all be
                     // present; otherwise the cache stays null.
                     if (m_ConnStr != null && m_ConnStr.PropertyValue != null 
                        && m_TableAdap != null && m_TableAdap.PropertyValue != null
                        && m_DatabaseType != null && m_DatabaseType.PropertyValue is DatabaseOptions)
                     {
                         DataTable dt = ServerConnectionManager.SingletonInstance.ColumnsList((DatabaseOptions)m_DatabaseType.PropertyValue, m_ConnStr.PropertyValue.ToString(), m_TableAdap.PropertyValue.ToString(), true);

                        this.m_ColumnSet = new Hashtable();

                        //Fill hashtable for each remote column
                        foreach (DataColumn col in dt.Columns)
                        {
                            // The CLR type name is read in a fixed culture, mapped to a canonical
                            // type, and turned into the type string stored for the column.
                            string upperTypeName = Convert.ToString(col.DataType, CultureInfo.CreateSpecificCulture("en-US"));
                            CanonicalDataType canonicalType = ServerConnectionManager.SingletonInstance.ClrtoCanonicalDataType(upperTypeName);
                            this.m_ColumnSet.Add(col.ColumnName, ServerConnectionManager.SingletonInstance.DataTypeString(canonicalType));
                        }
                     }
                 }
                 catch(IdbcsException)
                 {
                     // Any partly filled table is discarded, so the next access tries the query
                     // again.
                     m_ColumnSet = null;
                 }
            }
        }
    }
}
