using Siemens.Automation.UI.Controls;
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    partial class OpcdaItemBrowser
    {
        private System.ComponentModel.IContainer components = null;
        public delegate void OpcItemBrowserClickCallback(string tagName, string tagAccessRights, string dataType, bool isArray);      
        private TreeView OPCDAItemBrowserTree;
        private SpeedySplitter ItemBrowserSpeedySplitter;
        private Siemens.Automation.UI.Controls.Panel panelForBrowsableGrid;

        public bool IsArray
        {
            get { return m_IsArray; }
            set { m_IsArray = value; }
        }

        public string TagName
        {
            get { return m_TagName; }
            set { m_TagName = value; }
        }

        public string TagAccessRights
        {
            get { return m_TagAccessRights; }
            set { m_TagAccessRights = value; }
        }

        public string DataType
        {
            get { return m_DataType; }
            set { m_DataType = value; }
        }
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_ItemBrowserGrid != null && m_ItemBrowserGrid.Body != null)
                {
                    if (m_ItemBrowserGrid.Body.SelectionManager != null)
                    {
                        m_ItemBrowserGrid.Body.SelectionManager.Select -=
                            new Siemens.Automation.UI.Controls.Grid.SelectedEventHandler(
                                SelectionManager_Select);
                    }
                    if (m_ItemBrowserGrid.Body.GridDragDrop != null)
                    {
                        m_ItemBrowserGrid.Body.GridDragDrop.BeginDrag -=
                            new
                                Siemens.Automation.UI.Controls.Grid.GridBeginDragEventArgs(GridDragDrop_BeginDrag);
                    }
                    m_ItemBrowserGrid.Dispose();
                }

                if (m_SelectedRowAdap != null)
                {
                    m_SelectedRowAdap.PropertyChanged -= new System.EventHandler<Siemens.Automation.Basics.DataBinding.PropertyAdapterUpdateEventArgs>(
                        SelectedRowAdap_PropertyChanged);
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }



        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.OPCDAItemBrowserTree = new Siemens.Automation.UI.Controls.TreeView();
            this.ItemBrowserSpeedySplitter = new Siemens.Automation.UI.Controls.SpeedySplitter();
            this.panelForBrowsableGrid = new Siemens.Automation.UI.Controls.Panel();
            this.SuspendLayout();

            // OPCDAItemBrowserTree
            this.OPCDAItemBrowserTree.AdaptiveHorizontalScroll = true;
            this.OPCDAItemBrowserTree.AllowRunTimeDataValidation = false;
            this.OPCDAItemBrowserTree.DisplayContextMenu = false;
            this.OPCDAItemBrowserTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.OPCDAItemBrowserTree.Location = new System.Drawing.Point(0, 0);
            this.OPCDAItemBrowserTree.Name = "OPCDAItemBrowserTree";
            this.OPCDAItemBrowserTree.PixelsPerUnit = new System.Drawing.Size(1, 19);
            this.OPCDAItemBrowserTree.ShowSeperateLineWhileDrag = false;
            this.OPCDAItemBrowserTree.Size = new System.Drawing.Size(125, 242);
            this.OPCDAItemBrowserTree.TabIndex = 0;
            this.OPCDAItemBrowserTree.BeforeExpand +=
                new Siemens.Automation.UI.Controls.TreeViewCancelEventHandler(OPCDAItemBrowser_BeforeExpand);
            this.OPCDAItemBrowserTree.SelectionChanged += new System.EventHandler<System.EventArgs>(
                OPCItemBrowser_SelectionChanged);
            // ItemBrowserSpeedySplitter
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
            this.ItemBrowserSpeedySplitter.TabIndex = 1;

            // panelForBrowsableGrid
            this.panelForBrowsableGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForBrowsableGrid.Location = new System.Drawing.Point(132, 0);
            this.panelForBrowsableGrid.Name = "panelForBrowsableGrid";
            this.panelForBrowsableGrid.Size = new System.Drawing.Size(436, 242);
            this.panelForBrowsableGrid.TabIndex = 2;
            //
            //OPCDAItemBrowser
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll=true;
            this.Controls.Add(this.panelForBrowsableGrid);
            this.Controls.Add(this.ItemBrowserSpeedySplitter);
            this.Controls.Add(this.OPCDAItemBrowserTree);
            this.Name = "OPCDAItemBrowser";
            this.Size = new System.Drawing.Size(568, 242);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
