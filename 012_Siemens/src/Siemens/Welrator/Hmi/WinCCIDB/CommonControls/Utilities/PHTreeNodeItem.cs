using Common.Data;
using Siemens.ProcessHistorian.Api.v4;
using System;
using System.Data;
using System.Globalization;
using System.Resources;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    /// <summary>
    /// This class will be a data tag for TreeViewItem.
    /// </summary>
    public class PHTreeNodeItem
    {
        #region Private members..

        private bool m_ItemsBrowsed;
        private DataTable m_ItemDataTable;
        private bool m_RootBrowsed;

        #endregion Private members..

        #region Properties..

        /// <summary>
        /// Common node type for the tree node items.
        /// Its value can be 'RootNode, DataSourceNode'.
        /// </summary>
        public string NodeType { get; set; }

        /// <summary>
        /// DataSource Name.
        /// </summary>
        public string DataSourceName { get; set; }

        /// <summary>
        /// DSS ClientId.
        /// </summary>
        public ClientId DssNodeId { get; set; }

        /// <summary>
        /// DSN ClientId.
        /// </summary>
        public ClientId DsnNodeId { get; set; }

        /// <summary>
        /// Current Tag.
        /// </summary>
        public ITag Tag { get; set; }

        /// <summary>
        /// True if the items of the PH Server are browsed.
        /// </summary>
        public bool ItemsBrowsed
        {
            get { return m_ItemsBrowsed; }
            set { m_ItemsBrowsed = value; }
        }

        /// <summary>
        /// True if all the PH Server items have browsed.
        /// </summary>
        public bool RootBrowsed
        {
            get { return m_RootBrowsed; }
            set { m_RootBrowsed = value; }
        }

        /// <summary>
        /// Data table that will have PH Server items that will be displayed.
        /// </summary>
        public DataTable ItemDataTable
        {
            get { return m_ItemDataTable; }
            set { m_ItemDataTable = value; }
        }

        #endregion Properties..

        #region Constructor..

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PHTreeNodeItem()
        {
            // A new node starts with an empty table that already has its columns, so ItemDataTable
            // is never null unless a caller sets it to null.
            ItemDataTable = CreateEmptyTable();
        }

        #endregion Constructor..

        #region Methods

        /// <summary>
        /// Builds the column layout shared by every node. Captions hold resource keys rather than
        /// display text, so whoever binds the table has to resolve them. All columns are read-only,
        /// so the grid can show rows but cannot edit them.
        /// </summary>
        public static DataTable CreateEmptyTable()
        {
            DataTable table = new DataTable();

            table.Columns.Add("TagIcon");
            table.Columns["TagIcon"].Caption = "COM_TagIconLabelResX";
            table.Columns["TagIcon"].ReadOnly = true;

            table.Columns.Add("Tag");
            table.Columns["Tag"].Caption = "COM_TagLabelResX";
            table.Columns["Tag"].ReadOnly = true;
            
            table.Columns.Add("Datatype");
            table.Columns["Datatype"].Caption = "COM_DataTypeResX";
            table.Columns["Datatype"].ReadOnly = true;

            // The column names "Tag Type" and "Tag ID" contain spaces, so any filter or sort
            // expression that uses them has to wrap them in brackets.
            table.Columns.Add("Tag Type");
            table.Columns["Tag Type"].Caption = "PH_PHTagType";
            table.Columns["Tag Type"].ReadOnly = true;
            
            table.Columns.Add("Tag ID");
            table.Columns["Tag ID"].Caption = "COM_TagIDLabelResX";
            table.Columns["Tag ID"].ReadOnly = true;
            
            // Fixing the locale to en-US keeps sorting, filtering and string comparison in the
            // table the same whatever the culture of the host machine.
            table.Locale = CultureInfo.CreateSpecificCulture("en-US");
            return table;
        }

        #endregion Methods
    }

    /// <summary>
    /// These strings are shared names, such as the NodeType values RootNode and DataSourceNode. A
    /// change here has to match every place that compares against them.
    /// </summary>
    public class PHItemConstants
    {
        public const string PHItemAccessRightUnknown = "ItemUnknown";
        public const string PHItemPropertyNotAvailable = "PropertyNotAvailable";
        public const string LocalHost = "localhost";

        public const string TreeeViewRootNode = "RootNode";
        public const string TreeViewDataSourceNode = "DataSourceNode";
        public const string PHServerConfiguration = "PHServerConfiguration";
        public const string DataSource = "DataSource";
        public const string NameCapitalCaps = "Name";
        public const string DSS = "DSS";
        public const string DSN = "DSN";
        public const string Tag = "Tag";
        public const string Tags = "Tags";
        public const string TagClientId = "TagClientId";
        public const string DataType = "DataType";
        public const string TagType = "TagType";
    }
}
