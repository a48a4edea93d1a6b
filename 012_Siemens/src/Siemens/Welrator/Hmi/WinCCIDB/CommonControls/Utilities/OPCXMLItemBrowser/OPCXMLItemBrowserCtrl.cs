/*
 * Shows an OPC XML server's address space as a tree on the left and, on the right, a grid of the
 * items under the selected branch, and reports a picked item through a registered callback. The
 * constructor and UpdateOpcXmlItemBrowser both probe the server address with an HTTP request, and
 * only a successful probe creates the data access proxy. Every later browse first asks that proxy
 * for the server state and does nothing useful unless the server reports running. Expanding a node
 * browses its child branches once, and selecting a node browses its leaf items once into that
 * node's own table, which the single shared grid then shows. Selecting a grid row copies tag, data
 * type and access rights into the public properties, and those values feed both the callback and
 * drag and drop.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;

using UserControl = Siemens.Automation.UI.Controls.UserControl;
using TreeNode = Siemens.Automation.UI.Controls.TreeNode;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using SelectionMode = Siemens.Automation.UI.Controls.Grid.SelectionMode;
using TreeViewCancelEventArgs = Siemens.Automation.UI.Controls.TreeViewCancelEventArgs;
using TreeViewCancelEventHandler = Siemens.Automation.UI.Controls.TreeViewCancelEventHandler;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.OPCXMLItemBrowser
{
    /// <summary>
    /// User control whose state sits in fields that all handlers share. The proxy and request
    /// handle exist only after a successful page probe, and m_ConnectionsView, fixed in the
    /// constructor, chooses the last flag passed to every CreateGrid and UpdateGrid call.
    /// </summary>
    public class OpcXmlItemBrowserCtrl : UserControl
    {
        #region Constants
            /// <summary>
            /// Flag that GetDataTypeIndex puts into array type indices and GetStringDataType
            /// removes with XOR: 8195 ^ 8192 gives 3, the same list entry that "int" maps to.
            /// </summary>
            private const int m_ArrayDataTypeValue = 8192;
            /// <summary>
            /// Indices above this count as arrays in GetStringDataType. Every scalar index from
            /// GetDataTypeIndex is at most 21 and every array index is at least 8194, so the split
            /// is unambiguous for them.
            /// </summary>
            private const int m_NonArrayVariantDatatype = 23;
            private const int m_IconicColumnWidth = 18;
            /// <summary>
            /// Applied by UpdateGridProperties: the tag width goes to the first and fourth columns
            /// and the data type width to the second and third.
            /// </summary>
            private const int m_TagColumnWidth = 100;
            private const int m_DataTypeColumnWidth = 110;
            /// <summary>
            /// Icon indices point into the image list in the order AddImageList adds the images: 0
            /// is the connected server icon, 1 the folder icon and 2 the error icon.
            /// </summary>
            private const int m_ConnectionFailedIcon = 2;
            private const int m_ParentFolderIcon = 0;
            private const int m_ChildFolderIcon = 1;
            /// <summary>
            /// Request handle sent with every GetStatus and Browse call. It is copied into
            /// m_ClientRequestHandle only after the page probe succeeds.
            /// </summary>
            private const string m_OpcXmlClientHandle = "OPCXML_RequestHandle";
            /// <summary>
            /// Access right strings as the server returns them, which GetAccessRights turns into
            /// display text. They must stay constants to serve as switch labels.
            /// </summary>
            private const string m_OpcXmlAccessRightReadable = "readable";
            private const string m_OpcXmlAccessRightWritable = "writable";
            private const string m_OpcXmlAccessRightReadWritable = "readWritable";
        #endregion

        #region Delegate
            /// <summary>
            /// Callback invoked on grid row selection with the row's tag, access rights and data
            /// type, in that order.
            /// </summary>
            public delegate void OpcXmlItemBrowserClickCallback(string tagName, string tagAccessRights, string dataType);
        #endregion

        #region Members
            private OpcXmlItemBrowserClickCallback m_OpcXmlClickCallback;
            private IWorkingContext m_WorkingContext;
            private string m_OpcXmlServerName;
            private string m_ClientRequestHandle;
            /// <summary>
            /// Proxy for the server. It stays null until GetPageStatus gets an OK reply, and
            /// UpdateOpcXmlItemBrowser resets it to null before probing again.
            /// </summary>
            private OPCXML_DataAccess m_OpcXmlDataAcess;
            /// <summary>
            /// Filled by each GetStatus call. m_ReplyBase below is also overwritten by each branch
            /// browse.
            /// </summary>
            private ServerStatus m_ServerStatus;
            private ReplyBase m_ReplyBase;
            /// <summary>
            /// Outcome of the last page probe. Only Success lets OpcXmlGetStatus talk to the
            /// server.
            /// </summary>
            private WebExceptionStatus m_PageStatus = WebExceptionStatus.UnknownError;
            /// <summary>
            /// Display names indexed by the values GetDataTypeIndex returns, fetched once when the
            /// control is constructed.
            /// </summary>
            private string[] m_DataTypes = ServerConnectionManager.SingletonInstance.DataTypeList();
            private ImageList m_ImageList;
            /// <summary>
            /// Style objects shared by every node built with them. BeforeExpand switches the parent
            /// style's opened icon to the error image when the server fails and back when it runs.
            /// </summary>
            private StyleInfo m_StyleParentItem;
            private StyleInfo m_StyleChildItem;
            /// <summary>
            /// Server node whose text is the server address. BeforeExpand compares node text
            /// against it to recognise the root.
            /// </summary>
            private TreeNode m_RootNode;
            /// <summary>
            /// Single grid reused for every node's item table. It is created in the constructor
            /// when a working context exists, otherwise on the first node selection.
            /// </summary>
            private Siemens.Automation.UI.Controls.Grid.Grid m_ItemBrowserGrid;
            private ICoreObject m_CoreObject;
            /// <summary>
            /// Values of the last selected grid row, set by SelectionManager_Select and read by the
            /// callback and by drag start.
            /// </summary>
            private string m_TagName;
            private string m_DataType;
            private string m_TagAccessRights;
            /// <summary>
            /// Passed to CreateGrid. It also decides the last grid flag: false for the consumer
            /// data and settings data views, true for all others, including when it stays null.
            /// </summary>
            private string m_ConnectionsView;
            private CommonGrid m_GridCreator;
            /// <summary>
            /// Adapter for the core object's selected index property. Its changes are forwarded to
            /// the helper that applies them to the grid, and Dispose detaches it.
            /// </summary>
            private IPropertyAdapter m_SelectedRowAdap;
            /// <summary>
            /// Text box never added to the layout, used as a second drag source in
            /// GridDragDrop_BeginDrag.
            /// </summary>
            private TextBox m_ForDragnDrop;
            private System.ComponentModel.IContainer components;
            private Siemens.Automation.UI.Controls.TreeView OpcXmlItemBrowserTreeView;
            private Siemens.Automation.UI.Controls.Panel ForBrowsableGridPanel;
            private Siemens.Automation.UI.Controls.SpeedySplitter ItemBrowserSpeedySplitter;
        #endregion

        #region Properties
            /// <summary>
            /// Public so the host can read the last picked item. The setters only store the value
            /// and raise no notification.
            /// </summary>
            public string TagName
            {
                set
                {
                    m_TagName = value;
                }
                get 
                {
                    return m_TagName;
                }
            }

            public string TagAccessRights
            {
                set
                {
                    m_TagAccessRights = value;
                }
                get 
                {
                    return m_TagAccessRights;
                }
            }

            public string DataType
            {
                set
                {
                    m_DataType = value;
                }
                get 
                {
                    return m_DataType;
                }
            }
        #endregion

        #region Constructor
            /// <summary>
            /// Builds the control for one server address and core object. The order matters:
            /// ItemBrowserAddRootNode needs the style from InitializeStyleInfo and the images from
            /// AddImageList, and the page probe must create the proxy before the root is expanded
            /// and browsed.
            /// </summary>
            public OpcXmlItemBrowserCtrl(string opcxmlServerName, ICoreObject coreObject, IWorkingContext workingContext)
            {
                InitializeComponent();
                m_GridCreator = new CommonGrid(m_WorkingContext, false);
                m_ForDragnDrop = new TextBox();
                m_OpcXmlServerName = opcxmlServerName;
                m_WorkingContext = workingContext;
                m_CoreObject = coreObject;
                // Maps the core object's type to a view name. Any other type leaves
                // m_ConnectionsView null, which later counts as a non-consumer view.
                if (m_CoreObject.GetObjectType() != null)
                {
                    string strType = m_CoreObject.GetObjectType().FullName;
                    if (!string.IsNullOrEmpty(strType))
                    {
                        if (strType == typeof(OPCXMLConsumerConnectionData).FullName)
                        {
                            m_ConnectionsView = "Siemens.Welrator.Hmi.WinCCIDB.OPCXML.ConsumerConnectionView";
                        }
                        else if (strType == typeof(OPCXMLProviderConnectionData).FullName)
                        {
                            m_ConnectionsView = "Siemens.Welrator.Hmi.WinCCIDB.OPCXML.ProviderConnectionView";
                        }
                        else if (strType == typeof(OPCXMLConsumerData).FullName)
                        {
                            m_ConnectionsView = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCXMLConsumerData";
                        }
                        else if (strType == typeof(OPCXMLSettingsData).FullName)
                        {
                            m_ConnectionsView = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCXMLSettingsData";
                        }
                    }
                }
                AddImageList();
                InitializeStyleInfo();
                GetPageStatus();
                ItemBrowserAddRootNode();
                // An empty table with the expected four columns is bound at once, so the grid
                // exists before any node has been browsed.
                if (m_ItemBrowserGrid == null)
                {
                    if (m_WorkingContext != null)
                    {
                        // Consumer data and settings data views pass false as the last argument;
                        // connection views and unmatched types pass true.
                        if (m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCXMLConsumerData" || m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCXMLSettingsData")
                        {
                            m_ItemBrowserGrid = m_GridCreator.CreateGrid(CreateEmptyTable(), m_WorkingContext, m_CoreObject, m_ConnectionsView, false);
                        }
                        else
                        {
                            m_ItemBrowserGrid = m_GridCreator.CreateGrid(CreateEmptyTable(), m_WorkingContext, m_CoreObject, m_ConnectionsView, true);
                        }
                    }
                    // If no working context was given, no grid is created and the lines that
                    // follow are skipped.
                    if (m_ItemBrowserGrid != null)
                    {
                        // Same setup sequence as the lazy grid creation in
                        // OpcXmlItemBrowser_SelectionChanged, so a change here must also be made
                        // there.
                        UpdateGridProperties();
                        m_ItemBrowserGrid.Body.SelectionManager.Select += new SelectedEventHandler(SelectionManager_Select);
                        ForBrowsableGridPanel.Controls.Add(m_ItemBrowserGrid);
                        m_ItemBrowserGrid.BaseControl.Dock = DockStyle.Fill;
                        DragDropInitialization();
                    }
                }
                if (m_CoreObject != null)
                {
                    // The adapter is looked up by its full property path. If the container or the
                    // property is absent, no change notification is wired.
                    IPropertyContainer propContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);
                    if (propContainer != null)
                    {
                        m_SelectedRowAdap = propContainer[@"Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISelectedIndex.SelectedIndex"];
                    }
                }
                // Runs last, so that any browse it triggers finds the proxy, grid and adapter
                // already in place.
                ExpandRootNode();
                if (m_SelectedRowAdap != null)
                {
                    m_SelectedRowAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(SelectedRowAdap_PropertyChanged);
                }
            }
        #endregion

        #region Private functions
            /// <summary>
            /// Expands the server node and then its first child. Any failure comes back to the
            /// caller wrapped in IdbcsException.
            /// </summary>
            private void ExpandRootNode()
            {
                try
                {
                    if (m_RootNode != null)
                    {
                        m_RootNode.Expand();
                        if (m_RootNode.Nodes.Count > 0)
                        {
                            // Opening the first child as well shows one level of branches below
                            // the server without user action. It runs only when expanding the root
                            // left child nodes in place.
                            m_RootNode.Nodes[0].Expand();
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new IdbcsException("OPC Xml Item Browser", e);
                }
            }

            /// <summary>
            /// SelectionManager_Select reads the Tag, Datatype and Access rights columns by name,
            /// and browse rows supply their values in Tag, Datatype, Access rights, Tag ID order.
            /// Renaming or reordering these columns breaks both. All columns are read-only, so the
            /// grid only displays values.
            /// </summary>
            private DataTable CreateEmptyTable()
            {
                DataTable dataTable = new DataTable();

                dataTable.Columns.Add("Tag");
                dataTable.Columns["Tag"].Caption = "COM_TagLabelResX";
                dataTable.Columns["Tag"].ReadOnly = true;

                dataTable.Columns.Add("Datatype");
                dataTable.Columns["Datatype"].Caption = "COM_DataTypeResX";
                dataTable.Columns["Datatype"].ReadOnly = true;

                dataTable.Columns.Add("Access rights");
                dataTable.Columns["Access rights"].Caption = "COM_AccessrightsLabelResX";
                dataTable.Columns["Access rights"].ReadOnly = true;

                dataTable.Columns.Add("Tag ID");
                dataTable.Columns["Tag ID"].Caption = "COM_TagIDLabelResX";
                dataTable.Columns["Tag ID"].ReadOnly = true;
                // A fixed en-US locale makes the table's culture-dependent comparisons independent
                // of the user's regional settings.
                dataTable.Locale = CultureInfo.CreateSpecificCulture(@"en-US");
                return dataTable;
            }

            /// <summary>
            /// Runs after each CreateGrid and UpdateGrid so widths and selection mode are applied
            /// to the columns of the newly bound table. It indexes four columns, matching the
            /// four-column tables used here.
            /// </summary>
            private void UpdateGridProperties()
            {
                if (m_ItemBrowserGrid != null)
                {
                    m_ItemBrowserGrid.Bodies[0].Columns[0].Width = m_TagColumnWidth;
                    m_ItemBrowserGrid.Bodies[0].Columns[1].Width = m_DataTypeColumnWidth;
                    m_ItemBrowserGrid.Bodies[0].Columns[2].Width = m_DataTypeColumnWidth;
                    m_ItemBrowserGrid.Bodies[0].Columns[3].Width = m_TagColumnWidth;
                    m_ItemBrowserGrid.Body.SelectionManager.SelectionMode = SelectionMode.CellRow;
                }
            }

            /// <summary>
            /// Enables dragging from the grid body and sends drag start to GridDragDrop_BeginDrag.
            /// Each part is skipped when the grid lacks the matching object.
            /// </summary>
            private void DragDropInitialization()
            {
                if ((m_ItemBrowserGrid != null) && (m_ItemBrowserGrid.Body != null))
                {
                    if (m_ItemBrowserGrid.Body.GridDragDrop != null)
                    {
                        m_ItemBrowserGrid.Body.GridDragDrop.AllowDrag = true;
                        m_ItemBrowserGrid.Body.GridDragDrop.BeginDrag += new GridBeginDragEventArgs(GridDragDrop_BeginDrag);
                    }
                    if (m_ItemBrowserGrid.Body.BaseControl != null)
                    {
                        m_ItemBrowserGrid.Body.BaseControl.AllowDrop = true;
                    }
                }
            }
        #endregion

        #region Public functions
            /// <summary>
            /// Replaces any earlier callback, since only one is held. Until this is called,
            /// selections still update the properties but notify nobody.
            /// </summary>
            public void OpcXmlRegisterCallBack(OpcXmlItemBrowserClickCallback opcxmlCallBack)
            {
                this.m_OpcXmlClickCallback = opcxmlCallBack;
            }
        #endregion

        #region OPCXML Item Browser Tree Functions
            /// <summary>
            /// Copies font and colours from the tree's default folder style, so both styles look
            /// like ordinary folders and differ only in icons. The parent opens with the connected
            /// server icon; the child uses the folder icon whether open or closed.
            /// </summary>
            private void InitializeStyleInfo()
            {
                //Intializing the parent item's styleinfo
                m_StyleParentItem = new StyleInfo();
                m_StyleParentItem.FontColor = OpcXmlItemBrowserTreeView.FolderDefaultStyle.FontColor;
                m_StyleParentItem.FolderOpenedIconIndex = m_ParentFolderIcon;
                m_StyleParentItem.Font = OpcXmlItemBrowserTreeView.FolderDefaultStyle.Font;
                m_StyleParentItem.BackColor = OpcXmlItemBrowserTreeView.FolderDefaultStyle.BackColor;

                //Intializing the child item's styleinfo
                m_StyleChildItem = new StyleInfo();
                m_StyleChildItem.FontColor = OpcXmlItemBrowserTreeView.FolderDefaultStyle.FontColor;
                m_StyleChildItem.FolderOpenedIconIndex = m_ChildFolderIcon;
                m_StyleChildItem.ObjectIconIndex = m_ChildFolderIcon;
                m_StyleChildItem.Font = OpcXmlItemBrowserTreeView.FolderDefaultStyle.Font;
                m_StyleChildItem.BackColor = OpcXmlItemBrowserTreeView.FolderDefaultStyle.BackColor;
            }

            /// <summary>
            /// The add order fixes the icon indices named by the constants, so inserting an image
            /// here shifts them.
            /// </summary>
            private void AddImageList()
            {
                //Adding images
                m_ImageList = new ImageList();
                m_ImageList.Images.Add(Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.ICO_HMI_OPC_XMLDA_Connected);
                m_ImageList.Images.Add(Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.ICO_HMI_OPC_Folder);
                m_ImageList.Images.Add(Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.ICO_HMI_OPC_XMLDA_Error);
                OpcXmlItemBrowserTreeView.ImageList = m_ImageList;
                OpcXmlItemBrowserTreeView.ShowGroupLines = false;
            }

            /// <summary>
            /// Probes the server address with a plain HTTP request and, only on a 200 reply,
            /// creates the proxy and sets the request handle. Web errors keep their own status, a
            /// malformed address becomes NameResolutionFailure, the listed request errors become
            /// UnknownError, and anything else is rethrown wrapped.
            /// </summary>
            private void GetPageStatus()
            {
                // Set before the try, so a null address, a non-OK code returned without an
                // exception, or any early exit reports a connection failure. This also prevents a
                // stale success from an earlier probe from surviving.
                m_PageStatus = WebExceptionStatus.ConnectFailure;
                HttpWebResponse httpWebResponse = null;
                try
                {
                    if (m_OpcXmlServerName != null)
                    {
                        HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(m_OpcXmlServerName);
                        if (httpWebRequest != null)
                        {
                            httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                            if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                            {
                                // The proxy is created only here. Every other outcome leaves
                                // m_OpcXmlDataAcess as it was, which after UpdateOpcXmlItemBrowser
                                // is null.
                                m_PageStatus = WebExceptionStatus.Success;
                                m_OpcXmlDataAcess = new OPCXML_DataAccess();
                                m_OpcXmlDataAcess.Url = m_OpcXmlServerName;
                                m_ClientRequestHandle = m_OpcXmlClientHandle;
                            }
                        }
                    }
                }
                catch (WebException webException)
                {
                    m_PageStatus = webException.Status;
                }
                catch (UriFormatException)
                {
                    m_PageStatus = WebExceptionStatus.NameResolutionFailure;
                }
                catch (Exception generalException)
                {
                    if (generalException is InvalidOperationException
                        || generalException is ArgumentException
                        || generalException is NotSupportedException
                        || generalException is System.Security.SecurityException
                        || generalException is ProtocolViolationException
                        || generalException is ObjectDisposedException)
                    {
                        m_PageStatus = WebExceptionStatus.UnknownError;
                    }
                    else
                    {
                        throw new IdbcsException("OPC XML", generalException);
                    }
                }
                finally
                {
                    // The response is closed on every path, including when the status check or
                    // proxy setup fails.
                    if (httpWebResponse != null)
                    {
                        httpWebResponse.Close();
                    }
                }
            }
            /// <summary>
            /// Returns failed without a network call unless the probe succeeded and the proxy
            /// exists. Otherwise it asks the server and returns the state in the reply, or failed
            /// if the reply is null. Exceptions are rethrown wrapped under the original type name,
            /// and both tree handlers catch that wrapper.
            /// </summary>
            private serverState OpcXmlGetStatus()
            {
                serverState serState = serverState.failed;
                try
                {
                    if ((m_PageStatus == WebExceptionStatus.Success) && (m_OpcXmlDataAcess != null))
                    {
                        // Each call overwrites m_ServerStatus and m_ReplyBase.
                        m_ReplyBase = m_OpcXmlDataAcess.GetStatus("en", m_ClientRequestHandle, out m_ServerStatus);
                        if (m_ReplyBase != null)
                        {
                            serState = m_ReplyBase.ServerState;
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new IdbcsException(e.GetType().Name, e);
                }
                return serState;
            }

            /// <summary>
            /// Adds the server node with node info built from empty names and both flags false,
            /// then collapses the tree so the root stays closed until ExpandRootNode opens it.
            /// </summary>
            private void ItemBrowserAddRootNode()
            {
                m_RootNode = new TreeNode(m_OpcXmlServerName, m_StyleParentItem);
                ItemNodeInfo nodeInfo = new ItemNodeInfo(string.Empty, string.Empty, false, false);
                m_RootNode.Tag = nodeInfo;

                //Adding the serverName node to browser 
                OpcXmlItemBrowserTreeView.Nodes.Add(m_RootNode);
                OpcXmlItemBrowserTreeView.CollapseAll();
                OpcXmlItemBrowserTreeView.ShowObjectIcons = true;
            }

            /// <summary>
            /// Browses the branches under the given item path and adds one child node per element
            /// that has children. Leaf elements never enter the tree; they appear in the grid when
            /// the node is selected.
            /// </summary>
            private void ItemBrowserUpdate(TreeNode rootNode, string itemName, string shortName)
            {
                string continuationPoint = null;
                OPCError[] errors = null;
                bool moreElements = false;
                BrowseElement[] browseElement;

                TreeNode childNode = null;
                try
                {
                    // Uses the branch filter here, while OpcXmlItemBrowser_SelectionChanged uses
                    // the item filter for the same kind of path.
                    m_ReplyBase = m_OpcXmlDataAcess.Browse(null, "en", m_ClientRequestHandle, null, itemName, ref continuationPoint, 0, browseFilter.branch, "", "", true, true, true, out browseElement, out errors, out moreElements);
                    // The reply counts only when the error array is present and empty. A
                    // successful browse with no elements hides the node's expand arrow.
                    if ((browseElement != null) && (errors != null) && (errors.Length == 0))
                    {
                        //If the there is no sub items under first node then hide the (+) sign next to it.
                        if (browseElement.Length == 0)
                        {
                            rootNode.ShowExpandCollapseArrowAlways = false;
                        }

                        foreach (BrowseElement element in browseElement)
                        {
                            if (element != null)
                            {
                                //Adding the child nodes if the addressspace element has children
                                if (element.HasChildren)
                                {
                                    // Each child gets fresh node info with both flags false, so it
                                    // is browsed on its first expansion and again on its first
                                    // selection.
                                    childNode = new TreeNode(element.Name, m_StyleChildItem);
                                    ItemNodeInfo nodeInfo = new ItemNodeInfo(element.ItemName, element.Name, false, false);
                                    childNode.Tag = nodeInfo;
                                    childNode.CollapseAll();
                                    rootNode.Nodes.Add(childNode);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new IdbcsException(e.GetType().Name, e);
                }
            }

            /// <summary>
            /// Checks the server state again on every expansion. When the server is not running,
            /// the root is reset to an unbrowsed state with the error icon. When it is running, the
            /// expanding node is browsed once, guarded by its NodeExpanded flag.
            /// </summary>
            private void OpcXmlItemBrowser_BeforeExpand(object sender, TreeViewCancelEventArgs e)
            {
                TreeNode treeNodeToExpand = null;
                try
                {
                    //Checking if the treeviewcancelEventArgs is null then do nothing, else get the selected node that is
                    //to be expanded. Expanding node causes call of ItemBrowserUpdate funtion that browses for child nodes.
                    if ((e != null) && (e.AffectedNodes().Length != 0))
                    {
                        // Only the first affected node is handled. With no affected nodes it stays
                        // null.
                        treeNodeToExpand = e.AffectedNodes()[0];
                    }
                    // Asked first, so each expansion costs one GetStatus round trip whenever the
                    // page probe succeeded.
                    serverState status = OpcXmlGetStatus();
                    //If master style info is null, then do nothing.
                    if (m_StyleParentItem != null)
                    {
                        if (status != serverState.running)
                        {
                            if (OpcXmlItemBrowserTreeView.Nodes.Count > 0
                                && OpcXmlItemBrowserTreeView.Nodes[0] != null)
                            {
                                ItemNodeInfo nodeInfo = OpcXmlItemBrowserTreeView.Nodes[0].Tag as ItemNodeInfo;
                                //Removing the child nodes. Change the image of the Root node (parent)
                                if (OpcXmlItemBrowserTreeView.Nodes[0].Nodes.Count > 0)
                                {
                                    OpcXmlItemBrowserTreeView.Nodes[0].Nodes.Clear();
                                }
                                // The shared parent style is changed and reassigned to the root,
                                // which switches the root's opened icon to the error image.
                                m_StyleParentItem.FolderOpenedIconIndex = m_ConnectionFailedIcon;
                                OpcXmlItemBrowserTreeView.Nodes[0].Style = m_StyleParentItem;
                                // Clearing both flags and the cached rows makes the next expansion
                                // and the next selection fetch from the server instead of reusing
                                // old results.
                                nodeInfo.NodeExpanded = false;
                                nodeInfo.ItemsBrowsed = false;
                                nodeInfo.ItemDataTable.Rows.Clear();
                                OpcXmlItemBrowserTreeView.Nodes[0].Tag = nodeInfo;
                            }
                        }
                        else
                        {
                            ItemNodeInfo treeNodeInfo = treeNodeToExpand.Tag as ItemNodeInfo;
                            //m_RootNode should never be null, checking just to be safe, if the treeNodeToExpand is 
                            //same as m_RootNode and style is changed to error style
                            if (null != m_RootNode && treeNodeToExpand.Text == m_RootNode.Text
                                && m_StyleParentItem.FolderOpenedIconIndex == m_ConnectionFailedIcon)
                            {
                                // Restores the connected icon once the server answers again. Only
                                // the shared style's index changes here; unlike the failure
                                // branch, the style is not reassigned to the node.
                                m_StyleParentItem.FolderOpenedIconIndex = m_ParentFolderIcon;
                            }
                            //offline nodes are browsed only once unless refreshnamespace is not called.
                            //On double click of the treenode, the TreeNode's nodeexpanded member variable
                            //is already true. Just want to make sure that the child nodes of the tree node are recreated once
                            //only.
                            if (!treeNodeInfo.NodeExpanded)
                            {
                                treeNodeToExpand.Nodes.Clear();
                                // The flag is set before the browse, so a browse that throws still
                                // leaves the node marked as expanded with its children cleared.
                                treeNodeInfo.NodeExpanded = true;
                                ItemBrowserUpdate(treeNodeToExpand, treeNodeInfo.NodeName, treeNodeInfo.ItemName);
                            }
                        }
                    }
                }
                catch (IdbcsException)
                {
                    // An IdbcsException from the status check or the browse stops here, so a
                    // server failure does not escape the tree event. Other exceptions propagate.
                    treeNodeToExpand = null;
                }
            }

            /// <summary>
            /// Maps the server's access right string to display text. Null or any unmatched value
            /// yields "Unknown", and the match is case-sensitive.
            /// </summary>
            private string GetAccessRights(string acessRights)
            {
                string accessRightsString = "Unknown";
                switch (acessRights)
                {
                    case m_OpcXmlAccessRightReadable:
                        accessRightsString = "Readable";
                        break;
                    case m_OpcXmlAccessRightWritable:
                        accessRightsString = "Writable";
                        break;
                    case m_OpcXmlAccessRightReadWritable:
                        accessRightsString = "Read/Writable";
                        break;
                    default:
                        accessRightsString = "Unknown";
                        break;
                }
                return accessRightsString;
            }

            /// <summary>
            /// Maps the local name of the item's type to an index into m_DataTypes. Array names
            /// carry the 8192 flag, and unknown names fall back to 13, the same index as "anyType".
            /// For example "base64Binary" gives 8209, which GetStringDataType shows as an array of
            /// entry 17, the entry "unsignedByte" uses.
            /// </summary>
            private int GetDataTypeIndex(string dataType)
            {
                int dataTypeIndex = 13;
                switch (dataType)
                {
                    case "string":
                        dataTypeIndex = 8;
                        break;
                    case "boolean":
                        dataTypeIndex = 11;
                        break;
                    case "float":
                        dataTypeIndex = 4;
                        break;
                    case "double":
                        dataTypeIndex = 5;
                        break;
                    case "decimal":
                        dataTypeIndex = 6;
                        break;
                    case "long":
                        dataTypeIndex = 20;
                        break;
                    case "int":
                        dataTypeIndex = 3;
                        break;
                    case "short":
                        dataTypeIndex = 2;
                        break;
                    case "byte":
                        dataTypeIndex = 16;
                        break;
                    case "unsignedLong":
                        dataTypeIndex = 21;
                        break;
                    case "unsignedInt":
                        dataTypeIndex = 19;
                        break;
                    case "unsignedShort":
                        dataTypeIndex = 18;
                        break;
                    case "unsignedByte":
                        dataTypeIndex = 17;
                        break;
                    case "base64Binary":
                        dataTypeIndex = 8209;
                        break;
                    case "ArrayOfByte":
                        dataTypeIndex = 8208;
                        break;
                    case "ArrayOfShort":
                        dataTypeIndex = 8194;
                        break;
                    case "ArrayOfUnsignedShort":
                        dataTypeIndex = 8210;
                        break;
                    case "ArrayOfInt":
                        dataTypeIndex = 8195;
                        break;
                    case "ArrayOfUnsignedInt":
                        dataTypeIndex = 8211;
                        break;
                    case "ArrayOfLong":
                        dataTypeIndex = 8212;
                        break;
                    case "ArrayOfUnsignedLong":
                        dataTypeIndex = 8213;
                        break;
                    case "ArrayOfFloat":
                        dataTypeIndex = 8196;
                        break;
                    case "ArrayOfDouble":
                        dataTypeIndex = 8197;
                        break;
                    case "ArrayOfDecimal":
                        dataTypeIndex = 8206;
                        break;
                    case "ArrayOfBoolean":
                        dataTypeIndex = 8203;
                        break;
                    case "ArrayOfString":
                        dataTypeIndex = 8200;
                        break;
                    case "ArrayOfDateTime":
                        dataTypeIndex = 8199;
                        break;
                    case "ArrayOfAnyType":
                        dataTypeIndex = 8204;
                        break;
                    case "dateTime":
                    case "time":
                    case "date":
                        dataTypeIndex = 7;
                        break;
                    case "duration":
                        dataTypeIndex = 8;
                        break;
                    case "anyType":
                        dataTypeIndex = 13;
                        break;
                    case "QName":
                        dataTypeIndex = 12;
                        break;
                    default:
                        dataTypeIndex = 13;
                        break;
                }
                return dataTypeIndex;
            }

            /// <summary>
            /// Treats indices above 23 as flagged array indices: the flag is cleared with XOR and
            /// the name gets an "Array of " prefix. Lower indices are looked up directly. An index
            /// outside m_DataTypes throws IndexOutOfRangeException, which
            /// OpcXmlItemBrowser_SelectionChanged catches.
            /// </summary>
            private string GetStringDataType(int index)
            {
                string dataType = string.Empty;
                if (index > m_NonArrayVariantDatatype)
                {
                    dataType = @"Array of " + m_DataTypes[index ^ m_ArrayDataTypeValue];
                }
                else
                {
                    dataType = m_DataTypes[index];
                }
                return dataType;
            }

            /// <summary>
            /// On node selection, checks that the server runs, browses the node's items once into
            /// the node's own table, then shows that table in the shared grid. The grid is created
            /// on the first call and rebound on later ones.
            /// </summary>
            private void OpcXmlItemBrowser_SelectionChanged(object sender, EventArgs e)
            {
                BrowseElement[] browseElement;
                ItemNodeInfo itemNodeInfo = null;
                string continuationPoint = null;
                OPCError[] errors;
                bool moreElements = false;
                serverState status = serverState.failed;

                try
                {
                    //Getting the status of Server. If the server is not running, then do nothing and return.
                    status = OpcXmlGetStatus();
                    if (status == serverState.running && OpcXmlItemBrowserTreeView.SelectedNode != null
                        && (OpcXmlItemBrowserTreeView.SelectedNode.Tag != null))
                    {
                        itemNodeInfo = OpcXmlItemBrowserTreeView.SelectedNode.Tag as ItemNodeInfo;
                        if (itemNodeInfo != null && !itemNodeInfo.ItemsBrowsed)
                        {
                            // Item filter browse for the selected node's path, done only the first
                            // time. The reply object is not kept.
                            m_OpcXmlDataAcess.Browse(null, "en", m_ClientRequestHandle,
                                                                    null, itemNodeInfo.NodeName, ref continuationPoint, 0, browseFilter.item,
                                                                    "", "", true, true, true, out browseElement, out errors, out moreElements);
                            foreach (BrowseElement element in browseElement)
                            {
                                //If the there is no properties from the child nodes of the browser, just have to skip adding to 
                                //datatable
                                if (element.Properties.Length > 0)
                                {
                                    // The code relies on property order: the first property's
                                    // value is read as the qualified type name and the fifth as
                                    // the access right string. The item name fills both the Tag
                                    // and Tag ID columns.
                                    XmlQualifiedName XMLQualType = element.Properties[0].Value as XmlQualifiedName;
                                    //Adding the items to the datatable
                                    itemNodeInfo.ItemDataTable.Rows.Add(new object[] { element.ItemName, GetStringDataType(GetDataTypeIndex(XMLQualType.Name)),
                                    GetAccessRights(element.Properties[4].Value.ToString()),element.ItemName, });
                                }
                            }
                            // Marking the node as browsed makes later selections reuse the rows
                            // already in its table.
                            itemNodeInfo.ItemsBrowsed = true;
                        }
                        //The grid is created once and then it is updated
                        if (m_ItemBrowserGrid == null)
                        {
                            //Creating the grid with datatable with the data from the item browser
                            if (m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCXMLConsumerData" || m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCXMLSettingsData")
                            {
                                m_ItemBrowserGrid = m_GridCreator.CreateGrid(itemNodeInfo.ItemDataTable, m_WorkingContext, m_CoreObject, m_ConnectionsView, false);
                            }
                            else
                            {
                                m_ItemBrowserGrid = m_GridCreator.CreateGrid(itemNodeInfo.ItemDataTable, m_WorkingContext, m_CoreObject, m_ConnectionsView, true);
                            }
                            UpdateGridProperties();
                            m_ItemBrowserGrid.Body.SelectionManager.Select += new SelectedEventHandler(SelectionManager_Select);
                            ForBrowsableGridPanel.Controls.Add(m_ItemBrowserGrid);
                            m_ItemBrowserGrid.BaseControl.Dock = DockStyle.Fill;
                            DragDropInitialization();
                        }
                        else
                        {
                            // An existing grid is rebound to the selected node's table rather than
                            // recreated, then widths and selection mode are applied again.
                            if (m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCXMLConsumerData" || m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCXMLSettingsData")
                            {
                                m_GridCreator.UpdateGrid(m_ItemBrowserGrid, itemNodeInfo.ItemDataTable, m_WorkingContext, m_CoreObject, false);
                            }
                            else
                            {
                                m_GridCreator.UpdateGrid(m_ItemBrowserGrid, itemNodeInfo.ItemDataTable, m_WorkingContext, m_CoreObject, true);
                            }
                            UpdateGridProperties();
                        }
                    }
                }
                catch (Exception generalException)
                {
                    //Catching only those exceptions that are pertinent to the opcxml browser and also seems to be fatal
                    if (generalException is WebException
                        || generalException is ArgumentException
                        || generalException is System.Web.Services.Protocols.SoapException
                        || generalException is IdbcsException
                        || generalException is IndexOutOfRangeException
                        || generalException is TreeException
                        || generalException is InvalidOperationException)
                    {
                        // Exceptions of the listed kinds, including the wrapped ones from
                        // OpcXmlGetStatus, end the handler with no further action. Any other kind
                        // is rethrown wrapped in IdbcsException.
                        status = serverState.failed;
                    }
                    else
                    {
                        throw new IdbcsException("OPC XML", generalException);
                    }
                }
            }
        #endregion

        #region Private Event Functions

            /// <summary>
            /// Reads the selected row through the column names from CreateEmptyTable and stores the
            /// values in the public properties. The core object's property container only acts as a
            /// gate: without one, nothing is stored. The callback is skipped for the "&lt;Default
            /// Column&gt;" value, but the properties still keep that value.
            /// </summary>
            private void SelectionManager_Select(object sender, SelectEventArgs e)
            {
                if (e.SelectedAreas.Count > 0)
                {
                    IPropertyContainer selectedRow = CommonGrid.SelectedRow(e);
                    IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;
                    IPropertyContainer propContainer = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                    if (propContainer != null)
                    {
                        TagName = selectedRow["Tag"].PropertyValue as string;
                        DataType = selectedRow["Datatype"].PropertyValue as string;
                        TagAccessRights = selectedRow["Access rights"].PropertyValue as string;
                        if ((m_OpcXmlClickCallback != null) && (TagName != "<Default Column>"))
                        {
                            m_OpcXmlClickCallback(TagName, TagAccessRights, DataType);
                        }
                    }
                }
            }

            /// <summary>
            /// Whenever the core object's selected index changes, passes the grid creator, adapter
            /// and grid to the helper that applies the selection. A null grid is passed on
            /// unchanged.
            /// </summary>
            private void SelectedRowAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
            {
                CommonHelper.SingletonInstance.OnDropGridSelection
                                (m_GridCreator, m_SelectedRowAdap, m_ItemBrowserGrid);
            }

            /// <summary>
            /// Starts a copy drag of the last selected tag name, first from the grid and then from
            /// the off-layout text box. This happens only when the helper reports a free text
            /// editor connection and a real tag has been selected.
            /// </summary>
            private void GridDragDrop_BeginDrag(object sender, BeginDragEventArgs e)
            {
                // CR32 OPCXML - DeviceType or not - FreeText should be supported
                if (CommonHelper.SingletonInstance.IsFreeTextEditorConConn(m_CoreObject) &&
                    m_ItemBrowserGrid != null && m_ForDragnDrop != null 
                     && !string.IsNullOrEmpty(TagName) 
                     && (TagName != "<Default Column>"))
                {
                    m_ItemBrowserGrid.DoDragDrop(TagName, DragDropEffects.Copy);
                    m_ForDragnDrop.DoDragDrop(TagName, DragDropEffects.Copy | DragDropEffects.Scroll);
                }
            }
        #endregion

        #region User Controller(ItemBrowser) Lifetime functions

            /// <summary>
            /// Rebinds the control to another server and core object. It drops the tree, proxy and
            /// handle, restores both styles' icons and shows an empty table in the existing grid,
            /// then probes, adds and expands a new root as the constructor does. m_ConnectionsView
            /// keeps the value set in the constructor, nothing happens once the control is
            /// disposed, and any failure is rethrown wrapped.
            /// </summary>
            public void UpdateOpcXmlItemBrowser(string opcxmlServerName, ICoreObject coreObject, IWorkingContext workingContext)
            {
                //Method is called when search results are shifted to the next page. (clean up or destruction of the controls
                //should happen here and it should be updated with the new control)
                try
                {
                    if (!base.IsDisposed)
                    {
                        OpcXmlItemBrowserTreeView.Nodes.Clear();
                        m_OpcXmlDataAcess = null;
                        m_ClientRequestHandle = null;
                        m_StyleParentItem.FolderOpenedIconIndex = m_ParentFolderIcon;
                        m_StyleChildItem.FolderOpenedIconIndex = m_ChildFolderIcon;
                        m_WorkingContext = workingContext;
                        m_CoreObject = coreObject;
                        //This empty table its need because if the user does not deploy its browser and save the project, when deploy for OPCXML consumer connection its appear and error for empty datatable OnValidate
                        if (m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCXMLConsumerData" || m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCXMLSettingsData")
                        {
                            m_GridCreator.UpdateGrid(m_ItemBrowserGrid, CreateEmptyTable(), workingContext, m_CoreObject, false);
                        }
                        else
                        {
                            m_GridCreator.UpdateGrid(m_ItemBrowserGrid, CreateEmptyTable(), workingContext, m_CoreObject, true);
                        }
                        // A missing name becomes a placeholder that serves as the root node text.
                        // It still goes through GetPageStatus, whose catches turn an unusable
                        // address into a page status instead of an exception.
                        if (opcxmlServerName == null || opcxmlServerName.Length == 0)
                        {
                            opcxmlServerName = "No Server Name";
                        }
                        m_OpcXmlServerName = opcxmlServerName;
                        GetPageStatus();
                        ItemBrowserAddRootNode();
                        ExpandRootNode();
                    }
                }
                catch (Exception e)
                {
                    throw new IdbcsException("OPC Item Browser", e);
                }
            }

            /// <summary>
            /// After base disposal, detaches the grid and adapter handlers and clears the grid
            /// reference. The detaching runs whatever the disposing flag is.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
                if (m_ItemBrowserGrid != null)
                {
                    if (m_ItemBrowserGrid.Body != null)
                    {
                        if (m_ItemBrowserGrid.Body.SelectionManager != null)
                        {
                            m_ItemBrowserGrid.Body.SelectionManager.Select -= new SelectedEventHandler(SelectionManager_Select);
                        }
                        if (m_ItemBrowserGrid.Body.GridDragDrop != null)
                        {
                            m_ItemBrowserGrid.Body.GridDragDrop.BeginDrag -= new GridBeginDragEventArgs(GridDragDrop_BeginDrag);
                        }
                    }
                    m_ItemBrowserGrid = null;
                }
                if (m_SelectedRowAdap != null)
                {
                    m_SelectedRowAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(SelectedRowAdap_PropertyChanged);
                }
            }
        #endregion

        #region Component Designer generated code
            /// <summary> 
            /// Required method for Designer support - do not modify 
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                this.OpcXmlItemBrowserTreeView = new Siemens.Automation.UI.Controls.TreeView();
                this.ForBrowsableGridPanel = new Siemens.Automation.UI.Controls.Panel();
                this.ItemBrowserSpeedySplitter = new Siemens.Automation.UI.Controls.SpeedySplitter();
                this.SuspendLayout();
                // 
                // OpcXmlItemBrowserTreeView
                // 
                this.OpcXmlItemBrowserTreeView.AdaptiveHorizontalScroll = true;
                this.OpcXmlItemBrowserTreeView.AllowRunTimeDataValidation = false;
                this.OpcXmlItemBrowserTreeView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
                this.OpcXmlItemBrowserTreeView.DisplayContextMenu = false;
                this.OpcXmlItemBrowserTreeView.Dock = System.Windows.Forms.DockStyle.Left;
                this.OpcXmlItemBrowserTreeView.Location = new System.Drawing.Point(0, 0);
                this.OpcXmlItemBrowserTreeView.Name = "OpcXmlItemBrowserTreeView";
                this.OpcXmlItemBrowserTreeView.PixelsPerUnit = new System.Drawing.Size(1, 19);
                this.OpcXmlItemBrowserTreeView.ShowSeperateLineWhileDrag = false;
                this.OpcXmlItemBrowserTreeView.Size = new System.Drawing.Size(125, 242);
                this.OpcXmlItemBrowserTreeView.TabIndex = 1;
                this.OpcXmlItemBrowserTreeView.BeforeExpand += new TreeViewCancelEventHandler(this.OpcXmlItemBrowser_BeforeExpand);
                this.OpcXmlItemBrowserTreeView.SelectionChanged += new System.EventHandler<EventArgs>(this.OpcXmlItemBrowser_SelectionChanged);
                // 
                // ForBrowsableGridPanel
                // 
                this.ForBrowsableGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.ForBrowsableGridPanel.Location = new System.Drawing.Point(132, 0);
                this.ForBrowsableGridPanel.Name = "panelForBrowsableGrid";
                this.ForBrowsableGridPanel.Size = new System.Drawing.Size(436, 242);
                this.ForBrowsableGridPanel.TabIndex = 2;
                // 
                // ItemBrowserSpeedySplitter
                // 
                this.ItemBrowserSpeedySplitter.AllowDrop = true;
                this.ItemBrowserSpeedySplitter.Location = new System.Drawing.Point(150, 0);
                this.ItemBrowserSpeedySplitter.MaximumPosition = 450;
                this.ItemBrowserSpeedySplitter.MaximumPositionLabel = null;
                this.ItemBrowserSpeedySplitter.MinExtra = 263;
                this.ItemBrowserSpeedySplitter.MinimumPositionLabel = null;
                this.ItemBrowserSpeedySplitter.MinSize = 50;
                this.ItemBrowserSpeedySplitter.Name = "ItemBrowserSpeedySplitter";
                this.ItemBrowserSpeedySplitter.NormalPosition = 150;
                this.ItemBrowserSpeedySplitter.Size = new System.Drawing.Size(5, 242);
                this.ItemBrowserSpeedySplitter.TabIndex = 0;
                // 
                // OPCXMLItemBrowser
                // 
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                this.AutoScroll = true;
                this.Controls.Add(this.ForBrowsableGridPanel);
                this.Controls.Add(this.ItemBrowserSpeedySplitter);
                this.Controls.Add(this.OpcXmlItemBrowserTreeView);
                this.Name = "OPCXMLItemBrowser";
                this.Size = new System.Drawing.Size(568, 242);
                this.ResumeLayout(false);

            }
        #endregion
    }
}
