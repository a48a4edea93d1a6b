/*
 * Holds the state of one node in an OPC item tree: its names and item path, whether it has been
 * expanded, whether its items have been browsed, and a table of the items found. Every new
 * instance gets its own empty four-column table from CreateEmptyTable, so ItemDataTable is not
 * null unless it is set to null later. CreateEmptyTable is static, so other code can build tables
 * with the same layout.
 */
using System.Data;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    public class OpcdaItemNodeInfo
    {
        private string m_NodeName;
        private string m_ItemName;
        private bool m_NodeExpanded;
        /// <summary>
        /// Starts as a fresh empty table for each node, so rows added to one node never appear in
        /// another.
        /// </summary>
        private DataTable m_ItemDataTable;
        /// <summary>
        /// Set only through the constructor or the property. Nothing in this class changes it after
        /// browsing.
        /// </summary>
        private bool m_ItemsBrowsed;
        private string m_ItemPath;

        public string ItemPath{
            get { return m_ItemPath; }
            set { m_ItemPath = value; }
        }
        public string NodeName
        {
            get { return m_NodeName; }
            set { m_NodeName = value; }
        }
       
         public string ItemName
         {
             get { return m_ItemName; }
             set { m_ItemName = value; }
         }
         public bool NodeExpanded
        {
            get { return m_NodeExpanded; }
            set { m_NodeExpanded = value; }
        }
        public System.Data.DataTable ItemDataTable {
            get { return m_ItemDataTable; }
            set { m_ItemDataTable = value; }
        }
        public bool ItemsBrowsed
        {
            get { return m_ItemsBrowsed; }
            set { m_ItemsBrowsed = value; }
        }
        /// <summary>
        /// The itemPath argument is stored in ItemPath.
        /// </summary>
        public OpcdaItemNodeInfo(string nodeName, string itemName, string itemPath, bool nodeExpanded, bool itemBrowsed)
        {
            this.NodeName = nodeName;
            this.ItemName = itemName;
            this.ItemPath = itemPath;
            this.NodeExpanded = nodeExpanded;
            this.ItemsBrowsed = itemBrowsed;
            this.ItemDataTable = CreateEmptyTable();
        }

        /// <summary>
        /// Columns are created in the order Tag, Datatype, Access rights, Tag ID, so positional row
        /// values must follow that order. The column names are the lookup keys, and the captions
        /// hold separate identifier strings. ReadOnly stops cells from being edited after their row
        /// is added, but new rows can still be added.
        /// </summary>
        public static System.Data.DataTable CreateEmptyTable()
        {
            DataTable OpcdaItemDataTable= new DataTable();
            OpcdaItemDataTable.Columns.Add("Tag");
            OpcdaItemDataTable.Columns["Tag"].Caption = "COM_TagLabelResX";
            OpcdaItemDataTable.Columns["Tag"].ReadOnly = true;
            OpcdaItemDataTable.Columns.Add("Datatype");
            OpcdaItemDataTable.Columns["Datatype"].Caption = "COM_DataTypeResX";
            OpcdaItemDataTable.Columns["Datatype"].ReadOnly = true;
            OpcdaItemDataTable.Columns.Add("Access rights");
            OpcdaItemDataTable.Columns["Access rights"].Caption = "COM_AccessrightsLabelResX";
            OpcdaItemDataTable.Columns["Access rights"].ReadOnly = true;
            OpcdaItemDataTable.Columns.Add("Tag ID");
            OpcdaItemDataTable.Columns["Tag ID"].Caption = "COM_TagIDLabelResX";
            OpcdaItemDataTable.Columns["Tag ID"].ReadOnly = true;
            // A fixed en-US locale keeps string comparison and sorting in the table the same on
            // every machine culture.
            OpcdaItemDataTable.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");

            return OpcdaItemDataTable;
        }

    }
}
