/*
 * A WinForms user control that browses an OPC DA server. A tree on the left lists the server's
 * branches, and a grid on the right lists the items of the selected branch. The constructor picks
 * a view key from the type of the core object, adds the root node, connects through
 * OpcdaServerConnectStatus (which sets m_Server for every later Browse call), builds the grid and
 * wires the events. Expanding a node browses its branches into child nodes once, guarded by
 * NodeExpanded. Selecting a node browses its items once into the node's ItemDataTable, guarded by
 * ItemsBrowsed, and pushes that table to the grid. Selecting a grid row fills the public
 * properties and invokes the registered callback, and UpdateOpcdaItemBrowser resets the tree and
 * grid and reconnects.
 */
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using System;
using System.Drawing;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;

using CoreObject = Siemens.Automation.ObjectFrame.ICoreObject;
using IWorkingContext = Siemens.Automation.Basics.IWorkingContext;
using IPropertyContainer = Siemens.Automation.Basics.DataBinding.IPropertyContainer;
using PropertyAdapterUpdateEventArgs = Siemens.Automation.Basics.DataBinding.PropertyAdapterUpdateEventArgs;
using IPropertyAdapter = Siemens.Automation.Basics.DataBinding.IPropertyAdapter;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    /// <summary>
    /// This UserControl is designed to browse each of the OPCDA server and its items.
    /// </summary>
    public partial class OpcdaItemBrowser : UserControl
    {
        #region members

        // Column Width size
        private const int m_IconicColumnWidth = 18;
        /// <summary>
        /// UpdateGridProperties applies the tag width to grid columns 0 and 3 and the data type
        /// width to columns 1 and 2.
        /// </summary>
        private const int m_TagColumnWidth = 100;
        private const int m_DataTypeColumnWidth = 110;

        /// <summary>
        /// Indexes into m_ImageList, matching the order in which AddImageList adds images: 0
        /// connected, 1 folder, 2 error.
        /// </summary>
        private const int m_ConnectionFailedIcon = 2;
        private const int m_ParentFolderIcon = 0;
        private const int m_ChildFolderIcon = 1;
        // Data to populate the Browse OPC Item Window
        private TreeNode m_RootNode = null;
        /// <summary>
        /// Set by OpcRegisterCallBack and invoked from SelectionManager_Select; while null, a row
        /// selection only updates the public properties.
        /// </summary>
        private OpcItemBrowserClickCallback m_OpcItemClickCallback;
       
        private IWorkingContext m_WorkingContext = null;

        /// <summary>
        /// Not null or empty after construction, because an empty input is replaced by a resource
        /// text.
        /// </summary>
        private string m_OpcdaServerName = null;
        /// <summary>
        /// The node being expanded. UpdateOpcNodes adds children to it and AddChildNodeToParent
        /// reads its IsExpanded, so OPCDAItemBrowser_BeforeExpand sets it before calling
        /// BrowseElement.
        /// </summary>
        private TreeNode m_SelectedNode = null;
        /// <summary>
        /// Result of ServerConnect; only OpcdaServerState.Running counts as connected.
        /// </summary>
        OpcdaServerState m_ServerState;
        private string m_NodeName = string.Empty;
        private System.Windows.Forms.ImageList m_ImageList;

        /// <summary>
        /// Shared style objects. Changing FolderOpenedIconIndex on one changes the icon of every
        /// node that uses it.
        /// </summary>
        private StyleInfo m_StyleParentItem;
        private StyleInfo m_StyleChildItem;

        private Siemens.Automation.UI.Controls.Grid.Grid m_ItemBrowserGrid = null;
        private CoreObject m_CoreObject = null;
        private string m_TagName;
        private string m_DataType;
        private string m_TagAccessRights;
        /// <summary>
        /// Cached connection result. Expansion and grid updates consult it instead of reconnecting,
        /// and only the constructor and UpdateOpcdaItemBrowser refresh it.
        /// </summary>
        private bool m_ConnectStatus;
        /// <summary>
        /// Assigned in OpcdaServerConnectStatus and used by both Browse calls, so no browse can run
        /// before a connection attempt.
        /// </summary>
        private Opc.Da.Server m_Server;
        private bool m_IsArray;
        /// <summary>
        /// Overwritten before each Browse call and holds the identifier of the last browse.
        /// </summary>
        private Opc.ItemIdentifier m_ItemId;
        /// <summary>
        /// View key chosen in the constructor. "TriggerProviderDialog" selects the static
        /// CommonGrid methods. The OPCDASettingsData and OPCDAConsumerData keys pass false to the
        /// CommonGrid instance methods, and every other key passes true.
        /// </summary>
        private string m_ConnectionsView;
        private CommonGrid m_GridCreator;
        /// <summary>
        /// The core object's SelectedIndex property adapter; its PropertyChanged is forwarded to
        /// CommonHelper.OnDropGridSelection.
        /// </summary>
        private IPropertyAdapter m_SelectedRowAdap;
        /// <summary>
        /// Never added to Controls; used only as the second DoDragDrop source in
        /// GridDragDrop_BeginDrag.
        /// </summary>
        private Siemens.Automation.UI.Controls.TextBox m_ForDragnDrop;

        #endregion members

        /// <summary>
        /// The order of steps matters: InitializeComponent creates the tree, and the image list and
        /// styles must exist before ItemBrowserAddRootNode, which needs m_StyleParentItem. An
        /// IdbcsException from connecting or from the grid setup is caught, leaving the tree
        /// without a grid, adapter or expansion.
        /// </summary>
        public OpcdaItemBrowser(string opcServerName, string nodeName, string classId, CoreObject coreObject, IWorkingContext workingContext)
        {
            InitializeComponent();
            m_ForDragnDrop = new Siemens.Automation.UI.Controls.TextBox();
            // A null or empty server name becomes a resource text, so ItemBrowserAddRootNode
            // always has a label to show.
            m_OpcdaServerName = string.IsNullOrEmpty(opcServerName)
                ? Resources.OPC_NoServerNameResX
                : opcServerName;

            m_WorkingContext = workingContext;
            m_CoreObject = coreObject;
            // Maps the runtime type's full name to a view key. With a null core object or type,
            // m_ConnectionsView stays null and no grid is created.
            if (m_CoreObject != null&&
                m_CoreObject.GetObjectType() != null) {
                string objClassName = m_CoreObject.GetObjectType().FullName;
                if (!string.IsNullOrEmpty(objClassName))
                {
                    if (objClassName == typeof(OPCDAConsumerConnectionData).FullName)
                    {
                        m_ConnectionsView =
                            "Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.ConsumerConnectionView";
                    }
                    else if (objClassName == typeof(OPCDAProviderConnectionData).FullName)
                    {
                        m_ConnectionsView =
                            "Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.ProviderConnectionView";
                    }
                    else if (objClassName == typeof(DyDatabaseProviderConnectionData).FullName)
                    {
                        m_ConnectionsView =
                            "Siemens.Welrator.Hmi.WinCCIDB.DyDatabase.OPCItemsView";
                    }
                    else if (objClassName == typeof(WinCCUAProviderConnectionData).FullName)
                    {
                        m_ConnectionsView =
                            "Siemens.Welrator.Hmi.WinCCIDB.WinCCUA.ProviderOPCItemsView";
                    }
                    else if (objClassName == typeof(OPCDAConsumerData).FullName)
                    {
                        m_ConnectionsView =
                            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDAConsumerData";
                    }
                    else if (objClassName == typeof(OPCDASettingsData).FullName)
                    {
                        m_ConnectionsView =
                            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDASettingsData";
                    }
                    else if (objClassName == typeof(DyDatabaseSettingsData).FullName)
                    {
                        // DyDatabase, WinCCUA, WinCCOLEDB and PH settings all share this one key.
                        m_ConnectionsView =
                             "TriggerProviderDialog";
                    }
                    else if (objClassName == typeof(WinCCUASettingsData).FullName)
                    {
                        m_ConnectionsView =
                           "TriggerProviderDialog";
                    }
                    else if (objClassName == typeof(WinCCOLEDBSettingsData).FullName)
                    {
                        m_ConnectionsView =
                             "TriggerProviderDialog";
                    }
                    else if (objClassName == typeof(PHSettingsData).FullName)
                    {
                        m_ConnectionsView =
                           "TriggerProviderDialog";
                    }
                    else
                    {
                        // An unlisted type uses its own full name, e.g. "X.Y" gives key "X.Y",
                        // which then gets the grid built with true and drag enabled.
                        m_ConnectionsView = objClassName;
                    }
                }
            }
            m_NodeName = nodeName;
            // Image indexes must exist before InitializeStyleInfo assigns them to styles.
            AddImageList();
            InitializeStyleInfo();

            try
            {
                // add the root node to the tree
                ItemBrowserAddRootNode();
                // The root node is already in the tree, so it is shown even when the server is not
                // running; an exception here skips the grid setup.
                m_ConnectStatus = OpcdaServerConnectStatus();
                 // Create the browsable grid
                if (m_ItemBrowserGrid == null)
                {

                    // Without a working context no grid is built and m_GridCreator stays null.
                    if(m_WorkingContext != null)
                    {
                        m_GridCreator = new CommonGrid(m_WorkingContext,false);
                        if (!string.IsNullOrEmpty(m_ConnectionsView))
                        {
                            if (m_ConnectionsView == "TriggerProviderDialog")
                            {
                                // The trigger provider view uses the static overload, with no core
                                // object and no flag.
                                m_ItemBrowserGrid = CommonGrid.CreateGrid(OpcdaItemNodeInfo.CreateEmptyTable(),
                                    m_WorkingContext);
                            }
                            else if (m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDASettingsData" ||
                                m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDAConsumerData")
                            {
                                m_ItemBrowserGrid = m_GridCreator.CreateGrid(OpcdaItemNodeInfo.CreateEmptyTable(),
                            m_WorkingContext, m_CoreObject, m_ConnectionsView, false);
                            }
                            else
                            {
                                m_ItemBrowserGrid = m_GridCreator.CreateGrid(OpcdaItemNodeInfo.CreateEmptyTable(),
                                m_WorkingContext, m_CoreObject, m_ConnectionsView, true);
                            }
                        }
                    }
                    // Does nothing when no grid was created.
                    UpdateGridProperties();
                    if (m_ItemBrowserGrid != null)
                    {
                        // Unsubscribed again in Dispose.
                        m_ItemBrowserGrid.Body.SelectionManager.Select +=new SelectedEventHandler(SelectionManager_Select);                  

                        // add the grid also to the ItemBrowser
                        panelForBrowsableGrid.Controls.Add(m_ItemBrowserGrid);
                        m_ItemBrowserGrid.BaseControl.Dock = System.Windows.Forms.DockStyle.Fill;
                        // Drag is enabled for every view key except "TriggerProviderDialog"; the
                        // BeginDrag subscription is removed in Dispose.
                        if (m_ItemBrowserGrid != null && m_ItemBrowserGrid.Body != null
                            && !string.IsNullOrEmpty(m_ConnectionsView)
                            && m_ConnectionsView != "TriggerProviderDialog")
                        {
                            m_ItemBrowserGrid.Body.GridDragDrop.AllowDrag = true;
                            m_ItemBrowserGrid.Body.BaseControl.AllowDrop = true;
                            m_ItemBrowserGrid.Body.GridDragDrop.BeginDrag += new GridBeginDragEventArgs(GridDragDrop_BeginDrag);
                        }
                    }
                }

                if (m_CoreObject != null)
                {
                    // Only present when the core object's container exposes the SelectedIndex
                    // property.
                    IPropertyContainer container = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);
                    if (container != null)
                    {
                        m_SelectedRowAdap = container["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISelectedIndex.SelectedIndex"];
                    }
                }
                
                // set the root node expand with initial state
                ExpandRootNode();

                // Subscribed after the tree is expanded, so the initial expansion does not go
                // through this handler.
                if (m_SelectedRowAdap != null)
                {
                    m_SelectedRowAdap.PropertyChanged +=
                        new EventHandler<PropertyAdapterUpdateEventArgs>(SelectedRowAdap_PropertyChanged);
                }
            }
            catch (IdbcsException)
            {
                // The exception is swallowed; the assignment to classId has no other effect.
                classId = string.Empty;
            }

            // Fixed light grey background for the tree pane.
            OPCDAItemBrowserTree.BackColor = Color.FromArgb(240, 240, 240);
        }

        #region Private Functions
        /// <summary>
        /// Copies font and colours from the tree's default folder style. Parent nodes open with the
        /// connected icon (0); child nodes use the folder icon (1) both opened and as object icon.
        /// </summary>
        private void InitializeStyleInfo()
        {
            // Initialize the style info of the root node
            m_StyleParentItem = new StyleInfo();
            m_StyleParentItem.FontColor = OPCDAItemBrowserTree.FolderDefaultStyle.FontColor;
            m_StyleParentItem.FolderOpenedIconIndex = m_ParentFolderIcon;
            
            m_StyleParentItem.Font = OPCDAItemBrowserTree.FolderDefaultStyle.Font;
            m_StyleParentItem.BackColor = OPCDAItemBrowserTree.FolderDefaultStyle.BackColor;

            m_StyleChildItem = new StyleInfo();
            m_StyleChildItem.FontColor = OPCDAItemBrowserTree.FolderDefaultStyle.FontColor;
            m_StyleChildItem.FolderOpenedIconIndex = m_ChildFolderIcon;
            m_StyleChildItem.ObjectIconIndex = m_ChildFolderIcon;
            m_StyleChildItem.Font = OPCDAItemBrowserTree.FolderDefaultStyle.Font;
            m_StyleChildItem.BackColor = OPCDAItemBrowserTree.FolderDefaultStyle.BackColor;
        }

        /// <summary>
        /// The order of Add calls fixes the indexes 0, 1 and 2 that the icon constants refer to.
        /// </summary>
        private void AddImageList()
        {
            m_ImageList = new System.Windows.Forms.ImageList();
            m_ImageList.Images.Add(Resources.ico_hmi_opc_da_connected);
            m_ImageList.Images.Add(Resources.ICO_HMI_OPC_Folder);
            m_ImageList.Images.Add(Resources.ico_hmi_opc_da_error);
            OPCDAItemBrowserTree.ImageList = m_ImageList;
            OPCDAItemBrowserTree.ShowGroupLines = false;                
        }
        /// <summary>
        /// Add the root node to the OPC Item Browser
        /// </summary>
        private void ItemBrowserAddRootNode()
        {
            try
            {
                string rootNodeName;
                // The root is only added when the style exists and a server name is set; otherwise
                // m_RootNode keeps its previous value, which is null on the first call.
                if ((m_StyleParentItem != null) && (!string.IsNullOrEmpty(m_OpcdaServerName)))
                {
                    // An empty node name or "localhost" shows only the server name; server "S" on
                    // node "PC1" gives "S ( PC1 )".
                    if (!string.IsNullOrEmpty(m_NodeName) && !m_NodeName.Equals("localhost"))
                    {
                        rootNodeName = m_OpcdaServerName + " ( " + m_NodeName + " )";
                        m_RootNode = new TreeNode(rootNodeName, m_StyleParentItem,
                                          TreeViewNodeType.GroupNode);                    
                    }
                    else
                    {
                        rootNodeName = m_OpcdaServerName;
                        m_RootNode = new TreeNode(m_OpcdaServerName, m_StyleParentItem,
                                          TreeViewNodeType.GroupNode);
                    }
                    // The root's info has an empty item name and path, so expanding or selecting
                    // the root browses with an identifier built from empty strings.
                    OpcdaItemNodeInfo nodeInfo = new OpcdaItemNodeInfo(string.Empty, string.Empty, string.Empty,
                        false, false);
                    m_RootNode.Tag = nodeInfo;
                    OPCDAItemBrowserTree.Nodes.Add(m_RootNode);

                    OPCDAItemBrowserTree.CollapseAll();
                    OPCDAItemBrowserTree.ShowObjectIcons = true;
                }
            }
            catch (Exception ee)
            {
                // These four exception types are swallowed after turning icons on; anything else
                // becomes an IdbcsException, which the constructor and UpdateOpcdaItemBrowser
                // catch.
                if ((ee is InvalidOperationException) || (ee is TreeException) || (ee is IndexOutOfRangeException) || (ee is ArgumentException))
                {
                    OPCDAItemBrowserTree.ShowObjectIcons = true;
                }
                else
                {
                    throw new IdbcsException("OPC DA", ee);
                }
            }

        }


        /// <summary>
        /// Helper function to add new child node to a parent node in the OPCItem Browser tree.
        /// </summary>
        /// <param name="parentNode">The parent node for to which the new child node should be added.</param>
        /// <param name="element">Browse element to which the new child node is associated.</param>
        private void AddChildNodeToParent(TreeNode parentNode, Opc.Da.BrowseElement element)
        {
            try
            {
                TreeNode node = null;                 
                // Every child is created as a group node, so it shows an expand arrow until
                // browsing finds it has no branches.
                node = new TreeNode(element.Name, m_StyleChildItem,
                                              TreeViewNodeType.GroupNode);                
                OpcdaItemNodeInfo nodeInfo = new OpcdaItemNodeInfo(element.Name, element.ItemName, element.ItemPath, false, false);
                node.Tag = nodeInfo;
                node.CollapseAll();

                // Checks m_SelectedNode rather than parentNode; UpdateOpcNodes passes
                // m_SelectedNode as the parent, so children are added only while that node has not
                // finished expanding.
                if ((node != null) && (!m_SelectedNode.IsExpanded))
                {
                    parentNode.Nodes.Add(node);
                }

            }
            catch (Exception ee)
            {
                // Any failure, including a bad element, becomes an IdbcsException, which
                // BrowseElement swallows.
                throw new IdbcsException("OPC Item Browser", ee);
            }
        }

        /// <summary>
        /// This function expands the root node.
        /// </summary>
        private void ExpandRootNode()
        {
            // Null when ItemBrowserAddRootNode had no style or server name.
            if (m_RootNode != null)
            {
                m_RootNode.Expand();

                // Also expands the first child, if one exists.
                if (m_RootNode.Nodes.Count > 0)
                {
                    m_RootNode.Nodes[0].Expand();
                }
            }
        }



        /// <summary>
        /// This function sets the column widths and the selection mode of the item grid.
        /// </summary>
        private void UpdateGridProperties()
        {
            
            // Expects the grid body to have at least four columns; e.g. widths become 100, 110,
            // 110 and 100.
            if (m_ItemBrowserGrid != null)
            {
                m_ItemBrowserGrid.Bodies[0].Columns[0].Width = m_TagColumnWidth;
                m_ItemBrowserGrid.Bodies[0].Columns[1].Width = m_DataTypeColumnWidth;
                m_ItemBrowserGrid.Bodies[0].Columns[2].Width = m_DataTypeColumnWidth;
                m_ItemBrowserGrid.Bodies[0].Columns[3].Width = m_TagColumnWidth;            
                // One row at a time, so SelectionManager_Select reads a single selected row.
                m_ItemBrowserGrid.Body.SelectionManager.SelectionMode = SelectionMode.SingleRow;
            }
        }

        /// <summary>
        /// This function populates the tiles corresponding to the selected node.
        /// </summary>
        /// <param name="sender">Reference that raises this event.</param>
        /// <param name="e">Arguments that control click event.</param>
        private void OPCDAItemBrowser_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            bool connectStatus;
            try
            {
                TreeNode parentNode = null;
                // The first affected node is the one being expanded; with none, parentNode stays
                // null and a connected expand does nothing.
                if (e != null && e.AffectedNodes().Length > 0) 
                {
                    parentNode = e.AffectedNodes()[0];
                }
                connectStatus = m_ConnectStatus;
                if (m_StyleParentItem != null)
                {
                    // Disconnected: the root's children are removed, its icon is switched to the
                    // error image, and its flags and item table are reset, so a later connected
                    // expand or selection browses it afresh.
                    if (false == (connectStatus))
                    {
                        if (OPCDAItemBrowserTree.Nodes.Count > 0 && OPCDAItemBrowserTree.Nodes[0] != null)
                        {
                            // The root always carries an OpcdaItemNodeInfo from
                            // ItemBrowserAddRootNode.
                            OpcdaItemNodeInfo rootNodeInfo = OPCDAItemBrowserTree.Nodes[0].Tag as OpcdaItemNodeInfo;
                            if (OPCDAItemBrowserTree.Nodes[0].Nodes.Count > 0)
                            {
                                OPCDAItemBrowserTree.Nodes[0].Nodes.Clear();
                            }
                            // This mutates the shared parent style, which is why the connected
                            // branch and UpdateOpcdaItemBrowser switch it back.
                            m_StyleParentItem.FolderOpenedIconIndex = m_ConnectionFailedIcon;
                            OPCDAItemBrowserTree.Nodes[0].Style = m_StyleParentItem;
                            rootNodeInfo.NodeExpanded = false;
                            rootNodeInfo.ItemsBrowsed = false;
                            rootNodeInfo.ItemDataTable.Rows.Clear();
                            OPCDAItemBrowserTree.Nodes[0].Tag = rootNodeInfo;
                        }
                    }
                    else
                    {
                        if ((null != parentNode) && (null != parentNode.Tag))
                        {
                            OpcdaItemNodeInfo itemNodeInfo = parentNode.Tag as OpcdaItemNodeInfo;
                            // The root is recognised by its text; the folder icon is restored when
                            // a connection is available again.
                            if (parentNode.Text == m_RootNode.Text && m_StyleParentItem.FolderOpenedIconIndex == m_ConnectionFailedIcon)
                            {
                                m_StyleParentItem.FolderOpenedIconIndex = m_ParentFolderIcon;
                            }
                            // Each node is browsed once: later expands keep the existing children
                            // until NodeExpanded is reset.
                            if (!itemNodeInfo.NodeExpanded)
                            {
                                parentNode.Nodes.Clear();
                                itemNodeInfo.NodeExpanded = true;
                                // Must be set before BrowseElement, because UpdateOpcNodes and
                                // AddChildNodeToParent read m_SelectedNode.
                                m_SelectedNode = parentNode;
                                BrowseElement(parentNode, itemNodeInfo);
                            }
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                // These four types are swallowed; any other exception is rethrown with its
                // original stack trace.
                if ((ee is InvalidOperationException) || (ee is TreeException) ||
                    (ee is IndexOutOfRangeException) || (ee is ArgumentException))
                {
                    connectStatus = false;
                }
                else
                {
                    throw;
                }
                
            }
        }

        /// <summary>
        /// An IdbcsException from UpdateGridTags is swallowed, so the grid keeps its previous
        /// content.
        /// </summary>
        private void OPCItemBrowser_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateGridTags();
                
            }
            catch (IdbcsException)
            {
                sender = null;
            }
            
        }

        /// <summary>
        /// Function to update the grid tags corresponding to the selected branch node in the tree.
        /// </summary>
        private void UpdateGridTags()
        {
            bool connectStatus = this.m_ConnectStatus;
            Opc.Da.BrowseElement[] list = null;
            Opc.Da.BrowsePosition position = null;

            // Nothing happens while disconnected or when no node with info is selected.
            if ((connectStatus) && (OPCDAItemBrowserTree.SelectedNode != null)
                && (OPCDAItemBrowserTree.SelectedNode.Tag != null))
            {
                OpcdaItemNodeInfo nodeInfo = OPCDAItemBrowserTree.SelectedNode.Tag as OpcdaItemNodeInfo;
                try
                {
                    // Items are browsed once per node and cached in its ItemDataTable; later
                    // selections reuse the cached rows.
                    if (!nodeInfo.ItemsBrowsed)
                    {
                        Opc.Da.BrowseFilters filters = new Opc.Da.BrowseFilters();
                        // Leaves only, whereas UpdateOpcNodes browses branches.
                        filters.BrowseFilter = Opc.Da.browseFilter.item;
                        filters.ReturnAllProperties = true;
                        filters.ReturnPropertyValues = true;
                        this.m_ItemId = new Opc.ItemIdentifier(nodeInfo.ItemPath,
                                                                            nodeInfo.ItemName);

                        list = m_Server.Browse(this.m_ItemId, filters, out position);
                        // Get the item properties
                        if (list != null)
                        {
                            foreach (Opc.Da.BrowseElement element in list)
                            {
                                OpcItemsInfo opcItemInfo = new OpcItemsInfo();
                                // Each element becomes one row: item id, data type text, access
                                // level and name, in that order.
                                opcItemInfo = OpcItemsInfo.GetComVariable(element);
                                nodeInfo.ItemDataTable.Rows.Add(opcItemInfo.ItemId,
                                                                    opcItemInfo.GetDataType(opcItemInfo.DataType.ToString()),
                                                                    opcItemInfo.AccessLevel, opcItemInfo.Name);

                            }
                        }

                        // Set even when Browse returned null, so an empty result is not queried
                        // again.
                        nodeInfo.ItemsBrowsed = true;
                    }
                    // The grid is created here when the constructor did not create one. The new
                    // grid starts from an empty table rather than this node's rows, and no drag
                    // handler is attached here.
                    if (m_ItemBrowserGrid == null)
                    {
                        if (!string.IsNullOrEmpty(m_ConnectionsView))
                        {
                            if (m_ConnectionsView == "TriggerProviderDialog")
                            {
                                m_ItemBrowserGrid = CommonGrid.CreateGrid(OpcdaItemNodeInfo.CreateEmptyTable(),
                                    m_WorkingContext);
                            }
                            else if (m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDASettingsData" ||
                                m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDAConsumerData")
                            {
                                m_ItemBrowserGrid = m_GridCreator.CreateGrid(OpcdaItemNodeInfo.CreateEmptyTable(),
                            m_WorkingContext, m_CoreObject, m_ConnectionsView, false);
                            }
                            else
                            {
                                m_ItemBrowserGrid = m_GridCreator.CreateGrid(OpcdaItemNodeInfo.CreateEmptyTable(),
                                m_WorkingContext, m_CoreObject, m_ConnectionsView, true);
                            }
                        }
                        UpdateGridProperties();

                        if (m_ItemBrowserGrid != null)
                        {
                            m_ItemBrowserGrid.Body.SelectionManager.Select += new SelectedEventHandler(SelectionManager_Select);

                            // add the grid also to the ItemBrowser
                            panelForBrowsableGrid.Controls.Add(m_ItemBrowserGrid);
                            m_ItemBrowserGrid.BaseControl.Dock = System.Windows.Forms.DockStyle.Fill;
                        }
                    }
                    else
                    {
                        // An existing grid is refilled with this node's cached table, using the
                        // same view-key dispatch as creation.
                        if (!string.IsNullOrEmpty(m_ConnectionsView))
                        {
                            if (m_ConnectionsView == "TriggerProviderDialog")
                            {
                                CommonGrid.UpdateGrid(m_ItemBrowserGrid, nodeInfo.ItemDataTable, m_WorkingContext);
                            }
                            else if (m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDASettingsData" ||
                                m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDAConsumerData")
                            {
                                m_GridCreator.UpdateGrid(m_ItemBrowserGrid,
                            nodeInfo.ItemDataTable, m_WorkingContext, m_CoreObject, false);
                            }
                            else
                            {
                                m_GridCreator.UpdateGrid(m_ItemBrowserGrid,
                                    nodeInfo.ItemDataTable, m_WorkingContext, m_CoreObject, true);
                            }
                        }
                        UpdateGridProperties();
                    }
                }
                catch (Exception e)
                {
                    // Every failure is wrapped with its type name as message;
                    // OPCItemBrowser_SelectionChanged catches it.
                    throw new IdbcsException(e.GetType().Name, e);
                }
            }
        }


        /// <summary>
        /// Keeps a single callback; a new registration replaces the old one, and null turns
        /// notification off.
        /// </summary>
        public void OpcRegisterCallBack(OpcItemBrowserClickCallback opcItemCallBack)
        {
            m_OpcItemClickCallback = opcItemCallBack;
        }

        private void SelectionManager_Select(object sender, SelectEventArgs e)
        {
            if (e.SelectedAreas.Count > 0)
            {
                IPropertyContainer selectedRow = CommonGrid.SelectedRow(e);
                // The container only gates the update; the values themselves come from the
                // selected row.
                IPropertyContainer container = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);
                if (container != null)
                {
                    // Reads the "Tag", "Datatype" and "Access rights" cells of the selected row.
                    TagName = selectedRow["Tag"].PropertyValue as string;
                    DataType = selectedRow["Datatype"].PropertyValue as string;
                    TagAccessRights =
                        selectedRow["Access rights"].PropertyValue as string;

                    // "Array of Int16" gives IsArray true and DataType "Int16". The check matches
                    // "Array" anywhere, but the removal always cuts the first nine characters.
                    if (DataType.Contains("Array"))
                    {
                        IsArray = true;
                        DataType = DataType.Remove(0, "Array of ".Length);
                    }
                    else
                    {
                        IsArray = false;
                    }
                    // The "<Default Column>" row is not passed to the callback.
                    if (m_OpcItemClickCallback != null && TagName != "<Default Column>")
                    {
                       m_OpcItemClickCallback(TagName, TagAccessRights, DataType, IsArray);
                    }
                }
            }
        }

        private void SelectedRowAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Forwards a change of the core object's SelectedIndex to CommonHelper together with
            // the grid and its creator.
            CommonHelper.SingletonInstance.OnDropGridSelection(m_GridCreator, m_SelectedRowAdap, m_ItemBrowserGrid);
        }

        private void GridDragDrop_BeginDrag(object sender, Siemens.Automation.UI.Controls.BeginDragEventArgs e)
        {
            // Dragging needs CommonHelper to report a free text editor connection and a real tag
            // from the last row selection.
            if (CommonHelper.SingletonInstance.IsFreeTextEditorConConn(m_CoreObject) && m_ItemBrowserGrid != null
                && m_ForDragnDrop != null && !string.IsNullOrEmpty(TagName) && TagName != "<Default Column>")
            {
                // The tag is dragged twice: first with the grid as source allowing Copy, then with
                // the hidden text box allowing Copy and Scroll.
                m_ItemBrowserGrid.DoDragDrop(TagName, System.Windows.Forms.DragDropEffects.Copy);
                m_ForDragnDrop.DoDragDrop(TagName,
                    System.Windows.Forms.DragDropEffects.Copy | System.Windows.Forms.DragDropEffects.Scroll);
            }
        }


        #endregion Private Functions

        /// <summary>
        /// Function to connect to the OPC-DA Server
        /// </summary>
        /// <returns>true if the server is running; otherwise false.</returns>
        public bool OpcdaServerConnectStatus()
        {
            // Passed as null to ServerConnect.
            string status = null;
            try
            {
                OpcItemsInfo itemInfo = new OpcItemsInfo();
                m_Server = itemInfo.GetServer(this.m_OpcdaServerName, m_NodeName);
                m_ServerState = itemInfo.ServerConnect(m_Server, status);
                // Any state other than Running returns false.
                if (m_ServerState == OpcdaServerState.Running)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Every exception becomes an IdbcsException without the original as inner
                // exception.
                throw new IdbcsException();
            }
            
        }

        /// <summary>
        /// This function browses the selected node in the OPC-DA Server and populates the 
        /// child nodes corresponding to the parent node.
        /// </summary>
        /// <param name="parentNode">TreeNode which is currently expanded.</param>
        /// <param name="selectedNodeInfo">Information stored in the selected node's Tag.</param>
        private void BrowseElement(TreeNode parentNode, OpcdaItemNodeInfo selectedNodeInfo)
        {
            // A failed browse is swallowed, so the expanded node is left with whatever children
            // were added before the failure.
            try
            {
                // Start the process
                UpdateOpcNodes(parentNode, selectedNodeInfo);
            }
            catch (IdbcsException)
            {
                // browsing a node could take time like few seconds. Therefore some times
                // user may deleted the same connection before node browsing is finished
                parentNode = null;
            }
        }

        /// <summary>
        /// Browses through the OPC Server items and shows the child entries of the OPC-DA Server item.
        /// </summary>
        /// <param name="parentNode">Parent Node which is currently expanded.</param>
        /// <param name="selectedNodeInfo">Information stored in the selected node's Tag.</param>
        private void UpdateOpcNodes(TreeNode parentNode, OpcdaItemNodeInfo selectedNodeInfo)
        {
            Opc.Da.BrowseElement[] list = null;
            Opc.Da.BrowsePosition position = null;
            
            try
            {
                // A null node or info returns without browsing.
                if ((null != parentNode) && (selectedNodeInfo != null))
                {
                    Opc.Da.BrowseFilters filters = new Opc.Da.BrowseFilters();
                    // Branches only, so the tree shows folders and UpdateGridTags supplies the
                    // items.
                    filters.BrowseFilter = Opc.Da.browseFilter.branch;
                    filters.ReturnAllProperties = true;
                    filters.ReturnPropertyValues = true;
                    this.m_ItemId = new Opc.ItemIdentifier(selectedNodeInfo.ItemPath, selectedNodeInfo.ItemName);
                    list = m_Server.Browse(this.m_ItemId, filters, out position);
                    // No branches: the expand arrow is hidden and the node stays empty.
                    if ((null == list) || (list.Length == 0))
                    {
                        parentNode.ShowExpandCollapseArrowAlways = false;
                        return;
                    }

                    foreach (Opc.Da.BrowseElement element in list)
                    {
                        // Every child goes under m_SelectedNode, which
                        // OPCDAItemBrowser_BeforeExpand set to the same node it passed in.
                        parentNode = m_SelectedNode;
                        AddChildNodeToParent(parentNode, element);
                    }
                }
            }
            catch (Exception e)
            {
                // Wrapped so that BrowseElement can swallow it.
                throw new IdbcsException(e.GetType().Name, e);
            }            
        }

        /// <summary>
        /// This function reinitialises the browser for the given OPC server.
        /// </summary>
        /// <param name="opcdaServerName">Name of the OPC Server to which the opc items belong to</param>
        /// <param name="nodeName">The node name of the machine on which the opc server is located</param>
        /// <param name="classId">Class id of the server; not evaluated.</param>
        public void UpdateOpcdaItemBrowser(string opcdaServerName, string nodeName, string classId, CoreObject coreObject, IWorkingContext workingContext)
        {
            try
            {
                // Unlike the constructor, this connects before adding the root node, so a failed
                // connection leaves the tree empty.
                if (!this.IsDisposed)
                {
                    OPCDAItemBrowserTree.Nodes.Clear();
                    // Restores the icons after a previous error state changed the shared styles.
                    m_StyleParentItem.FolderOpenedIconIndex = m_ParentFolderIcon;
                    m_StyleChildItem.FolderOpenedIconIndex = m_ChildFolderIcon;
                    m_WorkingContext = workingContext;
                    m_CoreObject = coreObject;
                    // The grid is emptied using the view key from construction; the new coreObject
                    // does not change m_ConnectionsView.
                    if (!string.IsNullOrEmpty(m_ConnectionsView))
                    {
                        if (m_ConnectionsView == "TriggerProviderDialog")
                        {
                            CommonGrid.UpdateGrid(m_ItemBrowserGrid,
                                OpcdaItemNodeInfo.CreateEmptyTable(), m_WorkingContext);
                        }
                        else if (m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDASettingsData" ||
                            m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDAConsumerData")
                        {
                            m_GridCreator.UpdateGrid(m_ItemBrowserGrid,
                            OpcdaItemNodeInfo.CreateEmptyTable(), m_WorkingContext, m_CoreObject, false);
                        }
                        else
                        {
                            m_GridCreator.UpdateGrid(m_ItemBrowserGrid,
                            OpcdaItemNodeInfo.CreateEmptyTable(), m_WorkingContext, m_CoreObject, true);
                        }
                    }

                    // Same fallback as in the constructor, so the root node always has a label.
                    m_OpcdaServerName = string.IsNullOrEmpty(opcdaServerName)
                        ? Resources.OPC_NoServerNameResX
                        : opcdaServerName;
                    m_NodeName = nodeName;

                    // Check server connection
                    m_ConnectStatus = OpcdaServerConnectStatus();
                    // add the root node to the OPC Item Browser
                    ItemBrowserAddRootNode();
                    // set the root node
                    ExpandRootNode();
                }
            }
            catch (IdbcsException)
            {
                // The exception is swallowed; these parameter assignments have no further effect.
                classId = string.Empty;
                nodeName = string.Empty;
                opcdaServerName = null;
            }                
        }
    }
}
