/*
 * Holds the state of one node in an OPC UA item browse tree: its OPC UA reference description,
 * display name, item name and path, whether it has been expanded, and whether its items have been
 * browsed. It also holds a DataTable for that node's browse results. The constructor copies each
 * argument into the matching property and gives the node a fresh table from CreateEmptyTable, so
 * ItemDataTable is not null right after construction. The properties are plain get/set wrappers
 * over the private fields and do no validation.
 */
using System.Data;
using Opc.Ua;
using System.Globalization;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
	public class OpcUAItemNodeInfo
	{
		#region Member Variables

		private string m_NodeName;
		private string m_ItemName;
		private bool m_NodeExpanded;
		private DataTable m_ItemDataTable;
		private bool m_ItemsBrowsed;
		private ReferenceDescription m_Ref;
		private string m_ItemPath;

		#endregion

		#region Constant Definitions
		private const string TagIcon = "TagIcon";
		/// <summary>
		/// These four values are the column names CreateEmptyTable adds, so changing one renames
		/// that column for every lookup by name.
		/// </summary>
		private const string Tag = "Tag";
		private const string Datatype = "Datatype";
		private const string AccessRights = "Access rights";
		private const string TagId = "Tag ID";

		#endregion

		#region Constructor

		/// <summary>
		/// The constructor
		/// 
		/// </summary>
		/// <param name="refNodeDesc"></param>
		/// <param name="nodeName"></param>
		/// <param name="itemName"></param>
		/// <param name="itemPath"></param>
		/// <param name="nodeExpanded"></param>
		/// <param name="itemBrowsed"></param>
		public OpcUAItemNodeInfo(ReferenceDescription refNodeDesc,
								 string nodeName,
								 string itemName,
								 string itemPath,
								 bool nodeExpanded,
								 bool itemBrowsed)
		{
			NodeRefrenceDescription = refNodeDesc;
			NodeName = nodeName;
			ItemName = itemName;
			ItemPath = itemPath;
			NodeExpanded = nodeExpanded;
			ItemsBrowsed = itemBrowsed;
			// Each instance builds its own table, so rows added for one node never show up in
			// another node's results.
			ItemDataTable = CreateEmptyTable();
		}
		#endregion

		#region Properties

		public string ItemPath
		{
			get
			{
				return m_ItemPath;
			}
			set
			{
				m_ItemPath = value;
			}
		}

		public string NodeName
		{
			get
			{
				return m_NodeName;
			}
			set
			{
				m_NodeName = value;
			}
		}

		public string ItemName
		{
			get
			{
				return m_ItemName;
			}
			set
			{
				m_ItemName = value;
			}
		}

		public bool NodeExpanded
		{
			get
			{
				return m_NodeExpanded;
			}
			set
			{
				m_NodeExpanded = value;
			}
		}

		public DataTable ItemDataTable
		{
			get
			{
				return m_ItemDataTable;
			}
			set
			{
				m_ItemDataTable = value;
			}
		}

		public bool ItemsBrowsed
		{
			get
			{
				return m_ItemsBrowsed;
			}
			set
			{
				m_ItemsBrowsed = value;
			}
		}

		public ReferenceDescription NodeRefrenceDescription
		{
			get
			{
				return m_Ref;
			}
			set
			{
				m_Ref = value;
			}
		}

		#endregion

		#region Public Static methods
		// creates and returns a data table with the structure of a table used to represent the browse results.		
		public static DataTable CreateEmptyTable()
		{
			// create a table with the structure needed to show the results.
			DataTable emptyTable = new DataTable();
			// Columns.Add with only a name creates a string column. Marking each column ReadOnly
			// means a cell cannot be changed once its row is in the table. The Caption is a
			// separate string from the name used to index the column.
			emptyTable.Columns.Add(Tag);
			emptyTable.Columns[Tag].Caption = "COM_TagLabelResX";
			emptyTable.Columns[Tag].ReadOnly = true;

			emptyTable.Columns.Add(Datatype);
			emptyTable.Columns[Datatype].Caption = "COM_DataTypeResX";
			emptyTable.Columns[Datatype].ReadOnly = true;

			emptyTable.Columns.Add(AccessRights);
			emptyTable.Columns[AccessRights].Caption = "COM_AccessrightsLabelResX";
			emptyTable.Columns[AccessRights].ReadOnly = true;

			emptyTable.Columns.Add(TagId);
			emptyTable.Columns[TagId].Caption = "COM_TagIDLabelResX";
			emptyTable.Columns[TagId].ReadOnly = true;
            // Fixing the locale makes sorting, filtering and string comparison in the table follow
            // en-US, whatever culture the machine uses.
            emptyTable.Locale = CultureInfo.CreateSpecificCulture("en-US");

			return emptyTable;
		}

		#endregion

	}
}
