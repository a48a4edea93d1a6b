/*
 * A user control that shows a tree of OPC UA servers found through one discovery server. The
 * constructor reads the configured server host from the core object's property container and
 * builds a discovery URL from it. It then adds a root node with that URL as its single child and
 * expands both. When the discovery node first expands, BeforeExpand calls FindServers and adds a
 * leaf for each discovery URL of each server application found. Selecting a node whose info
 * reports IsOPCServer invokes the callback set through RegisterCallback. InitializeComponent must
 * run before the other setup steps, because they all use the tree it creates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.CommonUtilities;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Opc.Ua;
using System.Text.RegularExpressions;
using TreeNode = Siemens.Automation.UI.Controls.TreeNode;
using TreeView = Siemens.Automation.UI.Controls.TreeView;
using TreeViewCancelEventArgs = Siemens.Automation.UI.Controls.TreeViewCancelEventArgs;
using TreeViewCancelEventHandler = Siemens.Automation.UI.Controls.TreeViewCancelEventHandler;
using MessageBox = Siemens.Automation.UI.Controls.MessageBox;
using MessageBoxButtons = Siemens.Automation.UI.Controls.MessageBoxButtons;
using MessageBoxIcon = Siemens.Automation.UI.Controls.MessageBoxIcon;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
	public class OpcUAServerBrowser : Siemens.Automation.UI.Controls.UserControl
	{
		#region Constant Definitions
		internal const string LocalHost = "localhost";
		internal const string OpcRootName = "OPC UA Server";
		internal const string OpcLocalNodeName = "Local Discovery Server";
		internal const string OpcNetworkNodeName = "Add Remote Host name";
		internal const string LocalDiscoveryUrl = "opc.tcp://";
		internal const string LdsPortNumber = ":4840";
		#region Constant Sizes
		private const int m_IconicColumnWidth = 18;
		private const int m_TagColumnWidth = 100;
		private const int m_DataTypeColumnWidth = 110;
		#endregion
		#region Constant Icon Indices
		// index range starts with 0		
		private const int m_RootNodeIcon = 0;
		/// <summary>
		/// Each icon constant is a position in the image list built by AddImageList, so they stay
		/// valid only while the images are added in that order.
		/// </summary>
		private const int m_LocalNodeIcon = 1;
		private const int m_NetworkNeighbourhoodIcon = 2;
		private const int m_HostinNetworkIcon = 3;
		private const int m_OpcUaServerIcon = 4;
		#endregion
		#endregion

		#region Member Variables

		private string m_HostName;
        private OpcUaDataAccessClientAPI m_OpcUaDataAcess;
		private ICoreObject m_CoreObject;
		private TreeNode m_RootNode;
		private TreeNode m_LocalServerNode;
		private TreeNode m_NetworkNode;
		private ImageList m_ImageList;
		private StyleInfo m_StyleLocalNodeItem;
		private StyleInfo m_StyleNetworkNeighbourItem;
		private StyleInfo m_StyleRootItem;
		private StyleInfo m_StyleRemoteMachineItem;
		private StyleInfo m_StyleOpcUaItem;
		private OpcUAServerBrowserClickCallback m_OpcUAServerClickCallback;
		/// <summary>
		/// Keeps the result of the most recent FindServers call.
		/// </summary>
		private ApplicationDescriptionCollection m_LdsServers;
		/// <summary>
		/// Holds the info of the node most recently passed to BeforeExpand. The finally block in
		/// that handler uses it too.
		/// </summary>
		private OpcUAServerInfo m_NodeInfo;
		private IContainer components;
		private TreeView OPCUAServerBrowserTree;

		#endregion

		/// <summary>
		/// The handler receives the selected server's URL and the discovery URL held in m_HostName.
		/// </summary>
		public delegate void OpcUAServerBrowserClickCallback(string serverName, string nodeName);

        #region Constructor

        /// <summary>
        /// The constructor
        /// 
        /// </summary>
        /// <param name="coreObject"></param>
        public OpcUAServerBrowser(ICoreObject coreObject)
        {
            // With a null argument, m_CoreObject keeps its default null value and is still passed
            // on when the root node is built.
            if (coreObject != null)
            {
                m_CoreObject = coreObject;
            }

            InitializeComponent();

			m_OpcUaDataAcess = new OpcUaDataAccessClientAPI();

			AddImageList();

			InitializeStyleInfo();

			OpcUaBrowserAddRootNode();

			ExpandRootNode();
        }

        #endregion

		#region Methods

		/// <summary>
		/// method to initialize style info for the root and remote nodes
		/// </summary>
		private void InitializeStyleInfo()
		{
			// set the style for root icons
			m_StyleRootItem = new StyleInfo();
			// Every style copies its font and colors from the tree's FolderDefaultStyle and
			// differs only in icon index. This needs the tree that InitializeComponent creates.
			m_StyleRootItem.FontColor = OPCUAServerBrowserTree.FolderDefaultStyle.FontColor;
			m_StyleRootItem.FolderOpenedIconIndex = m_RootNodeIcon;
			m_StyleRootItem.ObjectIconIndex = m_RootNodeIcon;
			m_StyleRootItem.Font = OPCUAServerBrowserTree.FolderDefaultStyle.Font;
			m_StyleRootItem.BackColor = OPCUAServerBrowserTree.FolderDefaultStyle.BackColor;

			m_StyleLocalNodeItem = new StyleInfo();
			m_StyleLocalNodeItem.FontColor = OPCUAServerBrowserTree.FolderDefaultStyle.FontColor;
			m_StyleLocalNodeItem.FolderOpenedIconIndex = m_LocalNodeIcon;
			m_StyleLocalNodeItem.ObjectIconIndex = m_LocalNodeIcon;
			m_StyleLocalNodeItem.Font = OPCUAServerBrowserTree.FolderDefaultStyle.Font;
			m_StyleLocalNodeItem.BackColor = OPCUAServerBrowserTree.FolderDefaultStyle.BackColor;

			m_StyleNetworkNeighbourItem = new StyleInfo();
			m_StyleNetworkNeighbourItem.FontColor = OPCUAServerBrowserTree.FolderDefaultStyle.FontColor;
			m_StyleNetworkNeighbourItem.FolderOpenedIconIndex = m_NetworkNeighbourhoodIcon;
			m_StyleNetworkNeighbourItem.ObjectIconIndex = m_NetworkNeighbourhoodIcon;
			m_StyleNetworkNeighbourItem.Font = OPCUAServerBrowserTree.FolderDefaultStyle.Font;
			m_StyleNetworkNeighbourItem.BackColor = OPCUAServerBrowserTree.FolderDefaultStyle.BackColor;

			m_StyleRemoteMachineItem = new StyleInfo();
			m_StyleRemoteMachineItem.FontColor = OPCUAServerBrowserTree.FolderDefaultStyle.FontColor;
			m_StyleRemoteMachineItem.FolderOpenedIconIndex = m_HostinNetworkIcon;
			m_StyleRemoteMachineItem.ObjectIconIndex = m_HostinNetworkIcon;
			m_StyleRemoteMachineItem.Font = OPCUAServerBrowserTree.FolderDefaultStyle.Font;
			m_StyleRemoteMachineItem.BackColor = OPCUAServerBrowserTree.FolderDefaultStyle.BackColor;

			m_StyleOpcUaItem = new StyleInfo();
			m_StyleOpcUaItem.FontColor = OPCUAServerBrowserTree.FolderDefaultStyle.FontColor;
			m_StyleOpcUaItem.FolderOpenedIconIndex = m_OpcUaServerIcon;
			// The object icon is index 4 + 2 = 6, the seventh image added, while the opened-folder
			// icon stays at index 4.
			m_StyleOpcUaItem.ObjectIconIndex = m_OpcUaServerIcon + 2;
			m_StyleOpcUaItem.Font = OPCUAServerBrowserTree.FolderDefaultStyle.Font;
			m_StyleOpcUaItem.BackColor = OPCUAServerBrowserTree.FolderDefaultStyle.BackColor;
		}

		private void AddImageList()
		{
			m_ImageList = new ImageList();

			// The order of these Add calls fixes indices 0 to 6, which the icon constants and the
			// OPC UA style refer to. Inserting an image earlier shifts every later index.
			m_ImageList.Images.Add(Resources.ICO_HMI_OPC_Root);
			m_ImageList.Images.Add(Resources.ico_hmi_opc_location_local);
			m_ImageList.Images.Add(Resources.ico_hmi_opc_tree_network);
			m_ImageList.Images.Add(Resources.ico_hmi_opc_location_network);
			m_ImageList.Images.Add(Resources.ICO_IDB_OPCTag_v1);

			m_ImageList.Images.Add(Resources.ICO_IDB_OPCTag_v2);
			m_ImageList.Images.Add(Resources.ICO_IDB_OPCTag_v3);

			OPCUAServerBrowserTree.ImageList = m_ImageList;
			OPCUAServerBrowserTree.ShowGroupLines = false;
		}

		/// <summary>
		/// Add the root console tree node
		/// 
		/// </summary>
		private void OpcUaBrowserAddRootNode()
		{
			try
			{
				// get property container instance from resource item
				IPropertyContainer o_PropertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);

				// When no container is found, no nodes are created and m_RootNode stays null,
				// which ExpandRootNode checks for.
				if (o_PropertyContainer != null)
				{
					m_HostName = o_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.OPCServer"].PropertyValue.ToString();
                    // Strips all whitespace, including inside the name, before the host goes into
                    // the URL.
                    m_HostName = Regex.Replace(m_HostName, @"\s+", "");
                    m_HostName = LocalDiscoveryUrl + m_HostName + LdsPortNumber;
                    m_RootNode = new Siemens.Automation.UI.Controls.TreeNode(OpcRootName, m_StyleRootItem, Siemens.Automation.UI.Controls.TreeViewNodeType.Folder);
					// The discovery node's text is the full URL. BeforeExpand compares a node's
					// text with m_HostName to recognise this node.
					m_LocalServerNode = new Siemens.Automation.UI.Controls.TreeNode(m_HostName, m_StyleLocalNodeItem, Siemens.Automation.UI.Controls.TreeViewNodeType.Folder);

					m_RootNode.Tag = new OpcUAServerInfo(OpcRootName, string.Empty, true, false);
					m_LocalServerNode.Tag = new OpcUAServerInfo(OpcLocalNodeName, LocalHost, false, false);
					
					OPCUAServerBrowserTree.Nodes.Add(m_RootNode);
					m_RootNode.Nodes.Add(m_LocalServerNode);
					// All nodes start collapsed, and ExpandRootNode opens the first two levels
					// afterwards.
					OPCUAServerBrowserTree.CollapseAll();
					OPCUAServerBrowserTree.ShowObjectIcons = true;
				}
			}
			catch (Exception exception)
			{
				// These exception types are swallowed and leave whatever part of the tree was
				// already built. Any other exception is wrapped in IdbcsException and rethrown.
				if (exception is InvalidOperationException || exception is TreeException || exception is IndexOutOfRangeException || exception is ArgumentException)
				{
					OPCUAServerBrowserTree.ShowObjectIcons = true;
				}
				else
				{
					throw new IdbcsException("OPC UA", exception);
				}
			}
		}

		/// <summary>
		/// Initialize the root and the next node, to expand the root node by default
		/// </summary>
		private void ExpandRootNode()
		{
			try
			{
				if (null != m_RootNode)
				{
					m_RootNode.Expand();
					if (m_RootNode.Nodes != null && m_RootNode.Nodes.Count > 0)
					{
						// The first child is the discovery node, which is the only child the root
						// gets.
						m_RootNode.Nodes[0].Expand();
					}
					OPCUAServerBrowserTree.ShowObjectIcons = true;
				}
			}
			catch (System.ApplicationException appEx)
			{
				// Both catch blocks show the same error dialog. This one runs for
				// ApplicationException because it is listed before the general catch.
				MessageBox.Show(appEx.Message, string.Empty, Resources.OPCDA_NoRemoteHostResX, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.Exception exception)
			{
				MessageBox.Show(exception.Message, string.Empty, Resources.OPCDA_NoRemoteHostResX, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Before Expand event handler for Opc UA Server Browser
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void OPCUAServerBrowser_BeforeExpand(object sender,TreeViewCancelEventArgs e)
		{
			// Only the first affected node is handled.
			TreeNode node = e.AffectedNodes()[0];
            
            m_NodeInfo = node.Tag as OpcUAServerInfo;
			try
			{
                // Discovery runs only for the discovery node and only while its info still says it
                // is not expanded, so servers are looked up at most once.
                if (node.Text == m_HostName  && !m_NodeInfo.IsExpanded)
				{
					// Find Local Servers
                    if (m_OpcUaDataAcess != null)
                    {
                        m_LdsServers = m_OpcUaDataAcess.FindServers(m_HostName);
                    }

					if (m_LdsServers != null)
					{
						foreach (ApplicationDescription serverDescription in m_LdsServers)
						{
							// Only applications that act as servers get nodes. Pure clients and
							// other application types are skipped.
							if (serverDescription.ApplicationType == ApplicationType.Server || serverDescription.ApplicationType == ApplicationType.ClientAndServer)
							{
                                StringCollection discoveryUrls = serverDescription.DiscoveryUrls; 
                                // One leaf is added per discovery URL, so a server that advertises
                                // two URLs appears twice.
                                foreach (String server in discoveryUrls)
                                {
                                    TreeNode treeNode = new Siemens.Automation.UI.Controls.TreeNode(server, m_StyleOpcUaItem, Siemens.Automation.UI.Controls.TreeViewNodeType.Folder);
                                    if (treeNode != null)
                                    {
                                        // The arrow is hidden because these leaves are never
                                        // browsed further here.
                                        treeNode.ShowExpandCollapseArrowAlways = false;

                                        OpcUAServerInfo serverInfo = new OpcUAServerInfo(server, LocalHost, true, true);
                                        treeNode.Tag = serverInfo;
                                        node.Nodes.Add(treeNode);
                                        //just adding the tree node, the server is not browsed here
                                        treeNode.Collapse();
                                    }
                                }
							}
						}
					}
					m_NodeInfo.IsExpanded = true;
				}
			}
			catch (ApplicationException appEx)
			{
				MessageBox.Show(appEx.Message, string.Empty, Resources.OPCUA_NoLdsResX, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, string.Empty, Resources.OPCUA_NoLdsResX, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// This runs even after an error or for nodes other than the discovery node. A
				// failed discovery is therefore marked as expanded and is not retried when the
				// node is expanded again.
				m_NodeInfo.IsExpanded = true;
			}
		}

		/// <param name="opcUAServerCallBack"></param>
		public void RegisterCallback(OpcUAServerBrowserClickCallback opcUAServerCallBack)
		{
			// Only one callback is held, and a later registration replaces the earlier one.
			m_OpcUAServerClickCallback = opcUAServerCallBack;
		}

		void OPCUAServerBrowserTree_SelectionChanged(object sender,EventArgs e)
		{
			TreeNode node = OPCUAServerBrowserTree.SelectedNode;
			OpcUAServerInfo nodeInfo = null;
			if (node != null && node.Tag != null)
			{
				nodeInfo = node.Tag as OpcUAServerInfo;
				if (m_OpcUAServerClickCallback != null && nodeInfo.IsOPCServer)
				{
					// The selected node's ServerName, which is the discovery URL the leaf was
					// created from, is passed along with the discovery server URL.
					m_OpcUAServerClickCallback(nodeInfo.ServerName,m_HostName);
				}
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// Only the components container is disposed here. The base class handles the controls
			// added to Controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and configures the tree, wires its BeforeExpand and SelectionChanged handlers,
		/// and adds it to fill the control. The constructor calls it first.
		/// </summary>
		private void InitializeComponent()
		{
			OPCUAServerBrowserTree = new Siemens.Automation.UI.Controls.TreeView();
			SuspendLayout();
			OPCUAServerBrowserTree.AdaptiveHorizontalScroll = true;
			OPCUAServerBrowserTree.AllowRunTimeDataValidation = false;
			OPCUAServerBrowserTree.DisplayContextMenu = false;
			OPCUAServerBrowserTree.Dock = DockStyle.Fill;
			OPCUAServerBrowserTree.Location = new Point(0, 0);
			OPCUAServerBrowserTree.Name = "OPUAServerBrowserTree";
			OPCUAServerBrowserTree.PixelsPerUnit = new Size(1, 19);
			OPCUAServerBrowserTree.ShowGroupLines = false;
			OPCUAServerBrowserTree.ShowSeperateLineWhileDrag = false;
			OPCUAServerBrowserTree.Size = new Size(320, 420);
			OPCUAServerBrowserTree.TabIndex = 0;
			OPCUAServerBrowserTree.BeforeExpand += new TreeViewCancelEventHandler(OPCUAServerBrowser_BeforeExpand);
			OPCUAServerBrowserTree.SelectionChanged += new EventHandler<EventArgs>(OPCUAServerBrowserTree_SelectionChanged);
			OPCUAServerBrowserTree.BackColor = Color.FromArgb(240, 240, 240);
			OPCUAServerBrowserTree.AllowEdit = true;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(OPCUAServerBrowserTree);
			Name = "OPCUAServerBrowser";
			Size = new Size(320, 420);
			ResumeLayout(false);
		}
	}
}
