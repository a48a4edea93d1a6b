/*
 * Turns one DataRow into named property adapters, one per column of the row's table. The
 * constructor copies each cell into an ItemPropertyAdapter keyed by column name, so later edits to
 * the row do not reach the adapters. Properties, by contrast, reads the column names from the
 * table on every call.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using System.Collections;
using System.Data;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.BrowsableGrid
{
    internal class ItemPropertyContainer : IPropertyContainer
    {
       

        public ItemPropertyContainer(DataRow dataRow)
        {

            DataTable tableData = null;
            m_DataRow = dataRow;
            tableData = dataRow.Table;
            // Resets the locale of the shared table each time a row is wrapped.
            tableData.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            m_PropertyAdapterCollection = new Hashtable();


            foreach (DataColumn columnData in tableData.Columns)
            {
                ItemPropertyAdapter itemProperty = new ItemPropertyAdapter(columnData.DataType);
                itemProperty.PropertyValue = dataRow[columnData.ColumnName];
                // Hashtable.Add throws on a duplicate key, but DataTable column names are unique,
                // so each column maps to exactly one adapter.
                m_PropertyAdapterCollection.Add(columnData.ColumnName, itemProperty);
            }
        }

        #region IPropertyContainer Member

        public System.Collections.Generic.IList<string> Properties
        {
            get {
               IList<string> properties = new List<string>();
               foreach (DataColumn columnData in m_DataRow.Table.Columns)
                {
                    properties.Add(columnData.ColumnName );
                }
               return properties;
            }
        }

        public IPropertyAdapter this[string name]
        {
            get {
                // A missing key gives null from the Hashtable, and the as-cast keeps it null
                // rather than throwing.
                return m_PropertyAdapterCollection[name] as IPropertyAdapter;
            }
        }

        public event EventHandler ObjectChanged;

        #endregion
        private DataRow m_DataRow;

        private Hashtable m_PropertyAdapterCollection;
    }
}
