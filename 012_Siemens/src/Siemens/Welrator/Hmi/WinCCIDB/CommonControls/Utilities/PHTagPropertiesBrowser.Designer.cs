namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    partial class PHTagPropertiesBrowser
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Siemens.Automation.UI.Controls.Panel ForPHBrowsableGridPanel;
        private Siemens.Automation.UI.Controls.SpeedySplitter ItemBrowserSpeedySplitter;
        private Siemens.Automation.UI.Controls.TreeView PHItemBrowserTreeView;
        private Siemens.Automation.UI.Controls.Panel SelectedTagPanel;
        private Siemens.Automation.UI.Controls.Panel TagBrowserGrid;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ForPHBrowsableGridPanel = new Siemens.Automation.UI.Controls.Panel();
            this.TagBrowserGrid = new Siemens.Automation.UI.Controls.Panel();
            this.SelectedTagPanel = new Siemens.Automation.UI.Controls.Panel();
            this.ItemBrowserSpeedySplitter = new Siemens.Automation.UI.Controls.SpeedySplitter();
            this.PHItemBrowserTreeView = new Siemens.Automation.UI.Controls.TreeView();
            this.ForPHBrowsableGridPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ForPHBrowsableGridPanel
            // 
            this.ForPHBrowsableGridPanel.Controls.Add(this.TagBrowserGrid);
            this.ForPHBrowsableGridPanel.Controls.Add(this.SelectedTagPanel);
            this.ForPHBrowsableGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ForPHBrowsableGridPanel.Location = new System.Drawing.Point(124, 0);
            this.ForPHBrowsableGridPanel.Name = "ForPHBrowsableGridPanel";
            this.ForPHBrowsableGridPanel.Size = new System.Drawing.Size(444, 242);
            this.ForPHBrowsableGridPanel.TabIndex = 5;
            // 
            // TagBrowserGrid
            // 
            this.TagBrowserGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TagBrowserGrid.Location = new System.Drawing.Point(0, 0);
            this.TagBrowserGrid.Name = "TagBrowserGrid";
            this.TagBrowserGrid.Size = new System.Drawing.Size(279, 242);
            this.TagBrowserGrid.TabIndex = 7;
            // 
            // SelectedTagPanel
            // 
            this.SelectedTagPanel.BackColor = System.Drawing.SystemColors.Control;
            this.SelectedTagPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.SelectedTagPanel.Location = new System.Drawing.Point(279, 0);
            this.SelectedTagPanel.Name = "SelectedTagPanel";
            this.SelectedTagPanel.Size = new System.Drawing.Size(165, 242);
            this.SelectedTagPanel.TabIndex = 6;
            // 
            // ItemBrowserSpeedySplitter
            // 
            this.ItemBrowserSpeedySplitter.AllowDrop = true;
            this.ItemBrowserSpeedySplitter.IsTwoStopPosition = false;
            this.ItemBrowserSpeedySplitter.Location = new System.Drawing.Point(120, 0);
            this.ItemBrowserSpeedySplitter.MaximumPosition = 180;
            this.ItemBrowserSpeedySplitter.MaximumPositionLabel = null;
            this.ItemBrowserSpeedySplitter.MinExtra = 384;
            this.ItemBrowserSpeedySplitter.MinimumPositionLabel = null;
            this.ItemBrowserSpeedySplitter.MinSize = 50;
            this.ItemBrowserSpeedySplitter.Name = "ItemBrowserSpeedySplitter";
            this.ItemBrowserSpeedySplitter.NormalPosition = 120;
            this.ItemBrowserSpeedySplitter.Size = new System.Drawing.Size(4, 242);
            this.ItemBrowserSpeedySplitter.TabIndex = 1;
            // 
            // PHItemBrowserTreeView
            // 
            this.PHItemBrowserTreeView.AdaptiveHorizontalScroll = true;
            this.PHItemBrowserTreeView.AllowRunTimeDataValidation = false;
            this.PHItemBrowserTreeView.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.PHItemBrowserTreeView.DisplayContextMenu = false;
            this.PHItemBrowserTreeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.PHItemBrowserTreeView.Location = new System.Drawing.Point(0, 0);
            this.PHItemBrowserTreeView.Name = "PHItemBrowserTreeView";
            this.PHItemBrowserTreeView.PixelsPerUnit = new System.Drawing.Size(1, 19);
            this.PHItemBrowserTreeView.ShowSeperateLineWhileDrag = false;
            this.PHItemBrowserTreeView.Size = new System.Drawing.Size(120, 242);
            this.PHItemBrowserTreeView.TabIndex = 3;
            this.PHItemBrowserTreeView.BeforeExpand += new Siemens.Automation.UI.Controls.TreeViewCancelEventHandler(this.PHItemBrowser_BeforeExpand);
            this.PHItemBrowserTreeView.SelectionChanged += new System.EventHandler<System.EventArgs>(this.PHItemBrowser_SelectionChanged);
            // 
            // PHTagPropertiesBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ForPHBrowsableGridPanel);
            this.Controls.Add(this.ItemBrowserSpeedySplitter);
            this.Controls.Add(this.PHItemBrowserTreeView);
            this.Name = "PHTagPropertiesBrowser";
            this.Size = new System.Drawing.Size(568, 242);
            this.ForPHBrowsableGridPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
