/*
 * Describes the grid's columns from a DataTable's schema. The constructor forces the table's
 * locale to en-US. ColumnInfos builds one column info per DataColumn on first access and caches
 * the list, so later schema changes are not reflected. Icon columns are drawn as images and all
 * others as labels. A column whose caption equals its name gets that name as its header at width
 * 200; otherwise the caption serves as a resource id for a localized header at width 125.
 */
using System.Collections.Generic;
using Siemens.Automation.FrameApplication.BrowsableGridSupport;
using Siemens.Automation.Basics.Browsing;
using System.Data;
using Siemens.Automation.CommonServices;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.BrowsableGrid
{
    internal class ColumnSupporter:IColumnSupport
    {
        #region IColumnSupport Member

        private DataTable m_TableData;

        private IList<BrowsableGridColumnInfo> m_ColumnInfos;
        /// <summary>
        /// Sets Locale on the caller's table itself, not on a copy, which changes how that table
        /// formats and compares values.
        /// </summary>
        public ColumnSupporter(DataTable tableData)
        {
            m_TableData = tableData;
            m_TableData.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
        }

        /// <summary>
        /// Returns null, so no default sorting is supplied.
        /// </summary>
        public IBrowsingSorter DefaultSorter
        {
            get { return null; }
        }

        public IList<BrowsableGridColumnInfo> ColumnInfos
        {
            get {
                // This is a lazy cache without synchronization: the first read fixes the set of
                // columns.
                if (m_ColumnInfos == null)
                {
                    m_ColumnInfos = CreateColumnInfos();
                }
                return m_ColumnInfos; }
        }

        /// <summary>
        /// Ignores the column info, so every column, icon columns included, gets a string editor
        /// here and a string painter from CreatePainter. The image painter exists only inside the
        /// column info.
        /// </summary>
        public CellEditor CreateEditor(BrowsableGridColumnInfo columnInfo)
        {
            return new StringCellEditor();
        }

        public CellPainter CreatePainter(BrowsableGridColumnInfo columnInfo)
        {
            return new StringCellPainter();
        }

        #endregion

        #region private methodes 
        private IList<BrowsableGridColumnInfo> CreateColumnInfos()
        {
            List<BrowsableGridColumnInfo> columnInfos = new List<BrowsableGridColumnInfo>();
            foreach (DataColumn colData in m_TableData.Columns)
            {
                CellPainter colInfo = null;
                ColumnDisplayStyle displayStyle = ColumnDisplayStyle.Label; // use this column as the label
                // Only a column typed exactly as Icon counts. A Bitmap or byte[] column falls to
                // the string branch.
                if ( colData.DataType == typeof(System.Drawing.Icon) )
                {
                    colInfo = new ImageCellPainter();
                    displayStyle = ColumnDisplayStyle.Image; // use this column as the image
                }
                else
                {
                    colInfo = new StringCellPainter();
                    displayStyle = ColumnDisplayStyle.Label; // use this column as the label
                }

                // DataColumn.Caption defaults to ColumnName when it is not set, so an untouched
                // column takes this branch. Setting Caption to a resource key moves the column to
                // the localized branch.
                if (colData.ColumnName == colData.Caption )
                {
                    BrowsableGridColumnInfo columnInfo = new BrowsableGridColumnInfo()
                    {
                        ColumnName = colData.ColumnName,
                        DisplayStyle = displayStyle,
                        ColumnWidth = 200,
                        CellPainter = colInfo,
                        ReadOnly = colData.ReadOnly
                    };
                    columnInfos.Add(columnInfo);
                }
                else
                {
                    // The caption becomes the resource id, looked up in the named resources of the
                    // named assembly. ReadOnly is copied from the column in both branches.
                    BrowsableGridColumnInfo columnInfo = new BrowsableGridColumnInfo()
                    {
                        ColumnName = colData.ColumnName,
                        DisplayStyle = displayStyle,
                        ColumnWidth = 125,
                        ResourceAssemblyName = "Siemens.Welrator.Hmi.WinCCIDB.Common",
                        ResourceId = colData.Caption,
                        ResourceName = "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources",
                        CellPainter = colInfo,
                        ReadOnly = colData.ReadOnly,
                        
                        
                    };
                    columnInfos.Add(columnInfo);
                }
            }
            return columnInfos;
        }

       #endregion

    }
}
