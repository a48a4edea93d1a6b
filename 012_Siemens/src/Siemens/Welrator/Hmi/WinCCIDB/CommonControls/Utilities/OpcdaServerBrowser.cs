/*
 * Provides a user control with a tree for finding OPC DA servers: a root node with a "Local
 * Server" child and a "Network Neighbourhood" child. Children are filled lazily in the
 * BeforeExpand handler. Expanding the local node lists local servers through OpcDataAccessServer,
 * expanding the network node lists hosts, and expanding a host lists the servers on that host.
 * Every node's Tag holds an OpcServerInfo, whose IsExpanded flag stops a node from being filled
 * twice. When the selection moves to a node marked as an OPC server, the callback set by
 * RegisterCallback receives that node's server name, node name and class id.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using Siemens.Automation.FrameApplication ;
using Siemens.Automation.UI.Controls;
using Siemens.ProcessHistorian.Api;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using System.Collections.Generic;
using Opc;
using Opc.Da;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    public class OpcdaServerBrowser : UserControl
    {

        /// <summary>
        /// Host value stored in the tags of the Local Server node and of every server found under
        /// it.
        /// </summary>
        internal const string LocalHost = "localhost";
        /// <summary> 
        /// Nodes in the auto discovery tree.
        /// </summary>
        internal const string OpcRootName = "OPC Server";
        /// <summary>
        /// BeforeExpand compares node text against these names to choose a branch, so changing a
        /// name here changes which nodes get filled.
        /// </summary>
        internal const string OpcLocalNodeName = "Local Server";
        internal const string OpcNetworkNodeName = "Network Neighbourhood";
        /// <summary>
        /// The values are positions in m_ImageList. Positions 4, 5 and 6 are the three OPC tag
        /// images that AddImageList adds after the four tree images.
        /// </summary>
        private enum OpcServerVersion
        {

            OpcServer10Icon = 4,
            OpcServer20Icon = 5,
            OpcServer30Icon = 6,
           
        } 
        private const int m_IconicColumnWidth = 18;
        private const int m_TagColumnWidth = 100;
        private const int m_DataTypeColumnWidth = 110;
        /// <summary>
        /// Positions 0 to 3 must match the order of the first four images added in AddImageList.
        /// </summary>
        private const int m_RootNodeIcon = 0;
        private const int m_LocalNodeIcon = 1;
        private const int m_NetworkNeighbourhoodIcon = 2;
         private const int m_HostinNetworkIcon = 3;

        /// <summary>
        /// Tree node objects for the auto discovery tree.
        /// </summary>
        private TreeNode m_RootNode;
        /// <summary>
        /// Together with m_NetworkNode, these are the only direct children of m_RootNode, and the
        /// local node is added first.
        /// </summary>
        private TreeNode m_LocalServerNode;
        private TreeNode m_NetworkNode;

        private System.Windows.Forms.ImageList m_ImageList;


        // StyleInfo objects to hold the tree node styles
        private StyleInfo m_StyleLocalNodeItem;
        private StyleInfo m_StyleNetworkNeighbourItem;
        private StyleInfo m_StyleOpcda10Item;
        private StyleInfo m_StyleOpcda20Item;
        private StyleInfo m_StyleOpcda30Item;
        private StyleInfo m_StyleRootItem;
        private StyleInfo m_StyleRemoteMachineItem;
        /// <summary>
        /// Stays null until RegisterCallback is called. Selection changes do nothing while it is
        /// null.
        /// </summary>
        private OpcServerBrowserClickCallback m_OpcServerClickCallback;

        /// <summary>
        /// Receives the ServerName, NodeName and ClassId of the selected node's OpcServerInfo.
        /// </summary>
        public delegate void OpcServerBrowserClickCallback(string serverName, string nodeName, string classId);

        # region constructor to initialize the OpcdaServerBrowser
        /// <summary>
        /// Constructor to initialize the OpcdaServerBrowser.
        /// </summary>
        public OpcdaServerBrowser()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            // The tree itself comes from InitializeComponent, and the image list must be attached
            // before nodes refer to icon positions.
            this.AddImageList();

            // The styles must exist before OpcBrowserAddRootNode, because each node is created
            // with one of them.
            this.InitializeStyleInfo();
            // ExpandRootNode needs m_RootNode, which is set here.
            this.OpcBrowserAddRootNode();
            this.ExpandRootNode();
        }
        # endregion

        #region initialize style information
        /// <summary>
        /// Initialize style information to be used to set the node styles.
        /// </summary>
        private void InitializeStyleInfo()
        {
            m_StyleRootItem = new StyleInfo();
            // Every style copies font and colors from the tree's default folder style and differs
            // only in its icon positions.
            m_StyleRootItem.FontColor = this.OPCDAServerBrowserTree.FolderDefaultStyle.FontColor;
            m_StyleRootItem.FolderOpenedIconIndex = m_RootNodeIcon;
            m_StyleRootItem.ObjectIconIndex = m_RootNodeIcon;
            m_StyleRootItem.Font = this.OPCDAServerBrowserTree.FolderDefaultStyle.Font;
            m_StyleRootItem.BackColor = this.OPCDAServerBrowserTree.FolderDefaultStyle.BackColor;

            m_StyleLocalNodeItem = new StyleInfo();
            m_StyleLocalNodeItem.FontColor = this.OPCDAServerBrowserTree.FolderDefaultStyle.FontColor;
            m_StyleLocalNodeItem.FolderOpenedIconIndex = m_LocalNodeIcon;
            m_StyleLocalNodeItem.ObjectIconIndex = m_LocalNodeIcon;
            m_StyleLocalNodeItem.Font = this.OPCDAServerBrowserTree.FolderDefaultStyle.Font;
            m_StyleLocalNodeItem.BackColor = this.OPCDAServerBrowserTree.FolderDefaultStyle.BackColor;

            m_StyleNetworkNeighbourItem = new StyleInfo();
            m_StyleNetworkNeighbourItem.FontColor = this.OPCDAServerBrowserTree.FolderDefaultStyle.FontColor;
            m_StyleNetworkNeighbourItem.FolderOpenedIconIndex = m_NetworkNeighbourhoodIcon;
            m_StyleNetworkNeighbourItem.ObjectIconIndex = m_NetworkNeighbourhoodIcon;
            m_StyleNetworkNeighbourItem.Font = this.OPCDAServerBrowserTree.FolderDefaultStyle.Font;
            m_StyleNetworkNeighbourItem.BackColor = this.OPCDAServerBrowserTree.FolderDefaultStyle.BackColor;

            m_StyleOpcda10Item = new StyleInfo();
            m_StyleOpcda10Item.FontColor = this.OPCDAServerBrowserTree.FolderDefaultStyle.FontColor;
            m_StyleOpcda10Item.FolderOpenedIconIndex = (int) OpcServerVersion.OpcServer10Icon;
            // All three server styles use the DA 3.0 image as the object icon. Only the
            // opened-folder icon changes with the version.
            m_StyleOpcda10Item.ObjectIconIndex = (int)OpcServerVersion.OpcServer30Icon;
            m_StyleOpcda10Item.Font = this.OPCDAServerBrowserTree.FolderDefaultStyle.Font;
            m_StyleOpcda10Item.BackColor = this.OPCDAServerBrowserTree.FolderDefaultStyle.BackColor;

            m_StyleOpcda20Item = new StyleInfo();
            m_StyleOpcda20Item.FontColor = this.OPCDAServerBrowserTree.FolderDefaultStyle.FontColor;
            m_StyleOpcda20Item.FolderOpenedIconIndex = (int)OpcServerVersion.OpcServer20Icon;
            m_StyleOpcda20Item.ObjectIconIndex = (int)OpcServerVersion.OpcServer30Icon;
            m_StyleOpcda20Item.Font = this.OPCDAServerBrowserTree.FolderDefaultStyle.Font;
            m_StyleOpcda20Item.BackColor = this.OPCDAServerBrowserTree.FolderDefaultStyle.BackColor;

            m_StyleOpcda30Item = new StyleInfo();
            m_StyleOpcda30Item.FontColor = this.OPCDAServerBrowserTree.FolderDefaultStyle.FontColor;
            m_StyleOpcda30Item.FolderOpenedIconIndex = (int)OpcServerVersion.OpcServer30Icon;
            m_StyleOpcda30Item.ObjectIconIndex = (int)OpcServerVersion.OpcServer30Icon;
            m_StyleOpcda30Item.Font = this.OPCDAServerBrowserTree.FolderDefaultStyle.Font;
            m_StyleOpcda30Item.BackColor = this.OPCDAServerBrowserTree.FolderDefaultStyle.BackColor;

            m_StyleRemoteMachineItem = new StyleInfo();
            m_StyleRemoteMachineItem.FontColor = this.OPCDAServerBrowserTree.FolderDefaultStyle.FontColor;
            m_StyleRemoteMachineItem.FolderOpenedIconIndex = m_HostinNetworkIcon;
            m_StyleRemoteMachineItem.ObjectIconIndex = m_HostinNetworkIcon;
            m_StyleRemoteMachineItem.Font = this.OPCDAServerBrowserTree.FolderDefaultStyle.Font;
            m_StyleRemoteMachineItem.BackColor = this.OPCDAServerBrowserTree.FolderDefaultStyle.BackColor;


        }
        #endregion

         #region AddImageList
         /// <summary>
         /// Creates the image list used by the tree nodes.
         /// </summary>
         private void AddImageList()
         {

             m_ImageList = new System.Windows.Forms.ImageList();
             // The order of these Add calls fixes the positions 0 to 6 used by the icon constants
             // and the OpcServerVersion values.
             m_ImageList.Images.Add(Resources.ICO_HMI_OPC_Root);
             m_ImageList.Images.Add(Resources.ico_hmi_opc_location_local);
             m_ImageList.Images.Add(Resources.ico_hmi_opc_tree_network);
             m_ImageList.Images.Add(Resources.ico_hmi_opc_location_network);
             //Images for Opc Server.
             m_ImageList.Images.Add(Resources.ICO_IDB_OPCTag_v1);
             m_ImageList.Images.Add(Resources.ICO_IDB_OPCTag_v2);
             m_ImageList.Images.Add(Resources.ICO_IDB_OPCTag_v3);

             this.OPCDAServerBrowserTree.ImageList = m_ImageList;
             this.OPCDAServerBrowserTree.ShowGroupLines = false;
         }
         #endregion

        #region create and display the root node
        /// <summary>
        /// Create OPC Server Browser root node and add to the tree view. 
        /// </summary>
        private void OpcBrowserAddRootNode()
        {
            try
            {
                m_RootNode = new TreeNode(OpcRootName, m_StyleRootItem, TreeViewNodeType.Folder);
                m_LocalServerNode = new TreeNode(OpcLocalNodeName, m_StyleLocalNodeItem, TreeViewNodeType.Folder);
                m_NetworkNode = new TreeNode(OpcNetworkNodeName, m_StyleNetworkNeighbourItem, TreeViewNodeType.Folder);

                // Each fixed node gets an OpcServerInfo with IsExpanded false, so its first
                // expansion fills its children. Only the local node carries a host value.
                m_RootNode.Tag = new OpcServerInfo(OpcRootName, string.Empty, string.Empty, true, false);
                m_LocalServerNode.Tag = new OpcServerInfo(OpcLocalNodeName, LocalHost, string.Empty, false, false);
                m_NetworkNode.Tag = new OpcServerInfo(OpcNetworkNodeName, string.Empty, string.Empty, false, false);
                 
                   
                OPCDAServerBrowserTree.Nodes.Add(m_RootNode);
                m_RootNode.Nodes.Add(m_LocalServerNode);
                m_RootNode.Nodes.Add(m_NetworkNode);
                // Collapses everything first. ExpandRootNode then opens the root and the local
                // node.
                OPCDAServerBrowserTree.CollapseAll();
                OPCDAServerBrowserTree.ShowObjectIcons = true;
            }
            catch (Exception e)
            {
                // These exception types are absorbed, leaving the tree possibly built only in
                // part. Any other type is wrapped in IdbcsException.
                if (e is InvalidOperationException ||
                    e is TreeException ||
                    e is IndexOutOfRangeException ||
                    e is System.ArgumentException)
                {
                    OPCDAServerBrowserTree.ShowObjectIcons = true;
                }
                else
                {
                    throw new IdbcsException("OPC DA", e);
                }
            }
        }
        #endregion

        #region Expand Root Node

        /// <summary>
        /// Expand the root node of the tree, so that the OPC hive nodes
        /// are displayed.
        /// </summary>
        private void ExpandRootNode()
        {
            try
            {
                if (m_RootNode != null)
                {
                    m_RootNode.Expand();

                    // Nodes[0] is the Local Server node, because it was added to the root first.
                    if (m_RootNode.Nodes.Count > 0)
                    {
                        m_RootNode.Nodes[0].Expand();
                    }
                    
                    OPCDAServerBrowserTree.ShowObjectIcons = true;
                }
            }
            catch
            {
                throw new IdbcsException();
            }
        }
        #endregion

        #region OPCServerBrowserBeforeExpand event handler
        /// <summary>
        /// This method adds child nodes to the parent node before the parent node expands.
        /// </summary>
        /// <param name="sender">The object that raised the event</param>
        /// <param name="e">The event parameter that contains event data</param>
        private void OPCServerBrowser_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // The first affected node is the one about to expand, and its Tag is an OpcServerInfo
            // for every node this control creates.
            TreeNode currentNode = e.AffectedNodes()[0];
            OpcServerInfo opcInfo = currentNode.Tag as OpcServerInfo;
            List<KeyValuePair<Opc.Specification, Opc.Server>> foundServers = new List<KeyValuePair<Opc.Specification, Opc.Server>>();

            // Text decides the branch, and the IsExpanded check means servers are listed only on
            // the first expansion.
            if (currentNode.Text == OpcLocalNodeName && !opcInfo.IsExpanded)
            {
               
               foundServers.Clear();
               // A null host name asks the enumerator for servers on this machine.
               OpcDataAccessServer.SingletonInstance.BrowserOpcServer(foundServers, null);
               TreeNode TempNode = null;
               if (foundServers != null && foundServers.Count > 0)
               {
                   foreach (KeyValuePair<Opc.Specification, Opc.Server> server in foundServers)
                   {
                       // The style is chosen by whether the specification's text contains "1." or
                       // "2.". Any other text gets the DA 3.0 style.
                       if (server.Key.ToString().Contains("1."))
                           TempNode = new TreeNode(server.Value.Name, m_StyleOpcda10Item, TreeViewNodeType.Folder);
                       else if (server.Key.ToString().Contains("2."))
                           TempNode = new TreeNode(server.Value.Name, m_StyleOpcda20Item, TreeViewNodeType.Folder);
                       else
                           TempNode = new TreeNode(server.Value.Name, m_StyleOpcda30Item, TreeViewNodeType.Folder);

                       if (TempNode != null)
                       {
                           TempNode.ShowExpandCollapseArrowAlways = false;
                           // The class id is the URL text from the first '{' to the end. For
                           // example, a URL ending "/Srv/{X}" gives "{X}".
                           int IdTagPosition = server.Value.Url.ToString().IndexOf('{');
                           OpcServerInfo currentServerInfo = new OpcServerInfo(server.Value.Name, LocalHost, server.Value.Url.ToString().Substring(IdTagPosition), true, true);
                           TempNode.Tag = currentServerInfo;
                           currentNode.Nodes.Add(TempNode);

                            TempNode.Collapse();
                       }
                   }
               }
              
                // Set after the loop, so a later expansion of the same node does not add the same
                // servers again.
                opcInfo.IsExpanded = true;

            }
            
            else if (currentNode.Text == OpcNetworkNodeName && !opcInfo.IsExpanded )
            {
                try
                {
                    // A null result leaves the node without children, but it is still marked as
                    // expanded below.
                    string[] hosts = OpcDataAccessServer.SingletonInstance.AddHosts();
                    if (hosts != null)
                    {
                        foreach (string host in hosts)
                        {
                            TreeNode remoteHost = new TreeNode(host, m_StyleRemoteMachineItem, TreeViewNodeType.Folder);
                            // A host node uses the host name in both name fields and has an empty
                            // class id, so it is treated as a container, not a server.
                            OpcServerInfo info = new OpcServerInfo(host, host, string.Empty, false, false);
                            remoteHost.Tag = info;
                            currentNode.Nodes.Add(remoteHost);
                            remoteHost.Collapse();
                        }
                    }

                }
                catch (ApplicationException appe)
                {
                    MessageBox.Show(appe.Message, string.Empty,Resources.OPCDA_NoRemoteHostResX, MessageBoxButtons.OK, MessageBoxIcon.Error); 
                }
                // Marked as expanded even when host listing failed, so hosts are not queried again
                // until the control is rebuilt.
                opcInfo.IsExpanded = true;
            }
            
            
            else if (currentNode.Parent!=null && currentNode.Parent.Text == OpcNetworkNodeName && !opcInfo.IsExpanded)
            {
                
              foundServers.Clear();
              // The host node's own text is passed as the host name for the remote query.
              OpcDataAccessServer.SingletonInstance.BrowserOpcServer(foundServers, currentNode.Text);
              TreeNode TempNode = null;
              if (foundServers != null)
              {
                  foreach (KeyValuePair<Opc.Specification, Opc.Server> server in foundServers)
                  {
                      // If the server name contains the host text in lower case, the host length
                      // plus one separator character is cut from the front. For example, for node
                      // "PC1", "pc1.Vendor.Srv" becomes "Vendor.Srv". The new name is written back
                      // onto the Opc.Server object.
                      if (server.Value.Name.Contains(currentNode.Text.ToLower(CultureInfo.CreateSpecificCulture("en-US"))))
                          server.Value.Name = server.Value.Name.Remove(0, currentNode.Text.Length + 1);
                      if (server.Key.ToString().Contains("1."))
                          TempNode = new TreeNode(server.Value.Name, m_StyleOpcda10Item, TreeViewNodeType.Folder);
                      else if (server.Key.ToString().Contains("2."))
                          TempNode = new TreeNode(server.Value.Name, m_StyleOpcda20Item, TreeViewNodeType.Folder);
                      else
                          TempNode = new TreeNode(server.Value.Name, m_StyleOpcda30Item, TreeViewNodeType.Folder);
                      if (TempNode != null)
                      {
                          int IdTagPosition = server.Value.Url.ToString().IndexOf('{');
                          // Unlike local servers, the host stored here is the host node's text,
                          // not "localhost".
                          OpcServerInfo currentServerInfo = new OpcServerInfo(server.Value.Name, currentNode.Text, server.Value.Url.ToString().Substring(IdTagPosition), true, true);
                          TempNode.Tag = currentServerInfo;
                          currentNode.Nodes.Add(TempNode);
                          
                          TempNode.Collapse();
                      }
                  }
              }
              
                // Set after the servers are added, so this host node is queried only once.
                opcInfo.IsExpanded = true;
            }

            
        }
        #endregion

        #region RegisterCallBack
       /// <summary>
        /// Registers Click Callback function
       /// </summary>
        /// <param name="opcServerCallBack">Callback invoked when an OPC server node is selected.</param> 
        public void RegisterCallback(OpcServerBrowserClickCallback opcServerCallBack)
        {
            // Only one callback is kept. A second registration replaces the first.
            m_OpcServerClickCallback = opcServerCallBack;
        }
        #endregion
       
        #region OPCDAServerBrowserTree_SelectionChanged
       /// <summary>
       /// Selection Changed event.
       /// </summary>
       /// <param name="sender">The object that raised the event</param>
       /// <param name="e">The event parameter that contains event data</param>
       
        private void OPCDAServerBrowserTree_SelectionChanged(object sender, EventArgs e)
        {
            TreeNode currentTreeNode = OPCDAServerBrowserTree.SelectedNode;
            OpcServerInfo opcInfo = null;
            // SelectedNode is null when nothing is selected, and then no callback is made.
            if (currentTreeNode != null && currentTreeNode.Tag != null)
            {
                opcInfo = currentTreeNode.Tag as OpcServerInfo;

                // Root, local, network and host nodes do not reach the callback unless their
                // OpcServerInfo is marked as a server.
                if(m_OpcServerClickCallback != null && opcInfo.IsOPCServer)
                {
                    // call back registered
                    m_OpcServerClickCallback(opcInfo.ServerName,opcInfo.NodeName,opcInfo.ClassId);
                }
               
                     
            }
        }

        #endregion
       
        
        #region VS components
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created and wired to the BeforeExpand and SelectionChanged handlers in
        /// InitializeComponent.
        /// </summary>
        private Siemens.Automation.UI.Controls.TreeView OPCDAServerBrowserTree;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // No code in this class assigns components, so unless something else sets it, only
                // the base class disposal runs.
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.OPCDAServerBrowserTree = new Siemens.Automation.UI.Controls.TreeView();
            this.SuspendLayout();
            // 
            // OPCDAServerBrowserTree
            // 
            this.OPCDAServerBrowserTree.AdaptiveHorizontalScroll = true;
            this.OPCDAServerBrowserTree.AllowRunTimeDataValidation = false;
            this.OPCDAServerBrowserTree.DisplayContextMenu = false;
            this.OPCDAServerBrowserTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OPCDAServerBrowserTree.Location = new System.Drawing.Point(0, 0);
            this.OPCDAServerBrowserTree.Name = "OPCDAServerBrowserTree";
            this.OPCDAServerBrowserTree.PixelsPerUnit = new System.Drawing.Size(1, 19);
            this.OPCDAServerBrowserTree.ShowGroupLines = false;
            this.OPCDAServerBrowserTree.ShowSeperateLineWhileDrag = false;
            this.OPCDAServerBrowserTree.Size = new System.Drawing.Size(320, 420);
            this.OPCDAServerBrowserTree.TabIndex = 0;
            this.OPCDAServerBrowserTree.BeforeExpand += new Siemens.Automation.UI.Controls.TreeViewCancelEventHandler(this.OPCServerBrowser_BeforeExpand);
            this.OPCDAServerBrowserTree.SelectionChanged += new System.EventHandler<System.EventArgs>(this.OPCDAServerBrowserTree_SelectionChanged);
            // 
            // OPCDAServerBrowser
            // 
            this.OPCDAServerBrowserTree.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OPCDAServerBrowserTree);
            this.Name = "OPCDAServerBrowser";
            this.Size = new System.Drawing.Size(320, 420);
            this.ResumeLayout(false);

        }
        #endregion
        
        #endregion

      
    }
}
