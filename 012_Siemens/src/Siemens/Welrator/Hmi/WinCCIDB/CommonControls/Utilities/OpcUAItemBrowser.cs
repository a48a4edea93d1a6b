/*
 * A Windows Forms control that connects to an OPC UA server configured on a model object and shows
 * the server's address space as a tree that is browsed lazily on expansion. It lists the variables
 * of the selected tree node in a grid and reports grid selections to a registered callback. The
 * constructor picks a grid view name from the model object's type, prepares icons and node styles,
 * adds a root node named after the server, connects through OpcUaDataAccessClientAPI, then builds
 * the grid and expands the root, which starts the first browse. Expanding a node adds its child
 * Object nodes through BrowseElement and UpdateOpcNodes, while selecting a node reads its Variable
 * children once into that node's own data table and pushes the table into the grid.
 * m_ConnectStatus gates both paths, m_ReferenceDescriptionCollection also marks whether the server
 * root has been browsed yet, and UpdateOpcUaItemBrowser tears tree and session down and repeats
 * connect, root creation and expansion for new settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;

using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.ObjectFrame;

using Opc.Ua;
using Opc.Ua.Client;

using UserControl = Siemens.Automation.UI.Controls.UserControl;
using TreeView = Siemens.Automation.UI.Controls.TreeView;
using TreeNode = Siemens.Automation.UI.Controls.TreeNode;
using TreeViewCancelEventArgs = Siemens.Automation.UI.Controls.TreeViewCancelEventArgs;
using TreeViewCancelEventHandler = Siemens.Automation.UI.Controls.TreeViewCancelEventHandler;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using Panel = Siemens.Automation.UI.Controls.Panel;
using MessageBox = Siemens.Automation.UI.Controls.MessageBox;
using MessageBoxButtons = Siemens.Automation.UI.Controls.MessageBoxButtons;
using MessageBoxIcon = Siemens.Automation.UI.Controls.MessageBoxIcon;
using SelectionMode = Siemens.Automation.UI.Controls.Grid.SelectionMode;
using Resources = Siemens.Welrator.Hmi.WinCCIDB.Common.Resources;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    /// <summary>
    /// The control is laid out as a tree docked left, a splitter, and a panel that hosts the grid;
    /// tree nodes carry an OpcUAItemNodeInfo in their Tag, which caches the node's reference
    /// description, its expand/browse flags and the rows shown in the grid for it.
    /// </summary>
    public class OpcUAItemBrowser : UserControl
    {
        #region Constants
        private const int m_IconicColumnWidth = 18;
        private const int m_TagColumnWidth = 100;
        private const int m_DataTypeColumnWidth = 110;
        /// <summary>
        /// Indices into m_ImageList; they only hold because AddImageList adds the three images in
        /// exactly this order: index 0 for the parent folder, 1 for child folders, 2 for the
        /// failed-connection look.
        /// </summary>
        private const int m_ConnectionFailedIcon = 2;
        private const int m_ParentFolderIcon = 0;
        private const int m_ChildFolderIcon = 1;
        /// <summary>
        /// Format string passed to Utils.Trace together with the exception message whenever a
        /// connect or keep-alive step fails and is logged instead of thrown.
        /// </summary>
        private const string OpcUaServerConnectionLog = "Could not open session. Reason={0}";
        /// <summary>
        /// Compared with the Authentication value of IOPCUAServerData formatted as an integer
        /// string; only on a match are the stored user name and password read and a login
        /// connection requested.
        /// </summary>
        private const string Login = "1";
        /// <summary>
        /// Building blocks of the tag id string assembled in UpdateGridTags; see the worked example
        /// there.
        /// </summary>
        const char QuotationMark = '"';
        const string Comma = ",";
        const string Semicolon = ";";
        /// <summary>
        /// Display text of the one reference returned by the server root browse that UpdateOpcNodes
        /// attaches under the root tree node; all other root references are ignored.
        /// </summary>
        private const string ObjectsNode = "Objects";
        const string Zero = "0";
        /// <summary>
        /// When m_ConnectionsView equals this value the grid is created and updated through the
        /// static CommonGrid methods without a core object, and grid drag support is not switched
        /// on.
        /// </summary>
        private const string cTriggerProviderView = "TriggerProviderDialog";
        #endregion

        #region Class Variables
        /// <summary>
        /// Top-level tree node whose text is the server name or the no-server placeholder; its Tag
        /// holds an OpcUAItemNodeInfo with a null reference description, which BeforeExpand resets
        /// when the connection is down.
        /// </summary>
        private TreeNode m_RootNode = null;
        /// <summary>
        /// Signature of the selection callback; dataType arrives with a leading "Array of " already
        /// removed when isArray is true, so callers get the element type.
        /// </summary>
        public delegate void OpcUAItemBrowserClickCallback(string tagName, string tagId, string tagAccessRights, string dataType, bool isArray);
        private OpcUAItemBrowserClickCallback m_OpcUaItemClickCallback;
        private IWorkingContext m_WorkingContext = null;
        private string m_OpcUAServerName = null;
        /// <summary>
        /// Node whose expansion is being served; set in BeforeExpand and read by UpdateOpcNodes,
        /// AddChildNodeToParent and AddSubChildNodeToChild as the real parent and as the IsExpanded
        /// check that decides whether children are attached.
        /// </summary>
        private TreeNode m_SelectedNode = null;
        private ImageList m_ImageList = null;
        /// <summary>
        /// Style object shared by the root node; BeforeExpand and UpdateOpcUaItemBrowser switch its
        /// FolderOpenedIconIndex between the folder and failed-connection icons, which changes the
        /// root's look because the node keeps this same instance.
        /// </summary>
        private StyleInfo m_StyleParentItem = null;
        private StyleInfo m_StyleChildItem = null;
        private Grid m_OpcUaItemBrowserGrid = null;
        private ICoreObject m_CoreObject = null;
        private string m_TagName = null;
        private string m_DataType = null;
        private string m_TagAccessRights = null;
        private string m_TagID = null;
        /// <summary>
        /// Result of the latest ServerConnect; false sends BeforeExpand down the disconnected path
        /// and makes UpdateGridTags do nothing, and BeforeExpand also sets it false after tree or
        /// argument errors.
        /// </summary>
        private bool m_ConnectStatus = false;
        private bool m_IsArray = false;
        private bool m_ServerState = false;
        /// <summary>
        /// Full type or view name chosen from the core object's type in the constructor; it selects
        /// which CreateGrid/UpdateGrid overload is used and whether grid drag is enabled, and a
        /// null value means no grid is built by InitOpcUaBrowserGrid.
        /// </summary>
        private string m_ConnectionsView = null;
        private CommonGrid m_GridCreator = null;
        /// <summary>
        /// Adapter for the core object's SelectedIndex property; its PropertyChanged is handled by
        /// SelectedRowAdap_PropertyChanged and unsubscribed in Dispose.
        /// </summary>
        private IPropertyAdapter m_SelectedRowAdap = null;
        /// <summary>
        /// Text box that is never placed on the form; GridDragDrop_BeginDrag uses it as a second
        /// drag source carrying the tag name.
        /// </summary>
        private TextBox m_ForDragnDrop = null;
        /// <summary>
        /// Result of the most recent browse call, and also the marker UpdateOpcNodes reads: while
        /// null the next expansion browses the server root, otherwise it browses the expanded
        /// node's children; UpdateOpcUaItemBrowser sets it back to null to restart from the root.
        /// </summary>
        private ReferenceDescriptionCollection m_ReferenceDescriptionCollection = null;
        private OpcUaDataAccessClientAPI m_OpcUaHelper = null;
        private EndpointDescriptionCollection m_Endpoints = null;
        private Subscription m_OpcUaSubscription = null;
        /// <summary>
        /// Last tree node built by AddChildNodeToParent.
        /// </summary>
        private TreeNode m_ChildNode = null;
        /// <summary>
        /// Endpoint whose security policy and mode match the configured strings; when none is
        /// chosen and a live session exists, ConnectToOpcUaServerSelectedEndpoint closes that
        /// session instead of connecting.
        /// </summary>
        private EndpointDescription m_UserSelectedEndpoint = null;
        private Session m_OpcUaServerSession = null;
        /// <summary>
        /// Configuration object resolved from the core object in ServerConnect; its property
        /// container supplies the server URL, security settings and credentials.
        /// </summary>
        private ICoreObject m_ParentCoreObject = null;
        /// <summary>
        /// Connection settings as strings; ServerConnect fills them from the parent configuration,
        /// and UpdateOpcUaItemBrowser assigns them from its arguments just before calling
        /// ServerConnect.
        /// </summary>
        private string m_ServerUrl = null;
        private string m_SecurityPolicyUri = null;
        private string m_MessageSecurityMode = null;
        private string m_UserName = null;
        private string m_Password = null;
        private string m_AuthenticationOption = null;
        #endregion

        #region Properties

        public bool ServerState
        {
            get
            {
                return m_ServerState;
            }
            set
            {
                m_ServerState = value;
            }
        }

        /// <summary>
        /// OPCServerItem Browser DataType Accessibility
        /// </summary>
        public bool IsArray
        {
            get
            {
                return m_IsArray;
            }
            set
            {
                m_IsArray = value;
            }
        }

        /// <summary>
        /// OPCItem Browser Tagname
        /// </summary>
        public string TagName
        {
            // Written from the grid's "Tag" column in SelectionManager_Select and read by
            // GridDragDrop_BeginDrag as the drag payload.
            get
            {
                return m_TagName;
            }
            set
            {
                m_TagName = value;
            }
        }

        /// <summary>
        /// OPCServerItem TagAccess rights
        /// </summary>
        public string TagAccessRights
        {
            get
            {
                return m_TagAccessRights;
            }
            set
            {
                m_TagAccessRights = value;
            }
        }
        /// <summary>
        /// OPCItem Browser Tag ID
        /// </summary>
        public string TagId
        {
            get
            {
                return m_TagID;
            }
            set
            {
                m_TagID = value;
            }
        }

        /// <summary>
        /// OPCItem Browser DataType
        /// </summary>
        public string DataType
        {
            // Holds the grid's "Datatype" column text, with a leading "Array of " removed when
            // SelectionManager_Select detects an array, e.g. "Array of Int32" becomes "Int32".
            get
            {
                return m_DataType;
            }
            set
            {
                m_DataType = value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The step order matters: InitializeComponent must run first because AddImageList and
        /// InitializeStyleInfo use the tree, the styles must exist before ItemBrowserAddRootNode
        /// (it returns without a node when m_StyleParentItem is null), and ServerConnect must set
        /// m_ConnectStatus before InitOpcUaBrowserGrid expands the root, since the expand handler
        /// reads that flag.
        /// </summary>
        public OpcUAItemBrowser(string opcServerName, ICoreObject coreObject, IWorkingContext workingContext)
        {
            InitializeComponent();
            m_ForDragnDrop = new TextBox();
            // An empty server name is replaced by the placeholder resource, and the OPC UA client
            // helper is created only for a real name, so with the placeholder m_OpcUaHelper stays
            // null.
            m_OpcUAServerName = String.IsNullOrEmpty(opcServerName) ? Resources.OPC_NoServerNameResX : opcServerName;
            m_WorkingContext = workingContext;
            m_CoreObject = coreObject;
            // Creating the OPC UA Client
            if (m_OpcUAServerName != Resources.OPC_NoServerNameResX && m_OpcUaHelper == null)
            {
                m_OpcUaHelper = new OpcUaDataAccessClientAPI();
            }

            #region Updating the correct View to display based on ModelData
            // Maps the core object's type to a view name: consumer connection data gives the
            // consumer connection view, provider connection data gives the provider connection
            // view, settings data gives the settings data type name; any other type leaves
            // m_ConnectionsView null.
            if (m_CoreObject.GetObjectType() != null)
            {
                string attributeTypeName = m_CoreObject.GetObjectType().FullName;
                if (!String.IsNullOrEmpty(attributeTypeName))
                {
                    if (attributeTypeName == typeof(OPCUAConsumerConnectionData).FullName)
                    {
                        m_ConnectionsView = @"Siemens.Welrator.Hmi.WinCCIDB.OPCUA.ConsumerConnectionView";
                    }
                    else if (attributeTypeName == typeof(OPCUAProviderConnectionData).FullName)
                    {
                        m_ConnectionsView = @"Siemens.Welrator.Hmi.WinCCIDB.OPCUA.ProviderConnectionView";
                    }
                    // Updating the Settings data 
                    if (attributeTypeName == typeof(OPCUASettingsData).FullName)
                    {
                        m_ConnectionsView = @"Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCUASettingsData";
                    }
                }
            }
            #endregion
            AddImageList();

            #region Item browser with root node Task handling
            InitializeStyleInfo();
            // An IdbcsException from root creation, connect or grid setup is swallowed here, so
            // the control still appears with whatever parts were built before the failure.
            try
            {
                ItemBrowserAddRootNode();
                m_ConnectStatus = ServerConnect();
                InitOpcUaBrowserGrid();
            }
            catch (IdbcsException)
            {
                opcServerName = string.Empty;
            }
            #endregion
            OPCUAItemBrowserTree.BackColor = Color.FromArgb(240, 240, 240);
        }

        #endregion

        #region Grid Initialization

        /// <summary>
        /// Builds the grid once, hooks selection and drag handlers, binds the SelectedIndex adapter
        /// and finally expands the root node; any exception inside is rethrown as IdbcsException
        /// carrying the full exception text.
        /// </summary>
        private void InitOpcUaBrowserGrid()
        {
            try
            {
                //Sets up the Grid as per the connection type
                if (m_OpcUaItemBrowserGrid == null)
                {
                    if (m_WorkingContext != null)
                    {
                        m_GridCreator = new CommonGrid(m_WorkingContext, false);
                        if (!String.IsNullOrEmpty(m_ConnectionsView))
                        {
                            // The trigger provider view uses the static CreateGrid without a core
                            // object; the settings and consumer data names use the instance
                            // overload with false; every other view, which includes both
                            // connection views, uses it with true.
                            if (m_ConnectionsView == cTriggerProviderView)
                            {
                                m_OpcUaItemBrowserGrid =
                                    CommonGrid.CreateGrid(OpcUAItemNodeInfo.CreateEmptyTable(), m_WorkingContext);
                            }
                            else if (m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCUASettingsData" || m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCUAConsumerData")
                            {
                                m_OpcUaItemBrowserGrid =
                                    m_GridCreator.CreateGrid(OpcUAItemNodeInfo.CreateEmptyTable(), m_WorkingContext, m_CoreObject, m_ConnectionsView, false);
                            }
                            else
                            {
                                m_OpcUaItemBrowserGrid =
                                    m_GridCreator.CreateGrid(OpcUAItemNodeInfo.CreateEmptyTable(), m_WorkingContext, m_CoreObject, m_ConnectionsView, true);
                            }
                        }
                    }
                    // Runs even when no grid was created; it returns at once for a null grid and
                    // otherwise sets widths on columns 0 to 3, so the grid built from the empty
                    // table needs at least four columns.
                    UpdateGridProperties();

                    if (m_OpcUaItemBrowserGrid != null)
                    {
                        // Updating the event handler for Grid Selection
                        m_OpcUaItemBrowserGrid.Body.SelectionManager.Select += new SelectedEventHandler(SelectionManager_Select);
                        
                        this.panelForBrowsableGrid.Controls.Add(m_OpcUaItemBrowserGrid);
                        m_OpcUaItemBrowserGrid.BaseControl.Dock = DockStyle.Fill;
                        // Drag out of the grid is switched on only for a named view other than the
                        // trigger provider view; the handler attached here is removed again in
                        // Dispose.
                        if ((m_OpcUaItemBrowserGrid != null && m_OpcUaItemBrowserGrid.Body != null) && !(string.IsNullOrEmpty(m_ConnectionsView) || m_ConnectionsView == cTriggerProviderView))
                        {

                            //Grid drag and Drop
                            m_OpcUaItemBrowserGrid.Body.GridDragDrop.AllowDrag = true;
                            m_OpcUaItemBrowserGrid.Body.BaseControl.AllowDrop = true;
                            m_OpcUaItemBrowserGrid.Body.GridDragDrop.BeginDrag += new GridBeginDragEventArgs(GridDragDrop_BeginDrag);
                        }
                    }
                }

                // The SelectedIndex adapter comes from the core object's own property container,
                // not from the parent configuration used for the connection.
                if (m_CoreObject != null)
                {
                    var propertyConatiner = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);
                    if (propertyConatiner != null)
                    {
                        // Source
                        m_SelectedRowAdap = propertyConatiner["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISelectedIndex.SelectedIndex"];
                    }
                }
                // Expanding the root here raises the tree's expand handler, which performs the
                // first browse of the server.
                ExpandRootNode();
                if (m_SelectedRowAdap != null)
                {
                    // Subscribed after ExpandRootNode, so the initial expansion does not reach
                    // SelectedRowAdap_PropertyChanged through this subscription.
                    m_SelectedRowAdap.PropertyChanged += SelectedRowAdap_PropertyChanged;
                }
            }
            catch (Exception ex)
            {
                throw new IdbcsException(ex.ToString());
            }
        }

        #endregion

        #region Server Connection

        /// <summary>
        /// SEtup and creates an instance of Opc UA Server instance with all the properties 
        /// </summary>
        /// <returns></returns>
        public bool ServerConnect()
        {
            bool serverState = false;
            if (m_CoreObject != null && m_CoreObject.GetObjectType() != null)
            {
                string attributeTypeName = m_CoreObject.GetObjectType().FullName;
                if (!String.IsNullOrEmpty(attributeTypeName))
                {
                    if (attributeTypeName == typeof(OPCUAConsumerConnectionData).FullName)
                    {
                        m_ParentCoreObject = CommonHelper.SingletonInstance.ConsumerConfigFromConsumerConnection(m_CoreObject);
                    }
                    else if (attributeTypeName == typeof(OPCUAProviderConnectionData).FullName)
                    {
                        m_ParentCoreObject = CommonHelper.SingletonInstance.ProviderConfigFromProviderConnection(m_CoreObject);
                    }
                    else if (attributeTypeName == typeof(OPCUASettingsData).FullName)
                    {
                        m_ParentCoreObject = CommonHelper.SingletonInstance.ProviderConfigFromSettings(m_CoreObject);
                    }
                }
                try
                {
                    if (m_ParentCoreObject != null)
                    {
                        var propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_ParentCoreObject);
                        if (propertyContainer != null)
                        {
                            // Each value is read through PropertyValue.ToString(); a missing
                            // property or null value raises NullReferenceException, which is one
                            // of the types traced below, so the result becomes false rather than
                            // an exception.
                            m_ServerUrl = (propertyContainer[@"Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.OPCSelectedServer"].PropertyValue).ToString();
                            m_SecurityPolicyUri = (propertyContainer[@"Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.SecurityPolicy"].PropertyValue).ToString();
                            m_MessageSecurityMode = (propertyContainer[@"Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.MessageSecurityMode"].PropertyValue).ToString();
                            // The authentication enum is cast to int and formatted with a fixed
                            // en-US culture so that the comparison with Login does not depend on
                            // the machine's culture; any value other than "1" clears the
                            // credentials and connects without login.
                            m_AuthenticationOption = (Convert.ToString((int)(m_ParentCoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData).Authentication, CultureInfo.CreateSpecificCulture("en-US")));
                            bool isLogin = false;
                            if (Login == m_AuthenticationOption)
                            {
                                m_UserName = (propertyContainer[@"Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.UserName"].PropertyValue).ToString();
                                m_Password = (propertyContainer[@"Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.Password"].PropertyValue).ToString();
                                isLogin = true;
                            }
                            else
                            {
                                m_UserName = String.Empty;
                                m_Password = String.Empty;
                            }
                            // All three of URL, security policy and message mode must be non-empty
                            // before a connection is attempted; otherwise serverState stays false.
                            if (!(String.IsNullOrEmpty(m_ServerUrl) || String.IsNullOrEmpty(m_SecurityPolicyUri) || String.IsNullOrEmpty(m_MessageSecurityMode)))
                            {
                                serverState = ConnectToOpcUaServerSelectedEndpoint(false, isLogin);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exception types in this list are logged through Utils.Trace and turn into a
                    // false result; any other exception is rethrown as IdbcsException with only
                    // the message kept.
                    if ((ex is ArgumentException) ||
                        (ex is ObjectDisposedException) ||
                        (ex is ServiceResultException) ||
                        (ex is OutOfMemoryException) ||
                        (ex is InvalidCastException) ||
                        (ex is System.Security.SecurityException) ||
                        (ex is ArrayTypeMismatchException) ||
                        (ex is NullReferenceException) ||
                        (ex is UnauthorizedAccessException) ||
                        (ex is SocketException))
                    {
                        Utils.Trace(ex, OpcUaServerConnectionLog, ex.Message);
                        serverState = false;
                    }
                    else
                    {
                        throw new IdbcsException(ex.Message);
                    }
                }

            }
            return serverState;
        }
        /// <summary>
        /// CReates an Opc UA Server based on End point url , security , message propertise and User Login and User Password.
        /// </summary>
        /// <param name="serverState"></param>
        /// <param name="isLogin"></param>
        /// <returns></returns>
        private bool ConnectToOpcUaServerSelectedEndpoint(bool serverState, bool isLogin)
        {
            try
            {
                m_Endpoints = m_OpcUaHelper.GetEndpoints(m_ServerUrl);
                string securityPolicy = OpcUaDataAccessClientAPI.GetSecurityPolicy(m_SecurityPolicyUri);
                MessageSecurityMode messageSecurityMode = OpcUaDataAccessClientAPI.GetSecurityMode(m_MessageSecurityMode);
                // Select the endpoint matching settings in OPCUAServerData
                if ((null != securityPolicy) && (MessageSecurityMode.Invalid != messageSecurityMode) && (null != m_Endpoints))
                {
                    m_UserSelectedEndpoint = m_OpcUaHelper.GetMatchingEndpoint(m_Endpoints, securityPolicy, messageSecurityMode);
                }
                // Close the inactive session
                if ((null != m_OpcUaServerSession) && (!m_OpcUaServerSession.Disposed) && (null == m_UserSelectedEndpoint))
                {
                    if (null != m_OpcUaSubscription)
                    {
                        m_OpcUaSubscription.Delete(true);
                    }
                    m_OpcUaHelper.Disconnect();
                    // After Disconnect the helper's Session is read back so m_OpcUaServerSession
                    // follows whatever session the helper now holds.
                    m_OpcUaServerSession = m_OpcUaHelper.Session;
                }
                else
                {
                    m_OpcUaHelper.KeepAliveNotification += Notification_KeepAlive;
                    m_OpcUaHelper.CertificateValidationNotification += Notification_ServerCertificate;
                    // Connect to the server with the selected endpoint
                    m_OpcUaHelper.Connect(m_UserSelectedEndpoint, isLogin, m_UserName, m_Password);
                    // The session is captured so Notification_KeepAlive can tell notifications of
                    // the current session from others by reference.
                    m_OpcUaServerSession = m_OpcUaHelper.Session;
                    serverState = true;
                }
                return serverState;
            }
            catch (ServiceResultException ServiceResultEx)
            {
                Utils.Trace(ServiceResultEx, OpcUaServerConnectionLog, ServiceResultEx.Message);
                return serverState;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Event call back on server crashes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Notification_KeepAlive(Session sender, KeepAliveEventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new KeepAliveEventHandler(Notification_KeepAlive), sender, e);
                return;
            }


            try
            {
                // check if the notification is for the active session.
                if (!Object.ReferenceEquals(sender, m_OpcUaServerSession))
                {
                    return;
                }
                // reconnect when the server reports a bad status.
                if (ServiceResult.IsBad(e.Status))
                {
                    m_OpcUaServerSession.Reconnect();
                }
            }
            catch (ServiceResultException ex)
            {
                Utils.Trace(ex, OpcUaServerConnectionLog, ex.Message);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Event call back for server certificate rights
        /// </summary>
        /// <param name="cert"></param>
        /// <param name="e"></param>
        private void Notification_ServerCertificate(CertificateValidator cert, CertificateValidationEventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new CertificateValidationEventHandler(Notification_ServerCertificate), cert, e);
                return;
            }
            try
            {
                e.Accept = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw new IdbcsException(@"OPC UA Certificate issue", ex);
            }
        }
        #endregion

        #region Style items and Order


        /// <summary>
        /// Both styles copy font and colours from the tree's default folder style; the parent style
        /// opens with icon 0, the child style uses icon 1 for both its opened and object icons.
        /// </summary>
        private void InitializeStyleInfo()
        {
            // Setting the format style.	
            m_StyleParentItem = new StyleInfo();
            m_StyleParentItem.FontColor = OPCUAItemBrowserTree.FolderDefaultStyle.FontColor;
            m_StyleParentItem.FolderOpenedIconIndex = m_ParentFolderIcon;
            m_StyleParentItem.Font = OPCUAItemBrowserTree.FolderDefaultStyle.Font;
            m_StyleParentItem.BackColor = OPCUAItemBrowserTree.FolderDefaultStyle.BackColor;

            m_StyleChildItem = new StyleInfo();
            m_StyleChildItem.FontColor = OPCUAItemBrowserTree.FolderDefaultStyle.FontColor;
            m_StyleChildItem.FolderOpenedIconIndex = m_ChildFolderIcon;
            m_StyleChildItem.ObjectIconIndex = m_ChildFolderIcon;
            m_StyleChildItem.Font = OPCUAItemBrowserTree.FolderDefaultStyle.Font;
            m_StyleChildItem.BackColor = OPCUAItemBrowserTree.FolderDefaultStyle.BackColor;
        }

        /// <summary>
        /// Creates the icons used by the tree nodes
        /// </summary>
        private void AddImageList()
        {
            m_ImageList = new ImageList();
            // The order of these three adds fixes the icon indices 0, 1 and 2 used by the icon
            // constants.
            m_ImageList.Images.Add(Resources.ico_hmi_opc_da_connected);
            m_ImageList.Images.Add(Resources.ICO_HMI_OPC_Folder);
            m_ImageList.Images.Add(Resources.ico_hmi_opc_da_error);
            OPCUAItemBrowserTree.ImageList = m_ImageList;
            OPCUAItemBrowserTree.ShowGroupLines = false;
        }

        /// <summary>
        /// This method is the handler for the event raised before a node is expanded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OPCUAItemBrowser_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                TreeNode selectedNode = null;
                if (e != null)
                {
                    if (e.AffectedNodes().Length > 0)
                    {
                        selectedNode = e.AffectedNodes()[0];
                    }
                }
                if (m_StyleParentItem != null)
                {
                    if (!m_ConnectStatus)
                    {
                        // The disconnected path always works on the first top-level node,
                        // whichever node the user expanded.
                        if (OPCUAItemBrowserTree.Nodes.Count > 0 && (OPCUAItemBrowserTree.Nodes[0] != null))
                        {
                            OpcUAItemNodeInfo currentRefDesc = OPCUAItemBrowserTree.Nodes[0].Tag as OpcUAItemNodeInfo;
                            if (OPCUAItemBrowserTree.Nodes[0].Nodes.Count > 0)
                            {
                                OPCUAItemBrowserTree.Nodes[0].Nodes.Clear();
                            }
                            m_StyleParentItem.FolderOpenedIconIndex = m_ConnectionFailedIcon;
                            OPCUAItemBrowserTree.Nodes[0].Style = m_StyleParentItem;
                            if (currentRefDesc == null) return;
                            currentRefDesc.NodeExpanded = false;
                            currentRefDesc.ItemsBrowsed = false;
                            currentRefDesc.ItemDataTable.Rows.Clear();
                            OPCUAItemBrowserTree.Nodes[0].Tag = currentRefDesc;
                        }
                    }
                    else if ((null != selectedNode) && (null != selectedNode.Tag))
                    {
                        OpcUAItemNodeInfo currentRefDesc = selectedNode.Tag as OpcUAItemNodeInfo;
                        // The root is recognised by matching text, and its icon goes back to the
                        // folder image only when it currently shows the failed-connection image.
                        if (selectedNode.Text == m_RootNode.Text && (m_StyleParentItem.FolderOpenedIconIndex == m_ConnectionFailedIcon))
                        {
                            m_StyleParentItem.FolderOpenedIconIndex = m_ParentFolderIcon;
                        }
                        if (currentRefDesc == null) return;
                        // To avoid further connection requests if the node is already explored once.
                        if (!currentRefDesc.NodeExpanded)
                        {
                            // Clear Children nodes before adding 
                            selectedNode.Nodes.Clear();
                            // Set the Current node as browsed
                            currentRefDesc.NodeExpanded = true;
                            m_SelectedNode = selectedNode;
                            // When the root carries the no-server placeholder text, null is passed
                            // instead of the node info, so only a browse from the server root can
                            // run for it.
                            if ((selectedNode.ToString()) != Resources.OPC_NoServerNameResX)
                            {
                                BrowseElement(selectedNode, currentRefDesc);
                            }
                            else
                            {
                                BrowseElement(selectedNode, null);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if ((ex is InvalidOperationException) ||
                    (ex is TreeException) ||
                    (ex is IndexOutOfRangeException) ||
                    (ex is ArgumentException) ||
                    (ex is NullReferenceException))
                {
                    m_ConnectStatus = false;
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// This method is the handler for the event selection changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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
        /// This method will insert the child nodes tags into the grid
        /// </summary>
        private void UpdateGridTags()
        {
            bool isConnectd = m_ConnectStatus;
            if (isConnectd && ((null != OPCUAItemBrowserTree.SelectedNode) && (null != OPCUAItemBrowserTree.SelectedNode.Tag)))
            {
                if (m_OpcUaHelper != null)
                {
                    OpcUAItemNodeInfo currentRefDesc = OPCUAItemBrowserTree.SelectedNode.Tag as OpcUAItemNodeInfo;
                    try
                    {
                        if (currentRefDesc != null && currentRefDesc.ItemsBrowsed == false)
                        {
                            // This browse result also overwrites m_ReferenceDescriptionCollection,
                            // which UpdateOpcNodes reads as its root-already-browsed marker.
                            m_ReferenceDescriptionCollection = m_OpcUaHelper.BrowseNode(currentRefDesc.NodeRefrenceDescription);

                            #region Updating the data in item browser grid for results

                            foreach (ReferenceDescription referenceDescription in m_ReferenceDescriptionCollection)
                            {
                                if (referenceDescription.NodeClass == NodeClass.Variable)
                                {
                                    // Each variable is read in full by its NodeId string and the
                                    // result's DataLock is cast to VariableNode; a result of
                                    // another class raises InvalidCastException, which ends the
                                    // loop and is wrapped by the catch below.
                                    Node referenceDescriptionNode = m_OpcUaHelper.ReadNode(referenceDescription.NodeId.ToString());
                                    VariableNode node = new VariableNode();
                                    node = (VariableNode)referenceDescriptionNode.DataLock;
                                    List<NodeId> nodesToRead = new List<NodeId>();
                                    List<string> displayNames = new List<string>();
                                    List<ServiceResult> results = new List<ServiceResult>();
                                    // The data type is itself a node, so its display name is read
                                    // with a one-element list and displayNames[0] is the readable
                                    // type name handed to GetDataType.
                                    NodeId nodeToBeRead = new NodeId(node.DataType);
                                    nodesToRead.Add(nodeToBeRead);
                                    m_OpcUaHelper.Session.ReadDisplayName(nodesToRead,out displayNames,out results);
                                    OpcUAItemsInfo opcUaItemsInfo = new OpcUAItemsInfo();
                                    // Example: NodeId ns=3;s=Speed, data type identifier 6 and
                                    // ValueRank -1 give the text "ns=3;s=Speed","6;-1",0 with the
                                    // quotes included.
                                    string opcItemId = QuotationMark.ToString() + node.NodeId + QuotationMark + Comma +
                                                   QuotationMark + node.DataType.Identifier + Semicolon +
                                                   node.ValueRank + QuotationMark + Comma + Zero;

                                    string getAccessLevel = OpcUAItemsInfo.GetAccessLevel(node.AccessLevel);
                                    if (getAccessLevel != "History Read" || getAccessLevel != "History Write")
                                    {
                                        currentRefDesc.ItemDataTable.Rows.Add(node.DisplayName.Text, opcUaItemsInfo.GetDataType(displayNames[0].ToString()),
                                                                     OpcUAItemsInfo.GetAccessLevel(node.AccessLevel), opcItemId);
                                    }
                                }
                            }
                            #endregion
                            // Marks the table as filled so the rows above are not added twice on
                            // the next selection of this node.
                            currentRefDesc.ItemsBrowsed = true;
                        }


                        #region Newly added code

                        // Fallback for when the constructor built no grid: an empty grid is
                        // created and wired for selection, but without the drag setup done in
                        // InitOpcUaBrowserGrid.
                        if (m_OpcUaItemBrowserGrid == null)
                        {
                            if (!String.IsNullOrEmpty(m_ConnectionsView))
                            {
                                if (m_ConnectionsView == cTriggerProviderView)
                                {
                                    m_OpcUaItemBrowserGrid = CommonGrid.CreateGrid(OpcUAItemNodeInfo.CreateEmptyTable(), m_WorkingContext);
                                }
                                else if (m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCUASettingsData" || m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCUAConsumerData")
                                {
                                    m_OpcUaItemBrowserGrid = m_GridCreator.CreateGrid(OpcUAItemNodeInfo.CreateEmptyTable(), m_WorkingContext, m_CoreObject, m_ConnectionsView, false);
                                }
                                else
                                {
                                    m_OpcUaItemBrowserGrid = m_GridCreator.CreateGrid(OpcUAItemNodeInfo.CreateEmptyTable(), m_WorkingContext, m_CoreObject, m_ConnectionsView, false);
                                }
                            }
                            UpdateGridProperties();

                            if (m_OpcUaItemBrowserGrid != null)
                            {
                                // Updating the event handler for Grid Selection
                                m_OpcUaItemBrowserGrid.Body.SelectionManager.Select += new SelectedEventHandler(SelectionManager_Select);
                                this.panelForBrowsableGrid.Controls.Add(m_OpcUaItemBrowserGrid);
                                m_OpcUaItemBrowserGrid.BaseControl.Dock = DockStyle.Fill;
                            }
                        }
                        else
                        {
                            // Replaces the grid's contents with the selected node's cached table,
                            // using the same view-to-overload mapping as grid creation.
                            if (currentRefDesc != null)
                            {
                                if (!String.IsNullOrEmpty(m_ConnectionsView))
                                {
                                    if (m_ConnectionsView == cTriggerProviderView)
                                    {
                                        CommonGrid.UpdateGrid(m_OpcUaItemBrowserGrid, currentRefDesc.ItemDataTable, m_WorkingContext);
                                    }
                                    else if (m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCUASettingsData" || m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCUAConsumerData")
                                    {
                                        m_GridCreator.UpdateGrid(m_OpcUaItemBrowserGrid, currentRefDesc.ItemDataTable, m_WorkingContext, m_CoreObject, false);
                                    }
                                    else
                                    {
                                        m_GridCreator.UpdateGrid(m_OpcUaItemBrowserGrid, currentRefDesc.ItemDataTable, m_WorkingContext, m_CoreObject, true);
                                    }
                                }
                            }
                            UpdateGridProperties();
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        throw new IdbcsException(ex.GetType().Name, ex);
                    }
                }
            }
        }

        #endregion


        #region Tree Node Adding

        /// <summary>
        /// Adds the server-named root with an empty node info (null reference description, both
        /// flags false) and collapses the tree; it needs m_StyleParentItem, so InitializeStyleInfo
        /// must run first. Tree, index and argument errors only re-enable object icons; other
        /// errors become IdbcsException.
        /// </summary>
        private void ItemBrowserAddRootNode()
        {
            try
            {
                if (m_StyleParentItem != null && !string.IsNullOrEmpty(m_OpcUAServerName))
                {
                    m_RootNode = new TreeNode(Convert.ToString(m_OpcUAServerName), m_StyleParentItem, TreeViewNodeType.Object);
                    OpcUAItemNodeInfo currentRefDesc = new OpcUAItemNodeInfo(null, string.Empty, string.Empty, string.Empty, false, false);
                    m_RootNode.Tag = currentRefDesc;
                    OPCUAItemBrowserTree.Nodes.Add(m_RootNode);
                    // Starting collapsed means the later ExpandRootNode call actually expands the
                    // root and so triggers the browse.
                    OPCUAItemBrowserTree.CollapseAll();
                    OPCUAItemBrowserTree.ShowObjectIcons = true;
                   
                }
            }
            catch (Exception ex)
            {
                if ((ex is InvalidOperationException) ||
                    (ex is TreeException) ||
                    (ex is IndexOutOfRangeException) ||
                    (ex is ArgumentException))
                {
                    OPCUAItemBrowserTree.ShowObjectIcons = true;
                }
                else
                {
                    throw new IdbcsException(@"OPC UA Item Browser", ex);
                }
            }
        }

        /// <summary>
        /// Method adds the childnode to the parent
        /// </summary>
        private void AddChildNodeToParent(TreeNode parentNode, ReferenceDescription refDescNode)
        {
            try
            {
                m_ChildNode = new TreeNode(((refDescNode.DisplayName).ToString()), m_StyleChildItem,
                                           TreeViewNodeType.Object);
                OpcUAItemNodeInfo currentRefDesc = new OpcUAItemNodeInfo(refDescNode, ((refDescNode.BrowseName).ToString()),((refDescNode.BrowseName).ToString()),
                                                                         ((refDescNode.BrowseName).ToString()), false, false);
                m_ChildNode.Tag = currentRefDesc;
                m_ChildNode.CollapseAll();

                if (m_ChildNode != null && !m_SelectedNode.IsExpanded)
                {
                    parentNode.Nodes.Add(m_ChildNode);
                }

            }
            catch (Exception ex)
            {
                if ((ex is InvalidOperationException) ||
                    (ex is TreeException) ||
                    (ex is IndexOutOfRangeException) ||
                    (ex is ArgumentException))
                {
                    OPCUAItemBrowserTree.ShowObjectIcons = true;
                }
                else
                {
                    throw new IdbcsException(@"OPC UA Item Browser", ex);
                }
            }
        }
        /// <summary>
        /// Method adds subchildnodes to child
        /// </summary>
        private void AddSubChildNodeToChild(TreeNode parentNode, OpcUAItemNodeInfo refDescNode)
        {
            try
            {
                if (m_OpcUaHelper != null)
                {
                    // With no helper the previous m_ReferenceDescriptionCollection is iterated
                    // instead of a fresh browse.
                    m_ReferenceDescriptionCollection = m_OpcUaHelper.BrowseNode(refDescNode.NodeRefrenceDescription);
                }
                if (m_ReferenceDescriptionCollection == null || m_ReferenceDescriptionCollection.Capacity == 0)
                {
                    parentNode.ShowExpandCollapseArrowAlways = false;
                    return;
                }

                foreach (ReferenceDescription referenceDescription in m_ReferenceDescriptionCollection)
                {
                    if (referenceDescription.NodeClass == NodeClass.Object)
                    {
                        // We need to avoid duplicate Entries while inserting tree nodes.
                        bool isAlreadyPresent = false;
                        //Checking whether the present reference to the current node is in the children of its parent
                        foreach (TreeNode node in parentNode.Nodes)
                        {
                            OpcUAItemNodeInfo tempRefDesc = node.Tag as OpcUAItemNodeInfo;
                            if (tempRefDesc != null)
                            {
                                ReferenceDescription refrenceDesc = tempRefDesc.NodeRefrenceDescription;
                                // NodeId overloads == to compare identifier and namespace, so two
                                // separately decoded ids of the same node count as equal here.
                                if (refrenceDesc != null && refrenceDesc.NodeId == referenceDescription.NodeId)
                                {
                                    isAlreadyPresent = true;
                                    break;
                                }
                            }
                        }
                        TreeNode childNode;
                        if (!isAlreadyPresent)
                        {
                            childNode = null;
                            childNode = new TreeNode(((referenceDescription.DisplayName).ToString()), m_StyleChildItem,
                                                                       TreeViewNodeType.Object);
                            // Unlike AddChildNodeToParent, DisplayName text fills all three node
                            // info strings here.
                            OpcUAItemNodeInfo currentRefDesc = new OpcUAItemNodeInfo(referenceDescription, ((referenceDescription.DisplayName).ToString()), ((referenceDescription.DisplayName).ToString()),
                                                                                     ((referenceDescription.DisplayName).ToString()), false, false);
                            childNode.Tag = currentRefDesc;
                            childNode.CollapseAll();
                            if (!m_SelectedNode.IsExpanded)
                            {
                                parentNode.Nodes.Add(childNode);
                            }
                        }
                    }
                }
                // After children are added the arrow follows the node's real child count instead
                // of always showing.
                parentNode.ShowExpandCollapseArrowAlways = false;
            }
            catch (Exception ex)
            {
                if ((ex is InvalidOperationException) ||
                    (ex is TreeException) ||
                    (ex is IndexOutOfRangeException) ||
                    (ex is ArgumentException) ||
                    (ex is NullReferenceException))
                {
                    OPCUAItemBrowserTree.ShowObjectIcons = true;
                }
                else
                {
                    throw new IdbcsException(@"OPC UA Item Browser", ex);
                }
            }
        }
        #endregion

        #region Grid handle

        /// <summary>
        /// Expands the root and, if that produced children, its first child, so opening the browser
        /// shows two levels; each expansion goes through the expand handler and its browse.
        /// </summary>
        private void ExpandRootNode()
        {
            if (m_RootNode != null)
            {
                m_RootNode.Expand();
                if (m_RootNode.Nodes.Count > 0)
                {
                    m_RootNode.Nodes[0].Expand();
                }
            }
        }

        /// <summary>
        /// Widths are set in row order Tag, Datatype, Access rights, Tag ID (100, 110, 110, 100
        /// pixels), and cell selection mode is what SelectionManager_Select works with.
        /// </summary>
        private void UpdateGridProperties()
        {
            if (m_OpcUaItemBrowserGrid != null)
            {
                m_OpcUaItemBrowserGrid.Bodies[0].Columns[0].Width = m_TagColumnWidth;
                m_OpcUaItemBrowserGrid.Bodies[0].Columns[1].Width = m_DataTypeColumnWidth;
                m_OpcUaItemBrowserGrid.Bodies[0].Columns[2].Width = m_DataTypeColumnWidth;
                m_OpcUaItemBrowserGrid.Bodies[0].Columns[3].Width = m_TagColumnWidth;
                m_OpcUaItemBrowserGrid.Body.SelectionManager.SelectionMode = SelectionMode.SelectCell;
            }
        }

        /// <summary>
        /// Registers the callback invoked when an item is selected in the grid
        /// </summary>
        /// <param name="opcUaItemCallBack"></param>
        public void OpcRegisterCallBack(OpcUAItemBrowserClickCallback opcUaItemCallBack)
        {
            m_OpcUaItemClickCallback = opcUaItemCallBack;
        }

        /// <summary>
        /// Handles the Grid Selection based on Seection event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectionManager_Select(object sender, SelectEventArgs e)
        {
            if (e.SelectedAreas.Count > 0)
            {
                var itemContainer = CommonGrid.SelectedRow(e);
                IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);
                if (propertyContainer != null)
                {
                    TagName = itemContainer[@"Tag"].PropertyValue as string;
                    DataType = itemContainer["Datatype"].PropertyValue as string;
                    TagAccessRights = itemContainer["Access rights"].PropertyValue as string;
                    TagId = itemContainer[@"Tag ID"].PropertyValue as string;
                    if (DataType != null && DataType.Contains("Array"))
                    {
                        IsArray = true;
                        DataType = DataType.Remove(0, "Array of ".Length);
                    }
                    else
                    {
                        IsArray = false;
                    }

                    if (m_OpcUaItemClickCallback != null && TagId != "<Default Column>")
                    {
                        m_OpcUaItemClickCallback(TagName, TagId, TagAccessRights, DataType, m_IsArray);
                    }
                }
            }
        }

        /// <summary>
        /// Raised when the PropertyAdapter gets updated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectedRowAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            CommonHelper.SingletonInstance.OnDropGridSelection(m_GridCreator, m_SelectedRowAdap, m_OpcUaItemBrowserGrid);
        }

        /// <summary>
        /// Actual drag and drop handling of selected node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridDragDrop_BeginDrag(object sender, BeginDragEventArgs e)
        {
            if (CommonHelper.SingletonInstance.IsFreeTextEditorConConn(m_CoreObject) && m_OpcUaItemBrowserGrid != null && m_ForDragnDrop != null)
            {
                if (!string.IsNullOrEmpty(TagName) && TagName != "<Default Column>")
                {
                    m_OpcUaItemBrowserGrid.DoDragDrop(TagName, DragDropEffects.Copy);
                    this.m_ForDragnDrop.DoDragDrop(TagName, DragDropEffects.Copy | DragDropEffects.Scroll);
                }
            }
        }
        #endregion


        #region Brose OPC UA item browser
        /// <summary>
        ///  This method sends the node for browsing and updates the result in the tree
        /// </summary>
        /// <param name="parentNode">Present Parent node</param>
        /// <param name="selectedNodeInfo">Selected Tag's information</param>
        private void BrowseElement(TreeNode parentNode, OpcUAItemNodeInfo selectedNodeInfo)
        {
            try
            {
                UpdateOpcNodes(parentNode, selectedNodeInfo);
            }
            catch (IdbcsException)
            {
                parentNode = null;
            }
        }
        /// <summary>
        /// This method creates the reference to child for the node
        /// </summary>
        /// <param name="parentNode">Present Parent node</param>
        /// <param name="currentRefDesc">Information of the node to browse</param>
        private void UpdateOpcNodes(TreeNode parentNode, OpcUAItemNodeInfo currentRefDesc)
        {
            try
            {
                if (m_ReferenceDescriptionCollection == null)
                {

                    #region newly added browse code
                    m_ReferenceDescriptionCollection = m_OpcUaHelper.BrowseRoot();

                    if (m_ReferenceDescriptionCollection == null || m_ReferenceDescriptionCollection.Capacity == 0)
                    {
                        parentNode.ShowExpandCollapseArrowAlways = false;
                        return;
                    }
                    foreach (ReferenceDescription referenceDescription in m_ReferenceDescriptionCollection)
                    {
                        // The match uses the reference's string form against ObjectsNode, so only
                        // that one root folder enters the tree.
                        if (ObjectsNode == (referenceDescription).ToString())
                        {
                            parentNode = m_SelectedNode;
                            AddChildNodeToParent(parentNode, referenceDescription);
                        }
                    }
                    #endregion
                }
                else
                {
                    parentNode = m_SelectedNode;
                    AddSubChildNodeToChild(parentNode, currentRefDesc);
                }
            }
            catch (Exception ex)
            {
                throw new Common.IdbcsException(ex.GetType().Name, ex);
            }
        }


        /// <summary>
        /// Resets the control for new connection settings: clears the tree and grid, disconnects
        /// and clears the browse and endpoint state if the root had been browsed, restores the
        /// folder icons, then reconnects, re-adds the root and expands it. It does nothing until a
        /// grid and grid creator exist or after disposal, and m_ConnectionsView keeps the value
        /// chosen in the constructor.
        /// </summary>
        public void UpdateOpcUaItemBrowser(string opcUaServerName, string opcUaSecurityPolicy, string opcUaMessageMode, string authentication,
                                    string userName, string password, ICoreObject coreObject, IWorkingContext workingContext)
        {
            try
            {
                if (!this.IsDisposed && m_GridCreator != null && m_OpcUaItemBrowserGrid != null)
                {
                    OPCUAItemBrowserTree.Nodes.Clear();
                    if (null != m_ReferenceDescriptionCollection)
                    {
                        // Clearing m_ReferenceDescriptionCollection to null makes the next
                        // expansion browse the server root again.
                        m_OpcUaHelper.Disconnect();
                        m_ReferenceDescriptionCollection.Clear();
                        m_ReferenceDescriptionCollection = null;
                        m_Endpoints = null;
                        m_UserSelectedEndpoint = null;
                    }
                    // Both styles get their folder icons back so a failed-connection icon from the
                    // previous server does not carry over.
                    m_StyleParentItem.FolderOpenedIconIndex = m_ParentFolderIcon;
                    m_StyleChildItem.FolderOpenedIconIndex = m_ChildFolderIcon;
                    m_WorkingContext = workingContext;
                    m_CoreObject = coreObject;
                    if (!string.IsNullOrEmpty(m_ConnectionsView))
                    {
                        if (m_ConnectionsView == cTriggerProviderView)
                        {
                            CommonGrid.UpdateGrid(m_OpcUaItemBrowserGrid, OpcUAItemNodeInfo.CreateEmptyTable(),
                                                  m_WorkingContext);
                        }
                        else if (m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDASettingsData" || m_ConnectionsView == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDAConsumerData")
                        {
                            m_GridCreator.UpdateGrid(m_OpcUaItemBrowserGrid, OpcUAItemNodeInfo.CreateEmptyTable(),
                                                     m_WorkingContext, m_CoreObject, false);
                        }
                        else
                        {
                            m_GridCreator.UpdateGrid(m_OpcUaItemBrowserGrid, OpcUAItemNodeInfo.CreateEmptyTable(),
                                                     m_WorkingContext, m_CoreObject, true);
                        }
                    }
                    // The new connection values are stored before ServerConnect, which reads the
                    // settings from the parent configuration again whenever it finds its property
                    // container.
                    m_OpcUAServerName = String.IsNullOrEmpty(opcUaServerName) ? Resources.OPC_NoServerNameResX : opcUaServerName;
                    m_SecurityPolicyUri = opcUaSecurityPolicy;
                    m_MessageSecurityMode = opcUaMessageMode;
                    m_AuthenticationOption = authentication;
                    m_UserName = userName;
                    m_Password = password;
                    // Connecting before the root is added and expanded means the expand handler
                    // already sees the new connection status.
                    m_ConnectStatus = ServerConnect();
                    ItemBrowserAddRootNode();
                    ExpandRootNode();
                }
            }
            catch (Common.IdbcsException)
            {
                OPCUAItemBrowserTree.ShowObjectIcons = true;
                opcUaSecurityPolicy = String.Empty;
                opcUaMessageMode = String.Empty;
                opcUaServerName = null;
                authentication = String.Empty;
                userName = String.Empty;
                password = String.Empty;
            }
        }
        #endregion


        #region Dispose and designer
        /// <summary>
        /// Overloaded Disposes the manual handles of the control
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_OpcUaItemBrowserGrid != null && m_OpcUaItemBrowserGrid.Body != null)
                {
                    if (m_OpcUaItemBrowserGrid.Body.SelectionManager != null)
                    {
                        m_OpcUaItemBrowserGrid.Body.SelectionManager.Select -= new SelectedEventHandler(SelectionManager_Select);
                    }

                    if (m_OpcUaItemBrowserGrid.Body.GridDragDrop != null)
                    {
                        m_OpcUaItemBrowserGrid.Body.GridDragDrop.BeginDrag -= new GridBeginDragEventArgs(GridDragDrop_BeginDrag);
                    }
                    m_OpcUaItemBrowserGrid.Dispose();
                }
                if (m_SelectedRowAdap != null)
                {
                    m_SelectedRowAdap.PropertyChanged -= SelectedRowAdap_PropertyChanged;
                }
                if (m_OpcUaHelper != null)
                {
                    m_OpcUaHelper.KeepAliveNotification -= Notification_KeepAlive;
                    m_OpcUaHelper.CertificateValidationNotification -= Notification_ServerCertificate;
                    if (m_OpcUaHelper.Session != null)
                    {
                        m_OpcUaHelper.Disconnect();
                    }
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region designer stuff
        private TreeView OPCUAItemBrowserTree;
        private SpeedySplitter ItemBrowserSpeedySplitter;
        private Panel panelForBrowsableGrid;
        private IContainer components;

        /// <summary>
        /// Docking is applied from the last added control to the first, so the tree docks left
        /// first, the splitter sits beside it, and the grid panel, added first, fills the remaining
        /// width; the tree's expand and selection events are wired here to the browse handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.OPCUAItemBrowserTree = new TreeView();
            this.ItemBrowserSpeedySplitter = new SpeedySplitter();
            this.panelForBrowsableGrid = new Panel();
            this.SuspendLayout();
            // 
            // OPCUAItemBrowserTree
            // 
            this.OPCUAItemBrowserTree.AdaptiveHorizontalScroll = true;
            this.OPCUAItemBrowserTree.AllowRunTimeDataValidation = false;
            this.OPCUAItemBrowserTree.DisplayContextMenu = false;
            this.OPCUAItemBrowserTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.OPCUAItemBrowserTree.Location = new System.Drawing.Point(0, 0);
            this.OPCUAItemBrowserTree.Name = "OPCUAItemBrowserTree";
            this.OPCUAItemBrowserTree.PixelsPerUnit = new System.Drawing.Size(1, 19);
            this.OPCUAItemBrowserTree.ShowSeperateLineWhileDrag = false;
            this.OPCUAItemBrowserTree.Size = new System.Drawing.Size(150, 242);
            this.OPCUAItemBrowserTree.TabIndex = 0;
            this.OPCUAItemBrowserTree.BeforeExpand += new TreeViewCancelEventHandler(this.OPCUAItemBrowser_BeforeExpand);
            this.OPCUAItemBrowserTree.SelectionChanged += OPCItemBrowser_SelectionChanged;
            // 
            // ItemBrowserSpeedySplitter
            // 
            this.ItemBrowserSpeedySplitter.AllowDrop = true;
            this.ItemBrowserSpeedySplitter.IsTwoStopPosition = false;
            this.ItemBrowserSpeedySplitter.Location = new System.Drawing.Point(150, 0);
            this.ItemBrowserSpeedySplitter.MaximumPosition = 450;
            this.ItemBrowserSpeedySplitter.MaximumPositionLabel = null;
            this.ItemBrowserSpeedySplitter.MinExtra = 113;
            this.ItemBrowserSpeedySplitter.MinimumPositionLabel = null;
            this.ItemBrowserSpeedySplitter.MinSize = 50;
            this.ItemBrowserSpeedySplitter.Name = "ItemBrowserSpeedySplitter";
            this.ItemBrowserSpeedySplitter.NormalPosition = 150;
            this.ItemBrowserSpeedySplitter.Size = new System.Drawing.Size(5, 242);
            this.ItemBrowserSpeedySplitter.TabIndex = 1;
            // 
            // panelForBrowsableGrid
            // 
            this.panelForBrowsableGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForBrowsableGrid.Location = new System.Drawing.Point(155, 0);
            this.panelForBrowsableGrid.Name = "panelForBrowsableGrid";
            this.panelForBrowsableGrid.Size = new System.Drawing.Size(413, 242);
            this.panelForBrowsableGrid.TabIndex = 2;

            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(panelForBrowsableGrid);
            this.Controls.Add(this.ItemBrowserSpeedySplitter);
            this.Controls.Add(this.OPCUAItemBrowserTree);
            this.Name = "OpcUAItemBrowser";
            this.Size = new System.Drawing.Size(568, 242);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
    }

}
