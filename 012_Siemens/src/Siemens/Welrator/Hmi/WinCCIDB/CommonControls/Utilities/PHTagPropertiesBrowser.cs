using Siemens.ProcessHistorian.Api.v4;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using ICoreObject = Siemens.Automation.ObjectFrame.ICoreObject;
using UserControl = Siemens.Automation.UI.Controls.UserControl;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using TreeNode = Siemens.Automation.UI.Controls.TreeNode;
using TreeViewCancelEventArgs = Siemens.Automation.UI.Controls.TreeViewCancelEventArgs;
using SelectionMode = Siemens.Automation.UI.Controls.Grid.SelectionMode;
using ImageList = System.Windows.Forms.ImageList;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    /// <summary>
    /// This class represents the user interface of the PHTagPropertiesBrowser.
    /// </summary>
    public partial class PHTagPropertiesBrowser : UserControl
    {
        /// <summary>
        /// The tag click callback receives the tag name or its DataSource\Tag\Column path, the
        /// hyphen-free DSS, DSN and tag client ids, and a data type.
        /// </summary>
        public delegate void PHItemClickCallback(string tagName, string dSSID, string dSNID, string tagClientId, string dataType);
        /// <summary>
        /// The properties click callback receives the DataSource\Tag\Column path and the data type
        /// of the chosen column.
        /// </summary>
        public delegate void PHItemPropertiesClickCallback(string tagName, string dataType);
        private const int m_IconicColumnWidth = 10;
        private const int m_TagColumnWidth = 140;
        private const int m_DataTypeColumnWidth = 80;
        private const int m_TagClientIdColumnWidth = 200;
        /// <summary>
        /// These are indexes into m_ImageList, in the order AddImageList adds the images.
        /// </summary>
        private const int m_ConnectionFailedIcon = 2;
        private const int m_ParentFolderIcon = 0;
        private const int m_ChildFolderIcon = 1;
        private const string backWardSlash = @"\";
        private const string ColumnNamePropertyKey = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IColumnName.ColumnName";
        private const string DataTypePropertyKey = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType";
        private const string ConnectionNamePropertyKey = "Siemens.Automation.ObjectFrame.ICoreAttributes.Name";
        private const string SelectedIndexPropertyKey = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISelectedIndex.SelectedIndex";
        private const string DefaultColumn = "<Default Column>";

        private string DssID;
        private string DsnID;
        private string TagID;

        private DataTable m_PHMappingDataTable;
        private Grid m_ColumnGrid;
        string[] m_DataTypeList = null;
        internal const string ColumnName = "Column Name";
        internal const string ColumnDataType = "Data Type";
        private ViewAdapter m_ViewAdapter = null;
        // Datatable variable for Column name and Data Type grid
        private DataTable m_ColumnData = null;
        private const string Hyphen = "-";
        private const string BlankSpace = "";
        private const string PatternString = @"""{0}""";
        private CommonGrid m_GridCreator = null;
        private CommonGrid m_TagPropertiesGridCreator = null;
        private IWorkingContext m_WorkingContext;
        TextBox m_ForDragnDrop = null;
        TreeNode m_RootNode = null;
        private Grid m_ItemBrowserGrid;
        private string m_PHServerName;
        private ICoreObject m_CoreObject;
        private string m_ConnectionsView = null;
        private ImageList m_ImageList = null;
        private StyleInfo m_StyleParentItem = null;
        private StyleInfo m_StyleChildItem = null;
        private IPropertyAdapter m_SelectedRowAdap;
        private string m_TagName;
        private string m_DataType;
        private string m_TagType;
        private string m_TagClientId;
        private DataView m_filteredViewTable = null;
        private PHItemPropertiesClickCallback m_PHItemPropertiesClickCallback = null;
        private PHItemClickCallback m_PHItemClickCallback = null;

        internal static CultureInfo CultureInformation
        {
            // A new en-US culture is created on every read.
            get { return CultureInfo.CreateSpecificCulture("en-US"); }
        }

        /// <summary>
        /// Process historian Preferred language resolver to fetch the value according 
        /// to UI language chosen or supported languages.
        /// It returns object of Siemens.ProcessHistorian.PreferredLanguageResolver class
        /// </summary>
        private PreferredLanguageResolver m_resolver;
        // Connection NAme Property Adapter - to get the Connection name, 
        // on which the user had defined the Tag Name
        private IPropertyAdapter m_ConnectionNameAdapter;

        // Column Name adapter to assign the datatype of selected row
        private IPropertyAdapter m_ColumnNameAdap;
        private IPropertyAdapter m_DataTypeAdap;

        // variables is used to store the value of selected row in Tag Properties
        // panel temporarily
        private string m_SelectedRowvalue;

        private CultureInfo m_crrentLanguage;

        private PHTreeNodeItem m_tagsTreeNodeTag;

        // Property containers of the rows selected in the item browser grid
        private IPropertyContainer[] m_selectedRowsAdapters;
        private bool IsConsumerTagType;
        private bool IsProviderTagType;
        // Provider or consumer configuration object holding the offline project file
        private ICoreObject m_PhProviderConsumerCoreObject;
        // Offline project file used instead of the process historian server
        private XmlDocument m_OffLineXMLDocument;

        public string TagName
        {
            get { return m_TagName; }
            set { m_TagName = value; }
        }
        public string TagType
        {
            get { return m_TagType; }
            set { m_TagType = value; }
        }
        public string TagClientId
        {
            get { return m_TagClientId; }
            set { m_TagClientId = value; }
        }
       public string DataType
        {
            get { return m_DataType; }
            set { m_DataType = value; }
        }
        /// <summary>
        /// Creates the browser, loads the Tag Properties grid and initializes
        /// the item browser tree view and grid
        /// </summary>
        /// <param name="PHServerName"></param>
        /// <param name="coreObject"></param>
        /// <param name="workingContext"></param>
        public PHTagPropertiesBrowser(string PHServerName, ICoreObject coreObject, IWorkingContext workingContext)
        {
            InitializeComponent();
            if (coreObject != null)
            {
                m_CoreObject = coreObject;
            }
            if (workingContext != null)
            {
                m_WorkingContext = workingContext;
                m_GridCreator = new CommonGrid(m_WorkingContext, false);
                m_TagPropertiesGridCreator = new CommonGrid(m_WorkingContext, false);
                m_ForDragnDrop = new TextBox();
            }

            if (!string.IsNullOrEmpty(PHServerName))
            {
                m_PHServerName = PHServerName;
            }
            else
            {
                // An empty server name falls back to "localhost", which becomes the text of the
                // root node.
                m_PHServerName = "localhost";
            }
            m_DataTypeList = ServerConnectionManager.SingletonInstance.DataTypeList();

            //Load the grid data for column name and data type
            LoadGrid(m_CoreObject);

            IPropertyContainer container = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);
            if (container != null)
            {
                m_ColumnNameAdap = container[ColumnNamePropertyKey];
                m_DataTypeAdap = container[DataTypePropertyKey];
                m_ConnectionNameAdapter = container[ConnectionNamePropertyKey];
                m_SelectedRowAdap = container[SelectedIndexPropertyKey];
                m_ViewAdapter = new ViewAdapter();
                m_ViewAdapter.CreateFacades(this, container);
            }

            // UpdateGrid also creates m_ColumnGrid, which the code below adds to the panel.
            // m_ColumnNameAdap is read here without a null check, so the container found above
            // must exist when the grid was built.
            if (UpdateGrid(m_PHMappingDataTable))
            {
                IServiceProvider provider = (IServiceProvider)m_CoreObject;
                IPropertyContainer adapters = provider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;

                m_ColumnNameAdap.PropertyValue = adapters[ColumnNamePropertyKey].PropertyValue;
                SelectedTagPanel.Controls.Add(m_ColumnGrid);

                // for determining whether the coreobject is of type provider data
                ICoreObject providerTagType = CommonHelper.SingletonInstance.ProviderConfigFromProviderConnection(m_CoreObject);

                // for determining whether the coreobject is of type consumer data
                ICoreObject consumerTagType = CommonHelper.SingletonInstance.ConsumerConfigFromConsumerConnection(m_CoreObject);

                // These flags belong to this browser instance.
                IsConsumerTagType = CommonHelper.TypeOfProviderConsumer(consumerTagType);
                IsProviderTagType = CommonHelper.TypeOfProviderConsumer(providerTagType);
                // The Tag Properties panel is hidden only when both the consumer and the provider
                // checks are true. The same test in SelectionManager_Select makes the tag click
                // send only the tag and its ids, without a column.
                if (IsConsumerTagType && IsProviderTagType)
                {
                    SelectedTagPanel.Visible = false;
                }
                m_ColumnGrid.Dock = DockStyle.Fill;
                m_ColumnGrid.Body.SelectionManager.SelectionMode = SelectionMode.SingleCellOrRow;
            }
            if (m_SelectedRowAdap != null)
            {
                m_SelectedRowAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(SelectedRowAdap_PropertyChanged);
            }
            // Getting the current langauge to which 
            // PH should apply the preferred language resolver 
            m_crrentLanguage = System.Threading.Thread.CurrentThread.CurrentCulture;
            m_resolver = new PreferredLanguageResolver();
            m_resolver.AddLanguage(m_crrentLanguage.ToString());
            // m_CoreObject is dereferenced here without a null check, so the constructor needs a
            // non-null core object.
            if ((m_CoreObject.GetObjectType() != null))
            {
                string type = m_CoreObject.GetObjectType().FullName;
                if (!string.IsNullOrEmpty(type))
                {
                    // selecting View for the grid on the basis of ICoreObject type
                    if (type == typeof(PHConsumerConnectionData).FullName)
                    {
                        m_ConnectionsView = "Siemens.Welrator.Hmi.WinCCIDB.PH.ConsumerPHTagBrowserView";
                    }
                    else if (type == typeof(PHProviderConnectionData).FullName)
                    {
                        m_ConnectionsView = "Siemens.Welrator.Hmi.WinCCIDB.PH.ProviderPHTagBrowserView";
                    }
                }
            }

            //Add the ImageLists to the ItemBrowser TreeView                
            AddImageList();
            //Initialize TreeView Node styles
            InitializeStyleInfo();
            //Adding Root Node to ItemBrowser TreeView
            ItemBrowserAddRootNode();
            // Updating the grid properties after the grid is created
            if (m_ItemBrowserGrid == null)
            {
                if (m_WorkingContext != null)
                {
                    m_GridCreator = new CommonGrid(m_WorkingContext, false);
                    if (!string.IsNullOrEmpty(m_ConnectionsView))
                    {
                        m_ItemBrowserGrid = m_GridCreator.CreateGrid((PHTreeNodeItem.CreateEmptyTable()), m_WorkingContext, m_CoreObject, m_ConnectionsView, true);
                    }
                }
                // This runs even when no grid was created, because UpdateGridProperties does
                // nothing while the grid is null.
                UpdateGridProperties();

                if (m_ItemBrowserGrid != null)
                {
                    m_ItemBrowserGrid.Body.SelectionManager.Select += new SelectedEventHandler(SelectionManager_Select);

                    TagBrowserGrid.Controls.Add(m_ItemBrowserGrid);
                    m_ItemBrowserGrid.BaseControl.Dock = DockStyle.Fill;
                    // This also attaches GridDragDrop_BeginDrag. DragDropInitialization removes
                    // it before attaching it again, so the handler runs once per drag.
                    if ((m_ItemBrowserGrid != null) && (m_ItemBrowserGrid.Body != null) && !string.IsNullOrEmpty(m_ConnectionsView) && m_ConnectionsView != "TriggerProviderDialog")
                    {
                        m_ItemBrowserGrid.Body.GridDragDrop.AllowDrag = true;
                        m_ItemBrowserGrid.Body.BaseControl.AllowDrop = true;
                        m_ItemBrowserGrid.Body.GridDragDrop.BeginDrag += new GridBeginDragEventArgs(GridDragDrop_BeginDrag);
                    }
                }
                DragDropInitialization();
            }
            if (m_CoreObject != null)
            {
                // The property container is fetched a second time, and the selected index adapter
                // is replaced. Both handlers end up attached to this adapter.
                IPropertyContainer adapterContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);
                if (container != null)
                {
                    if (m_SelectedRowAdap != null)
                    {
                        m_SelectedRowAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(SelectedRowAdap_PropertyChanged);
                    }
                    m_SelectedRowAdap = adapterContainer[SelectedIndexPropertyKey];
                    if (m_SelectedRowAdap != null)
                    {
                        m_SelectedRowAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(SelectedRowAdap_PropertyChanged);
                    }
                }
            }
            // Expanding the root raises BeforeExpand, which fills in the data sources as soon as
            // the control is built.
            ExpandRootNode();
            if (m_SelectedRowAdap != null)
            {
                m_SelectedRowAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(SelectedTagRowAdap_PropertyChanged);
            }
        }

        #region Load Grids

        /// <summary>
        /// This creates a datatable with grid column name and data type
        /// and passes the datatable to the common grid creator
        /// </summary>
        /// <param name="coreObj">ICoreObj provides access to propertycontainers</param>
        private void LoadGrid(ICoreObject coreObj)
        {
            try
            {
                m_PHMappingDataTable = new DataTable();
                m_PHMappingDataTable.Locale = CultureInformation;
                m_PHMappingDataTable.Columns.AddRange(new DataColumn[] { new DataColumn(ColumnName), new DataColumn(ColumnDataType) });
                m_PHMappingDataTable.Columns[ColumnName].Caption = "COM_ColumnNameLabelResX";
                m_PHMappingDataTable.Columns[ColumnName].ReadOnly = true;
                m_PHMappingDataTable.Columns[ColumnDataType].Caption = "COM_DataTypeResX";
                m_PHMappingDataTable.Columns[ColumnDataType].ReadOnly = true;
                // When the connection has no parent and the data type list exists, the table keeps
                // its columns but gets no rows.
                if ((coreObj.GetParent() == null) && (m_DataTypeList != null))
                {
                    return;
                }
                else
                {
                    // LoadTagProperties indexes m_DataTypeList directly, so this branch needs a
                    // list with at least eight entries. A null list also ends up here.
                    LoadTagProperties();
                }

            }
            catch (Exception ex)
            {
                // These data errors leave the table as it stands. The locale is only set again and
                // construction goes on. Any other error is wrapped in an IdbcsException.
                if ((ex is InvalidCastException) || (ex is ArgumentException) || (ex is NoNullAllowedException) || (ex is ConstraintException))
                {
                    m_PHMappingDataTable.Locale = CultureInformation;
                }
                else
                {
                    throw (new IdbcsException("PH", ex));
                }
            }
        }
        /// <summary>
        /// This populates the Tag properties grid with fixed variant sensor values.
        /// </summary>
        private void LoadTagProperties()
        {
            // These four fixed rows make up the default Tag Properties table. The data type of
            // each row is taken by position from the server's data type list.
            m_PHMappingDataTable.Rows.Add("RealValue", m_DataTypeList[5]);
            m_PHMappingDataTable.Rows.Add("ClientID", m_DataTypeList[3]);
            m_PHMappingDataTable.Rows.Add("Quality", m_DataTypeList[3]);
            m_PHMappingDataTable.Rows.Add("TimeStamp", m_DataTypeList[7]);
        }
        #endregion

        #region UpdateGrids

        /// <summary>
        /// This updates the Tag Properties grid, or filters the item browser grid
        /// with the passed filter string value
        /// </summary>
        /// <param name="filterValue">The string value to populate in grid</param>
        public bool PopulateGrid(string filterValue)
        {
            string viewName = string.Empty;

            try
            {
                if ((m_WorkingContext != null) && (m_CoreObject != null))
                {
                    viewName = CommonHelper.GetViewName(m_CoreObject);

                    if (!string.IsNullOrEmpty(viewName))
                    {
                        // Check if a filter is applied to the grid.
                        // If no filter is applied, update Tag Properties grid as normal
                        if (string.IsNullOrEmpty(filterValue))
                        {
                            if ((m_ColumnGrid != null) && (m_ColumnGrid.Body != null))
                            {
                                m_TagPropertiesGridCreator.UpdateGrid(m_ColumnGrid, m_ColumnData, m_WorkingContext, m_CoreObject, true);
                            }
                            else
                            {
                                // The Tag Properties grid is built only once. Later calls take the
                                // branch above and update it in place, so the selection handler is
                                // attached only once.
                                m_ColumnGrid = m_TagPropertiesGridCreator.CreateGrid(m_ColumnData, m_WorkingContext, m_CoreObject, viewName, true);
                                m_ColumnGrid.Body.SelectionManager.Select += new SelectedEventHandler(ColumnGrid_SelectionChanged);
                            }
                        }
                        // If a filter is applied, update the item browser grid
                        // based on the filtered value
                        else
                        {
                            if ((m_WorkingContext != null) && (m_CoreObject != null))
                            {
                                // The typed text is escaped and followed by "*", so the filter
                                // matches tags whose name starts with that text. For example,
                                // "Tank" becomes [Tag] LIKE 'Tank*'.
                                string filterString = "[Tag] LIKE '" + EscapeFilterValue(filterValue) + "*'";
                                // The filter always runs on the full table of the data source last
                                // browsed, so each call replaces any earlier filter instead of
                                // narrowing it.
                                m_filteredViewTable = new DataView(m_tagsTreeNodeTag.ItemDataTable);
                                // Update grid based 
                                m_filteredViewTable.RowFilter = filterString;

                                if ((m_tagsTreeNodeTag.ItemDataTable != null) && (m_ItemBrowserGrid.Body != null))
                                {
                                    // ToTable copies only the rows that pass the filter, and the
                                    // grid shows that copy. The browsed table keeps all of its
                                    // rows for later filters.
                                    m_GridCreator.UpdateGrid(m_ItemBrowserGrid, m_filteredViewTable.ToTable(), m_WorkingContext, m_CoreObject, false);
                                }
                                UpdateGridProperties();
                                return true;
                            }
                            else                                
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                    return false;
                }
            }
            catch (ArgumentException)
            {
                viewName = string.Empty;
            }
            catch (OutOfMemoryException)
            {
                viewName = string.Empty;
            }
            return false;
        }
        /// <summary>
        /// Escapes the characters which have a meaning in a LIKE row filter
        /// </summary>
        /// <param name="value">The value to be used literally in the filter</param>
        private static string EscapeFilterValue(string value)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(value.Length);
            foreach (char character in value)
            {
                // In a DataView row filter, brackets and the wildcards "*" and "%" have their own
                // meaning. Wrapping each in brackets makes it match as a literal character, so
                // "A*B" becomes "A[*]B".
                if ((character == '[') || (character == ']') || (character == '*') || (character == '%'))
                {
                    builder.Append('[').Append(character).Append(']');
                }
                else if (character == '\'')
                {
                    // A single quote would end the quoted LIKE pattern, so it is doubled. For
                    // example, "O'Neil" becomes "O''Neil".
                    builder.Append("''");
                }
                else
                {
                    builder.Append(character);
                }
            }
            return builder.ToString();
        }
        /// <summary>
        /// Populating the left panel grid.
        /// </summary>
        public bool UpdateGrid(DataTable columnsDataTable)
        {
            if (columnsDataTable == null)
            {
                throw new ArgumentNullException(nameof(columnsDataTable));
            }

            // ColumnName = "Column Name", ColumnDataType = "Data Type"
            if ((!columnsDataTable.Columns.Contains(ColumnName))
                || (!columnsDataTable.Columns.Contains(ColumnDataType))
                || (columnsDataTable.Columns.Count != 2))
            {
                m_ColumnData = new DataTable();
                m_ColumnData.Columns.Add(ColumnName);
                m_ColumnData.Columns.Add(ColumnDataType);
                m_ColumnData.Columns[ColumnName].Caption = "COM_ColumnNameLabelResX";
                m_ColumnData.Columns[ColumnDataType].Caption = "COM_DataTypeResX";
                m_ColumnData.Columns[ColumnName].ReadOnly = true;
                m_ColumnData.Columns[ColumnDataType].ReadOnly = true;

                foreach (DataColumn column in columnsDataTable.Columns)
                {
                    // Each row holds the column's name and its CLR type name, for example
                    // "RealValue" and "System.Double". ColumnGrid_SelectionChanged later maps that
                    // type name to a canonical data type.
                    m_ColumnData.Rows.Add(column.ColumnName, column.DataType.ToString());
                }
            }
            else
            {
                m_ColumnData = columnsDataTable;
            }
            // The locale is fixed to en-US, whatever table was passed in.
            m_ColumnData.Locale = CultureInfo.CreateSpecificCulture("en-US");
            return PopulateGrid(string.Empty);
        }
        /// <summary>
        /// Add TreeView from where drag drop can be initiated
        /// </summary>
        private void DragDropInitialization()
        {
            if ((m_ItemBrowserGrid != null) && (m_ItemBrowserGrid.Body != null))
            {
                if (m_ItemBrowserGrid.Body.GridDragDrop != null)
                {
                    m_ItemBrowserGrid.Body.GridDragDrop.AllowDrag = true;
                    m_ItemBrowserGrid.Body.GridDragDrop.BeginDrag -= new GridBeginDragEventArgs(GridDragDrop_BeginDrag);
                    m_ItemBrowserGrid.Body.GridDragDrop.BeginDrag += new GridBeginDragEventArgs(GridDragDrop_BeginDrag);
                }
                if (m_ItemBrowserGrid.Body.BaseControl != null)
                {
                    m_ItemBrowserGrid.Body.BaseControl.AllowDrop = true;
                }
            }
        }
        #endregion

        #region ItemBrowser Tree View

        /// <summary>
        /// Add Image List to the TreeView of the ItemBrowser
        /// </summary>
        private void AddImageList()
        {
            m_ImageList = new ImageList();
            m_ImageList.Images.Add(Resources.ICO_HMI_OPC_XMLDA_Connected);
            m_ImageList.Images.Add(Resources.ICO_HMI_OPC_Folder);
            m_ImageList.Images.Add(Resources.ICO_HMI_OPC_XMLDA_Error);
            PHItemBrowserTreeView.ImageList = m_ImageList;
            PHItemBrowserTreeView.ShowGroupLines = false;
        }
        /// <summary>
        /// Initialize Style Info for TreeView nodes in ItemBrowser
        /// </summary>
        private void InitializeStyleInfo()
        {
            m_StyleParentItem = new StyleInfo();
            m_StyleParentItem.FontColor = PHItemBrowserTreeView.FolderDefaultStyle.FontColor;
            m_StyleParentItem.FolderOpenedIconIndex = 0;
            m_StyleParentItem.Font = PHItemBrowserTreeView.FolderDefaultStyle.Font;
            m_StyleParentItem.BackColor = PHItemBrowserTreeView.FolderDefaultStyle.BackColor;
            m_StyleChildItem = new StyleInfo();
            m_StyleChildItem.FontColor = PHItemBrowserTreeView.FolderDefaultStyle.FontColor;
            m_StyleChildItem.FolderOpenedIconIndex = 1;
            m_StyleChildItem.ObjectIconIndex = 1;
            m_StyleChildItem.Font = PHItemBrowserTreeView.FolderDefaultStyle.Font;
            m_StyleChildItem.BackColor = PHItemBrowserTreeView.FolderDefaultStyle.BackColor;
        }
        /// <summary>
        /// Event handler for BeforeExpand event of PHItemBrowserTreeView.
        /// It fills the nodes on the fly while expanding TreeView
        /// </summary>
        /// <param name="sender">Represents the sender of the event</param>
        /// <param name="e">Event argument</param>
        private void PHItemBrowser_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // gets the tag of the root node
                PHTreeNodeItem mydata = PHItemBrowserTreeView.SelectedNode.Tag as PHTreeNodeItem;
                string NodeType = mydata.NodeType;

                // The data sources are loaded only once per root node. The flag is set at the end
                // of the try block, and the catch block clears it, so a failed browse is tried
                // again on the next expand.
                if (NodeType == "RootNode" && !mydata.RootBrowsed)
                {
                    m_tagsTreeNodeTag = new PHTreeNodeItem();
                    m_OffLineXMLDocument = null;
                    m_tagsTreeNodeTag.NodeType = "DataSourceNode";
                    // This node holds the helper's default ids, so a live session can be opened
                    // before any data source is chosen.
                    m_tagsTreeNodeTag.DssNodeId = ProcessHistorianHelper.DssClientId;
                    m_tagsTreeNodeTag.DsnNodeId = ProcessHistorianHelper.DsnClientId;
                    m_tagsTreeNodeTag.DataSourceName = ProcessHistorianHelper.DataSourceName;

                    // gets the provider or consumer configuration of the connection
                    string connectionType = m_CoreObject.GetObjectType().FullName;
                    if (!string.IsNullOrEmpty(connectionType))
                    {
                        if (connectionType == typeof(PHProviderConnectionData).FullName)
                        {
                            m_PhProviderConsumerCoreObject = CommonHelper.SingletonInstance.ProviderConfigFromProviderConnection(m_CoreObject);
                        }
                        if (connectionType == typeof(PHConsumerConnectionData).FullName)
                        {
                            m_PhProviderConsumerCoreObject = CommonHelper.SingletonInstance.ConsumerConfigFromConsumerConnection(m_CoreObject);
                        }
                    }

                    // If an offline project file is configured, the data sources are read from it
                    if (!string.IsNullOrEmpty(Convert.ToString((m_PhProviderConsumerCoreObject.GetAttributeSet(typeof(IPHProviderData), false) as IPHProviderData).ProjectFile, CultureInformation)))
                    {
                        m_OffLineXMLDocument = new XmlDocument();
                        // Clearing the resolver stops the project file from pulling in external
                        // DTDs or entities while it loads.
                        m_OffLineXMLDocument.XmlResolver = null;
                        if ((m_PhProviderConsumerCoreObject != null) && (m_PhProviderConsumerCoreObject.GetAttributeSet(typeof(IPHProviderData), false) != null))
                        {
                            m_OffLineXMLDocument.Load(Convert.ToString((m_PhProviderConsumerCoreObject.GetAttributeSet(typeof(IPHProviderData), false) as IPHProviderData).ProjectFile, CultureInformation));
                        }
                        if (m_OffLineXMLDocument.GetElementsByTagName("PHServerConfiguration").Count > 0)
                        {
                            // Only direct children of the first PHServerConfiguration element are
                            // checked. A DataSource must have a Name, and its DSS and DSN
                            // attributes are read without a check, so a missing one throws and
                            // sends control to the catch block.
                            foreach (XmlNode dataSourceNode in m_OffLineXMLDocument.GetElementsByTagName("PHServerConfiguration")[0])
                            {
                                if ((dataSourceNode.Name == "DataSource") && (dataSourceNode.Attributes["Name"] != null))
                                {
                                    PHTreeNodeItem treeNodeTag = new PHTreeNodeItem();
                                    treeNodeTag.NodeType = "DataSourceNode";
                                    treeNodeTag.DataSourceName = dataSourceNode.Attributes["Name"].Value;
                                    treeNodeTag.DssNodeId = global::Common.Data.ClientId.FromHexString(dataSourceNode.Attributes["DSS"].Value);
                                    treeNodeTag.DsnNodeId = global::Common.Data.ClientId.FromHexString(dataSourceNode.Attributes["DSN"].Value);
                                    AddDataSourceNodeTreeView(treeNodeTag);
                                }
                            }
                        }
                    }
                    else if (ProcessHistorianHelper.OpenSessionForNode(m_tagsTreeNodeTag, false))
                    {
                        // The session is opened first and then checked to be alive. A server that
                        // is not alive throws, which hides the panel, marks the root node with the
                        // error icon and disposes the saved session.
                        if (ProcessHistorianHelper.IsPhServerAlive())
                        {
                            ProcessHistorianHelper.SaveSession();

                            foreach (IDataSourceDescriptor dataSourceInformation in ProcessHistorianHelper.Session.QueryDataSources())
                            {
                                PHTreeNodeItem treeNodeTag = new PHTreeNodeItem();
                                treeNodeTag.NodeType = "DataSourceNode";
                                // Every step of the chain can be null, so each one is checked
                                // before its Text is read.
                                if (dataSourceInformation != null && dataSourceInformation.DataSourceSystemName != null && dataSourceInformation.DataSourceSystemName.GetTextValue(1033) != null && dataSourceInformation.DataSourceSystemName.GetTextValue(1033).Text != null)
                                {
                                    treeNodeTag.DataSourceName = dataSourceInformation.DataSourceSystemName.GetTextValue(1033).Text.ToString();
                                }
                                // When a data source has both names, the name read with argument 0
                                // is read second and so replaces the one read with 1033.
                                if (dataSourceInformation != null && dataSourceInformation.DataSourceSystemName != null && dataSourceInformation.DataSourceSystemName.GetTextValue(0) != null && dataSourceInformation.DataSourceSystemName.GetTextValue(0).Text != null)
                                {
                                    treeNodeTag.DataSourceName = dataSourceInformation.DataSourceSystemName.GetTextValue(0).Text.ToString();
                                }

                                treeNodeTag.DssNodeId = dataSourceInformation.DataSourceSystemClientId;
                                treeNodeTag.DsnNodeId = dataSourceInformation.DataSourceNodeClientId;

                                // AddDataSourceNodeTreeView skips data sources without a name, so
                                // a source with neither name is never shown.
                                AddDataSourceNodeTreeView(treeNodeTag);
                            }
                        }
                        else
                        {
                            throw new Exception();
                        }
                    }

                    // This is reached only when no exception was thrown. Both the offline and the
                    // live path must finish before the root counts as browsed.
                    mydata.RootBrowsed = true;
                }
            }
            catch (Exception ex)
            {
                SelectedTagPanel.Visible = false;
                if (PHItemBrowserTreeView.Nodes.Count > 0)
                {
                    if (PHItemBrowserTreeView.Nodes[0] != null)
                    {
                        PHTreeNodeItem treeNodeTag = (PHTreeNodeItem)PHItemBrowserTreeView.Nodes[0].Tag;
                        if (PHItemBrowserTreeView.Nodes[0].Nodes.Count > 0)
                        {
                            PHItemBrowserTreeView.Nodes[0].Nodes.Clear();
                        }
                        // The shared parent style is changed, so any node that uses
                        // m_StyleParentItem shows the failed connection icon. UpdatePHItemBrowser
                        // sets it back to 0.
                        m_StyleParentItem.FolderOpenedIconIndex = m_ConnectionFailedIcon;
                        PHItemBrowserTreeView.Nodes[0].Style = m_StyleParentItem;
                        treeNodeTag.RootBrowsed = false;
                        treeNodeTag.ItemsBrowsed = false;
                        // The cached tags of the root are cleared, and any child data source nodes
                        // are removed above.
                        treeNodeTag.ItemDataTable.Rows.Clear();
                        PHItemBrowserTreeView.Nodes[0].Tag = treeNodeTag;
                    }
                }
                ProcessHistorianHelper.DisposeSavedSession();
            }
        }
        /// <summary>
        /// Adding a childnode for "ItemBrowser"
        /// </summary>
        /// <param name="dataSourceTreeNodeTag">tag for tree node</param>
        private void AddDataSourceNodeTreeView(PHTreeNodeItem dataSourceTreeNodeTag)
        {
            #region Process the datasources
            if (dataSourceTreeNodeTag.DataSourceName != null)
            {
                TreeNode childNode = new TreeNode(dataSourceTreeNodeTag.DataSourceName, m_StyleChildItem, TreeViewNodeType.BranchNode);
                childNode.Tag = dataSourceTreeNodeTag;
                childNode.CollapseAll();
                // Each browse starts the data source with an empty tag table. ItemsBrowsed stays
                // false, so the tags are loaded on first selection.
                dataSourceTreeNodeTag.ItemDataTable.Rows.Clear();

                if (childNode != null)
                {
                    if (!childNode.IsExpanded)
                    {
                        m_RootNode.Nodes.Add(childNode);
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// PHItemBrowser Selection changed event handler
        /// </summary>
        /// <param name="sender">Represents the sender of the event</param>
        /// <param name="e">Event argument</param>
        private void PHItemBrowser_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateGridTags();
            }
            catch (IdbcsException ex)
            {
                sender = null;
                throw new IdbcsException(ex.GetType().Name, ex);
            }
        }
        /// <summary>
        /// Update PH ItemBrowser Grid tags Method definition
        /// </summary>
        private void UpdateGridTags()
        {
            try
            {
                // gets the tag of the selected node
                m_tagsTreeNodeTag = PHItemBrowserTreeView.SelectedNode.Tag as PHTreeNodeItem;
                if (PHItemBrowserTreeView.SelectedNode != null)
                {
                    if (PHItemBrowserTreeView.SelectedNode.Tag != null && m_tagsTreeNodeTag.NodeType == "DataSourceNode")
                    {
                        // Tags are loaded only on the first selection of a data source. After that
                        // the cached ItemDataTable is shown again.
                        if (!m_tagsTreeNodeTag.ItemsBrowsed)
                        {
                            // Tags are read from the offline project file if one is loaded
                            if (m_OffLineXMLDocument != null)
                            {
                                // The project file is loaded again on every first selection, so
                                // changes made to the file since the root was browsed are picked
                                // up.
                                m_OffLineXMLDocument.Load(Convert.ToString((m_PhProviderConsumerCoreObject.GetAttributeSet(typeof(IPHProviderData), false) as IPHProviderData).ProjectFile, CultureInformation));
                                foreach (XmlNode dataSourceNode in m_OffLineXMLDocument.GetElementsByTagName("DataSource"))
                                {
                                    // Data sources are matched by their display text, so the node
                                    // text must equal the Name attribute in the file. Only the
                                    // first child element of the DataSource is searched for Tag
                                    // elements.
                                    if (dataSourceNode.Attributes["Name"].Value == PHItemBrowserTreeView.SelectedNode.ToString())
                                    {
                                        foreach (XmlNode tagNode in dataSourceNode.ChildNodes[0])
                                        {
                                            if ((tagNode.Name == "Tag") && (tagNode.Attributes["Name"] != null))
                                            {
                                                // Every row starts with an empty first column, which
                                                // is the narrow icon column sized in
                                                // UpdateGridProperties. The DataType, TagType and
                                                // TagClientId attributes are read without a check.
                                                m_tagsTreeNodeTag.ItemDataTable.Rows.Add(string.Empty, tagNode.Attributes["Name"].Value,
                                                                         tagNode.Attributes["DataType"].Value, tagNode.Attributes["TagType"].Value, tagNode.Attributes["TagClientId"].Value);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (ProcessHistorianHelper.IsPhServerAlive() && ProcessHistorianHelper.OpenSessionForNode(m_tagsTreeNodeTag, false))
                            {
                                using (IConfigurationDataContext context = ProcessHistorianHelper.DataStorage.CreateConfigurationDataContext())
                                {
                                    // Classes for localized text resolution.
                                    // Instance of the resolver class to resolve the LocalizedText into string
                                    string tag = string.Empty;

                                    foreach (ITag tagname in context.TagRepository.Query())
                                    {
                                        tag = FormatLocalizedText(m_resolver, tagname.Name);
                                        //Note: All the tags and fields shown are for the Welrator 
                                        // system data source. 
                                        if (!string.IsNullOrEmpty(tag))
                                        {
                                            // A tag is added only when its resolved name is
                                            // non-empty. Each of the other checks reads a ToString
                                            // result.
                                            if (!string.IsNullOrEmpty(tagname.ArchiveValueType.ToString()))
                                            {
                                                if (!string.IsNullOrEmpty(tagname.TagType.ToString()))
                                                {
                                                    if (!string.IsNullOrEmpty(tagname.Uid.ToString()))
                                                    {
                                                        m_tagsTreeNodeTag.ItemDataTable.Rows.Add(string.Empty, tag,
                                                                                 tagname.ArchiveValueType, tagname.TagType, tagname.ClientId.ToString());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }// close end using ProcessHistorianHelper.DataStorage
                            }                            
                        }
                        // The flag is set even when neither branch loaded any tags, for example
                        // when the server is down. The data source then stays empty until the root
                        // is browsed again.
                        m_tagsTreeNodeTag.ItemsBrowsed = true;
                        //Add the new grid instance for the Tags
                        if (m_ItemBrowserGrid == null)
                        {
                            // Updating the grid properties after the grid is created
                            if (!string.IsNullOrEmpty(m_ConnectionsView))
                            {
                                m_ItemBrowserGrid = m_GridCreator.CreateGrid((PHTreeNodeItem.CreateEmptyTable()), m_WorkingContext, m_CoreObject, m_ConnectionsView, true);
                            }
                            UpdateGridProperties();

                            if (m_ItemBrowserGrid != null)
                            {
                                m_ItemBrowserGrid.Body.SelectionManager.Select += new SelectedEventHandler(SelectionManager_Select);
                                TagBrowserGrid.Controls.Add(m_ItemBrowserGrid);
                                m_ItemBrowserGrid.BaseControl.Dock = DockStyle.Fill;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(m_ConnectionsView))
                            {
                                m_GridCreator.UpdateGrid(m_ItemBrowserGrid, m_tagsTreeNodeTag.ItemDataTable, m_WorkingContext, m_CoreObject, true);
                            }
                            // Updating the grid properties after the grid is created                            
                            UpdateGridProperties();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error here is only traced. The tree and grid keep whatever state they had
                // reached.
                Trace.WriteLine("Some issue with PH TagRepository or Tag diplay issue on IBrowsable grid");
            }
        }
        #endregion

        #region Programmatic Sel Change In Grid
        /// <summary>
        /// It is used to ensure that TagProperties is not empty when applying filter for TagBrowser
        /// </summary>
        /// <param name="sender">sender-object that triggered the event</param>
        /// <param name="e">EventArgs-the value to set for TagName property</param>
        private void SelectionManager_Select(object sender, SelectEventArgs e)
        {
            try
            {
                int selectedRows_Index = 0;
                // Only the first selected row is used, even when several rows are selected.
                if (e.SelectedAreas.Count > 0)
                {
                    m_selectedRowsAdapters = CommonGrid.SelectedRows(e);
                    IServiceProvider provider = (IServiceProvider)m_CoreObject;
                    IPropertyContainer adapters = provider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                    //To assert that the property container does not conatin null references
                    if (adapters != null)
                    {
                        // These keys are column names of the item browser view, and each value is
                        // cast with "as". A missing key or a value that is not a string gives
                        // null.
                        TagName = m_selectedRowsAdapters[selectedRows_Index]["Tag"].PropertyValue as string;
                        DataType = m_selectedRowsAdapters[selectedRows_Index]["Datatype"].PropertyValue as string;
                        TagType = m_selectedRowsAdapters[selectedRows_Index]["Tag Type"].PropertyValue as string;
                        TagClientId = m_selectedRowsAdapters[selectedRows_Index]["Tag ID"].PropertyValue as string;
                        m_tagsTreeNodeTag = PHItemBrowserTreeView.SelectedNode.Tag as PHTreeNodeItem;
                        if (m_PHItemClickCallback != null && TagName != DefaultColumn)
                        {
                            // Remove HypenClient from the DSN and DSS and TagClientID variable values.
                            DssID = RemoveHyphen(m_tagsTreeNodeTag.DssNodeId.ToString());
                            DsnID = RemoveHyphen(m_tagsTreeNodeTag.DsnNodeId.ToString());
                            TagID = RemoveHyphen(TagClientId);

                            // Condition which will get the provider or consumer controls
                            if (IsConsumerTagType && IsProviderTagType)
                            {
                                m_PHItemClickCallback(TagName, DssID, DsnID, TagID, DataType);
                            }
                            else
                            {
                                // Concatenate the tag name and the column name first and pass it as argument to the PHProviderControl methods
                                string strClientId = m_tagsTreeNodeTag.DataSourceName + backWardSlash + TagName + backWardSlash + m_ColumnNameAdap.PropertyValue.ToString();
                                m_PHItemClickCallback(strClientId, DssID, DsnID, TagID, m_DataTypeAdap.PropertyValue.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new IdbcsException("Process Historian Xml", ex);
            }
        }

        #endregion
        #region Properties Section

        /// <summary>
        /// Column grid selection changed event handler
        /// </summary>
        /// <param name="sender">object that triggered the event</param>
        /// <param name="e">event argument</param>
        private void ColumnGrid_SelectionChanged(object sender, SelectEventArgs e)
        {
            try
            {
                // IsDisposed is read before the null check, so a null grid throws and surfaces as
                // an IdbcsException.
                if ((!m_ColumnGrid.IsDisposed) && (m_ColumnGrid != null))
                {
                    IPropertyContainer selectedRow = CommonGrid.SelectedRow(e);
                    if ((selectedRow != null) && (m_CoreObject != null))
                    {
                        IServiceProvider provider = (IServiceProvider)m_CoreObject;
                        IPropertyContainer adapters = provider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                        if ((adapters != null) && (m_ConnectionNameAdapter != null) && (selectedRow[ColumnName] != null) && (selectedRow[ColumnName].PropertyValue != null) && (selectedRow[ColumnDataType] != null) && (selectedRow[ColumnDataType].PropertyValue != null))
                        {
                            //to fetch the data type selected
                            string strRetdata = Convert.ToString(selectedRow[ColumnDataType].PropertyValue, System.Threading.Thread.CurrentThread.CurrentCulture);

                            // Value of the selected row in Tag Properties is getting stored in a string
                            // variable temporarily.
                            // Reason : Connection name property should not be set when "Default Column" 
                            // is selected in Tag properties panel. This string variable is being used 
                            // to fix the avove scenario.
                            m_SelectedRowvalue = Convert.ToString(selectedRow[ColumnName].PropertyValue, CommonConstants.FormatProviderCultureInfo);
                            // Choosing the default column must leave the connection name, column
                            // name and data type as they are.
                            if (m_SelectedRowvalue != DefaultColumn)
                            {
                                if ((!string.IsNullOrEmpty(strRetdata)) && (adapters[ColumnNamePropertyKey] != null) && (adapters[DataTypePropertyKey] != null))
                                {
                                    // One assignment writes the selected column name to both the
                                    // connection name and the column name property.
                                    m_ConnectionNameAdapter.PropertyValue = adapters[ColumnNamePropertyKey].PropertyValue = m_SelectedRowvalue;
                                    CanonicalDataType canonicaldatatype;
                                    // The CLR type name held in the grid row is turned into a
                                    // canonical type, and then into the server's data type string,
                                    // before it is stored.
                                    canonicaldatatype = ServerConnectionManager.SingletonInstance.ClrtoCanonicalDataType(strRetdata);
                                    adapters[DataTypePropertyKey].PropertyValue = ServerConnectionManager.SingletonInstance.DataTypeString(canonicaldatatype);

                                    if ((m_DataTypeAdap != null) && (m_ColumnNameAdap != null) && (adapters[ColumnNamePropertyKey].PropertyValue != null) && (adapters[DataTypePropertyKey].PropertyValue != null))
                                    {
                                        m_DataTypeAdap.PropertyValue = adapters[DataTypePropertyKey].PropertyValue;
                                        m_ColumnNameAdap.PropertyValue = adapters[ColumnNamePropertyKey].PropertyValue;
                                        if (m_PHItemPropertiesClickCallback != null && m_SelectedRowvalue != DefaultColumn)
                                        {
                                            // Concatenate the tag name and the column name first and pass it as argument to the PHProviderControl methods.
                                            m_PHItemPropertiesClickCallback(m_tagsTreeNodeTag.DataSourceName + backWardSlash + TagName + backWardSlash + m_ColumnNameAdap.PropertyValue.ToString(), m_DataTypeAdap.PropertyValue.ToString());
                                        }                                        
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                throw new IdbcsException("Process Historian Xml", ex);
            }
        }
        /// <summary>
        /// Updates the grid properties on firing UpdateGridProperties
        /// </summary>        
        private void UpdateGridProperties()
        {
            if (m_ItemBrowserGrid != null)
            {
                ((IGridElementAccess)(m_ItemBrowserGrid.Bodies[0])).Columns[0].Width = m_IconicColumnWidth;
                ((IGridElementAccess)(m_ItemBrowserGrid.Bodies[0])).Columns[1].Width = m_TagColumnWidth;
                ((IGridElementAccess)(m_ItemBrowserGrid.Bodies[0])).Columns[2].Width = m_DataTypeColumnWidth;
                ((IGridElementAccess)(m_ItemBrowserGrid.Bodies[0])).Columns[3].Width = m_DataTypeColumnWidth;
                ((IGridElementAccess)(m_ItemBrowserGrid.Bodies[0])).Columns[4].Width = m_TagClientIdColumnWidth;

                m_ItemBrowserGrid.Body.SelectionManager.SelectionMode = SelectionMode.SingleCellOrRow;
            }
        }

        private void GridDragDrop_BeginDrag(object sender, BeginDragEventArgs e)
        {
            // Dragging is possible only for free text editor connections, and only once a tag
            // other than the default column is selected.
            if (CommonHelper.SingletonInstance.IsFreeTextEditorConConn(m_CoreObject) && (m_ItemBrowserGrid != null) && (m_ForDragnDrop != null) && !string.IsNullOrEmpty(TagName) && TagName != DefaultColumn)
            {
                // The tag name is offered as text from the grid first and then from the hidden
                // text box.
                m_ItemBrowserGrid.DoDragDrop(TagName, DragDropEffects.Copy);
                m_ForDragnDrop.DoDragDrop(TagName, DragDropEffects.Copy | DragDropEffects.Scroll);
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// To Expand The Root Node Of Grid 
        /// </summary>
        private void ExpandRootNode()
        {
            if (m_RootNode != null)
            {
                m_RootNode.Expand();
            }
        }
        /// <summary>
        /// Registers a callback method which will be invoked for updating the selected 
        /// column attributes in the connection
        /// </summary>
        /// <param name="phItemCallBack">Column grid PHItem click callback</param>
        public void PHRegisterCallBack(PHItemPropertiesClickCallback phItemCallBack)
        {
            m_PHItemPropertiesClickCallback = phItemCallBack;
        }
        /// <summary>
        /// Registers a callback method which will be invoked for updating the selected 
        /// PHtag attributes in the connection
        /// </summary>
        /// <param name="phItemPropertiesCallBack">Tag grid PHItem click callback</param>
        public void PHRegisterPropertiesCallBack(PHItemClickCallback phItemPropertiesCallBack)
        {
            m_PHItemClickCallback = phItemPropertiesCallBack;
        }
        #endregion
        #region Common Grid registration for different clients
        // Register for event
        private void SelectedTagRowAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            CommonHelper.SingletonInstance.OnDropGridSelection(m_GridCreator, m_SelectedRowAdap, m_ItemBrowserGrid);
        }

        // To Check whether the grids should be refreshed depending on the inbound or outbound binding 
        // based on the property clientUid
        private void SelectedRowAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            CommonHelper.SingletonInstance.OnDropGridSelection(m_TagPropertiesGridCreator, m_SelectedRowAdap, m_ItemBrowserGrid);
        }
        // Updates the PHbrowser user interface control for the given server and connection
        public void UpdatePHItemBrowser(string processHistorianServerName, ICoreObject coreObject, IWorkingContext workingContext)
        {
            try
            {
                if (!IsDisposed)
                {
                    // This check has been done , as sometimes splitter nodebrowser takes different server name
                    // so that will gets cleared and the root node will be added as server name
                    PHItemBrowserTreeView.Nodes.Clear();
                    // These reset the icons of the shared styles, which a failed browse may have
                    // changed to the error icon.
                    m_StyleParentItem.FolderOpenedIconIndex = 0;
                    m_StyleChildItem.FolderOpenedIconIndex = 1;
                    m_WorkingContext = workingContext;
                    m_CoreObject = coreObject;
                    if (!string.IsNullOrEmpty(m_ConnectionsView))
                    {
                        m_GridCreator.UpdateGrid(m_ItemBrowserGrid, PHTreeNodeItem.CreateEmptyTable(),
                                                 m_WorkingContext, m_CoreObject, false);
                    }
                    // With no server name, the root shows a resource text instead of "localhost",
                    // unlike the constructor.
                    m_PHServerName = string.IsNullOrEmpty(processHistorianServerName) ? Resources.OPC_NoServerNameResX :
                                                                processHistorianServerName;
                    ItemBrowserAddRootNode();
                    ExpandRootNode();
                }
            }
            catch (IdbcsException)
            {
                processHistorianServerName = string.Empty;
            }
        }
        #endregion
        /// <summary>
        /// This is used to Trim the column name by removing spaces 
        /// </summary>
        /// <param name="str">remove spaces in the string</param>
        private string FormatString(string str)
        {
            if (str == null)
            {
                return (null);
            }
            // The value is quoted and then stripped of spaces, "*", ".", quotes and backslashes at
            // both ends. For example, " Tank.1* " becomes "Tank.1", and inner characters stay.
            string formattedString = string.Format(PatternString, str);

            return (formattedString.Trim(new char[] { ' ', '*', '.', '"' ,'\\'}));
        }

        /// <summary>
        /// It is used to get the tag in Constant format for the local language defined
        /// </summary>
        /// <param name="resolver">IPreferredLanguageResolver:to get the text value according to the 
        /// language chosen or to get it according to supported language</param>
        /// <param name="lText">ILocalizedText:identifies the language of the text and returns the language it supports to that text</param>        
        private string FormatLocalizedText(IPreferredLanguageResolver resolver, ILocalizedText lText)
        {
            if (resolver == null)
            {
                // Only the resolver is required. A null text returns null, which the caller skips.
                throw new ArgumentException("resolver");
            }
            if (lText == null)
            {
                return (null);
            }
            // The text is resolved with the language added in the constructor, which is the thread
            // culture at the time the control was created.
            string formattedText = resolver.ResolveText(lText);
            return (FormatString(formattedText));

        }
        /// <summary>
        /// This is used to remove the HyphenClient ID
        /// </summary>
        /// <param name="strConvert">The item which has to be formatted for hypen</param>
        private string RemoveHyphen(string strConvert)
        {
            // Hyphen is used as a regex pattern. A literal hyphen matches only itself, so every
            // "-" is removed.
            return System.Text.RegularExpressions.Regex.Replace(strConvert, Hyphen, BlankSpace);
        }
        /// <summary>
        /// Adding rootNode forPHItemBrowser
        /// </summary>
        private void ItemBrowserAddRootNode()
        {
            try
            {
                if ((m_StyleParentItem != null) && (!string.IsNullOrEmpty(m_PHServerName)))
                {
                    // Both branches build the same root node. Only the server name that is shown
                    // differs.
                    if (!string.IsNullOrEmpty(m_PHServerName) && !m_PHServerName.Equals("localhost"))
                    {
                        m_RootNode = new TreeNode(m_PHServerName, m_StyleParentItem, TreeViewNodeType.BranchNode);
                    }
                    else
                    {
                        m_RootNode = new TreeNode(m_PHServerName, m_StyleParentItem, TreeViewNodeType.BranchNode);
                    }

                    PHTreeNodeItem treeNodeTag = new PHTreeNodeItem();
                    treeNodeTag.NodeType = "RootNode";
                    m_RootNode.Tag = treeNodeTag;
                    PHItemBrowserTreeView.Nodes.Add(m_RootNode);
                    // The tree starts collapsed. The data sources load only when the root is
                    // expanded.
                    PHItemBrowserTreeView.CollapseAll();
                    PHItemBrowserTreeView.ShowObjectIcons = true;
                }
            }
            catch (Exception ex)
            {
                // These tree errors leave the tree without the new root. Any other error is
                // wrapped in an IdbcsException.
                if ((ex is InvalidOperationException) || (ex is TreeException) || (ex is IndexOutOfRangeException) || (ex is ArgumentException))
                {
                    PHItemBrowserTreeView.ShowObjectIcons = true;
                }
                else
                {
                    throw (new IdbcsException("Process Historian", ex));
                }
            }
        }
        #region IDispose Implementation
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((m_ItemBrowserGrid != null) && (m_ItemBrowserGrid.Body != null))
                {
                    if (m_ItemBrowserGrid.Body.SelectionManager != null)
                    {
                        // A new delegate for the same target and method removes the one attached
                        // earlier.
                        m_ItemBrowserGrid.Body.SelectionManager.Select -= new SelectedEventHandler(SelectionManager_Select);
                    }
                    if (m_ItemBrowserGrid.Body.GridDragDrop != null)
                    {
                        m_ItemBrowserGrid.Body.GridDragDrop.BeginDrag -= new GridBeginDragEventArgs(GridDragDrop_BeginDrag);
                    }
                    m_ItemBrowserGrid.Dispose();
                }
                if (m_SelectedRowAdap != null)
                {
                    // Both handlers are removed from the adapter set last in the constructor.
                    m_SelectedRowAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(SelectedRowAdap_PropertyChanged);
                    m_SelectedRowAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(SelectedTagRowAdap_PropertyChanged);
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
