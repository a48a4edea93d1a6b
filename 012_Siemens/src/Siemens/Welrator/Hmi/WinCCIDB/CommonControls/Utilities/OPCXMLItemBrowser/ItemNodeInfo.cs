/*
 * Bundles the state of one browser node: a node name, an item name, flags for whether the node is
 * expanded and whether its items were browsed, and a table ready to hold item rows. The
 * constructor stores the four given values and then builds the table with four read-only text
 * columns whose captions are resource-style keys.
 */
using System.Data;
using System.Globalization;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.OPCXMLItemBrowser
{
    class ItemNodeInfo
    {
        private string m_NodeName;
        private string m_ItemName;
        private bool m_NodeExpanded;
        private DataTable m_ItemDataTable;
        private bool m_ItemsBrowsed;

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
        public DataTable ItemDataTable
        {
            get { return m_ItemDataTable; }
            set { m_ItemDataTable = value; }
        }
        public bool ItemsBrowsed
        {
            get { return m_ItemsBrowsed; }
            set { m_ItemsBrowsed = value; }
        }

        public ItemNodeInfo(string nodeName, string itemName, bool nodeExpanded, bool itemBrowsed)
        {
            // Store the properties
            NodeName = nodeName;
            ItemName = itemName;
            NodeExpanded = nodeExpanded;
            ItemsBrowsed = itemBrowsed;

            // Create the data structure
            ItemDataTable = new DataTable();
            // Each column name is also the key used by the Caption and ReadOnly lookups after it,
            // so renaming a column means changing every string that indexes it.
            ItemDataTable.Columns.Add("Tag");
            ItemDataTable.Columns["Tag"].Caption = "COM_TagLabelResX";
            // A read-only column still takes values when a new row is added; only later edits to
            // an added row throw.
            ItemDataTable.Columns["Tag"].ReadOnly = true;
            ItemDataTable.Columns.Add("Datatype");
            ItemDataTable.Columns["Datatype"].Caption = "COM_DataTypeResX";
            ItemDataTable.Columns["Datatype"].ReadOnly = true;
            ItemDataTable.Columns.Add("Access rights");
            ItemDataTable.Columns["Access rights"].Caption = "COM_AccessrightsLabelResX";
            ItemDataTable.Columns["Access rights"].ReadOnly = true;
            ItemDataTable.Columns.Add("Tag ID");
            ItemDataTable.Columns["Tag ID"].Caption = "COM_TagIDLabelResX";
            ItemDataTable.Columns["Tag ID"].ReadOnly = true;
            // A fixed en-US locale makes the table's string comparisons in sorting and filtering
            // the same on every machine culture.
            ItemDataTable.Locale = CultureInfo.CreateSpecificCulture("en-US");
        }
    }
}
