namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    partial class TriggerProviderControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TriggerProviderControl));
            this.RemoveItembutton = new Siemens.Automation.UI.Controls.Button();
            this.AddItembutton = new Siemens.Automation.UI.Controls.Button();
            this.TriggerItemsPanel = new Siemens.Automation.UI.Controls.Panel();
            this.axScriptControl = new AxMSScriptControl.AxScriptControl();
            this.TriggerConditiongroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.JScriptRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.VBScriptRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.LogicalPatterncomboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.LogicalPatterlabel = new Siemens.Automation.UI.Controls.Label();
            this.ValidateScriptbutton = new Siemens.Automation.UI.Controls.Button();
            this.TriggerConditiontextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.TriggerConfiggroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.OPCDApanel = new Siemens.Automation.UI.Controls.Panel();
            this.ServerNametextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.ApplyItembutton = new Siemens.Automation.UI.Controls.Button();
            this.TransactionSecuritytextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.TransactionSecruitylabel = new Siemens.Automation.UI.Controls.Label();
            this.OPCSettingsgroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.NodeNametextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.NodeNamelabel = new Siemens.Automation.UI.Controls.Label();
            this.OPCServerNamelabel = new Siemens.Automation.UI.Controls.Label();
            this.TriggerItemsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axScriptControl)).BeginInit();
            this.TriggerConditiongroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerConditiontextBox)).BeginInit();
            this.TriggerConfiggroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ServerNametextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransactionSecuritytextBox)).BeginInit();
            this.OPCSettingsgroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NodeNametextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // RemoveItembutton
            // 
            this.RemoveItembutton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("RemoveItembutton.IconDisabled")));
            this.RemoveItembutton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("RemoveItembutton.IconDown")));
            this.RemoveItembutton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("RemoveItembutton.IconNormal")));
            this.RemoveItembutton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("RemoveItembutton.IconOver")));
            this.RemoveItembutton.Location = new System.Drawing.Point(452, 242);
            this.RemoveItembutton.Name = "RemoveItembutton";
            this.RemoveItembutton.Size = new System.Drawing.Size(116, 20);
            this.RemoveItembutton.TabIndex = 9;
            this.RemoveItembutton.Text = "Remove Item";
            this.RemoveItembutton.UseVisualStyleBackColor = false;
            this.RemoveItembutton.Click += new System.EventHandler(this.RemoveItembutton_Click);
            // 
            // AddItembutton
            // 
            this.AddItembutton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("AddItembutton.IconDisabled")));
            this.AddItembutton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("AddItembutton.IconDown")));
            this.AddItembutton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("AddItembutton.IconNormal")));
            this.AddItembutton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("AddItembutton.IconOver")));
            this.AddItembutton.Location = new System.Drawing.Point(452, 206);
            this.AddItembutton.Name = "AddItembutton";
            this.AddItembutton.Size = new System.Drawing.Size(116, 20);
            this.AddItembutton.TabIndex = 8;
            this.AddItembutton.Text = "Add Item";
            this.AddItembutton.UseVisualStyleBackColor = false;
            this.AddItembutton.Click += new System.EventHandler(this.AddItembutton_Click);
            // 
            // TriggerItemsPanel
            // 
            this.TriggerItemsPanel.Controls.Add(this.axScriptControl);
            this.TriggerItemsPanel.Location = new System.Drawing.Point(12, 206);
            this.TriggerItemsPanel.Name = "TriggerItemsPanel";
            this.TriggerItemsPanel.Size = new System.Drawing.Size(434, 145);
            this.TriggerItemsPanel.TabIndex = 6;
            // 
            // axScriptControl
            // 
            this.axScriptControl.Enabled = true;
            this.axScriptControl.Location = new System.Drawing.Point(13, 176);
            this.axScriptControl.Name = "axScriptControl";
            this.axScriptControl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axScriptControl.OcxState")));
            this.axScriptControl.Size = new System.Drawing.Size(38, 38);
            this.axScriptControl.TabIndex = 0;
            this.axScriptControl.TabStop = false;
            this.axScriptControl.Visible = false;
            // 
            // TriggerConditiongroupBox
            // 
            this.TriggerConditiongroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.TriggerConditiongroupBox.Controls.Add(this.JScriptRadioButton);
            this.TriggerConditiongroupBox.Controls.Add(this.VBScriptRadioButton);
            this.TriggerConditiongroupBox.Controls.Add(this.LogicalPatterncomboBox);
            this.TriggerConditiongroupBox.Controls.Add(this.LogicalPatterlabel);
            this.TriggerConditiongroupBox.Controls.Add(this.ValidateScriptbutton);
            this.TriggerConditiongroupBox.Controls.Add(this.TriggerConditiontextBox);
            this.TriggerConditiongroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.ContentTitle;
            this.TriggerConditiongroupBox.Location = new System.Drawing.Point(12, 364);
            this.TriggerConditiongroupBox.Name = "TriggerConditiongroupBox";
            this.TriggerConditiongroupBox.Size = new System.Drawing.Size(556, 194);
            this.TriggerConditiongroupBox.TabIndex = 5;
            this.TriggerConditiongroupBox.TabStop = false;
            this.TriggerConditiongroupBox.Text = "Trigger Condition";
            // 
            // JScriptRadioButton
            // 
            this.JScriptRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 108, 18);
            this.JScriptRadioButton.AutoSize = true;
            this.JScriptRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.TwoLine;
            this.JScriptRadioButton.Location = new System.Drawing.Point(383, 26);
            this.JScriptRadioButton.Name = "JScriptRadioButton";
            this.JScriptRadioButton.Size = new System.Drawing.Size(89, 18);
            this.JScriptRadioButton.TabIndex = 11;
            this.JScriptRadioButton.TabStop = true;
            this.JScriptRadioButton.Text = "JScript Style";
            this.JScriptRadioButton.UseVisualStyleBackColor = true;
            this.JScriptRadioButton.CheckedChanged += new System.EventHandler(this.JScriptRadioButton_CheckedChanged);
            // 
            // VBScriptRadioButton
            // 
            this.VBScriptRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 121, 18);
            this.VBScriptRadioButton.AutoSize = true;
            this.VBScriptRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.TwoLine;
            this.VBScriptRadioButton.Location = new System.Drawing.Point(206, 26);
            this.VBScriptRadioButton.Name = "VBScriptRadioButton";
            this.VBScriptRadioButton.Size = new System.Drawing.Size(102, 18);
            this.VBScriptRadioButton.TabIndex = 6;
            this.VBScriptRadioButton.TabStop = true;
            this.VBScriptRadioButton.Text = "VB Script Style";
            this.VBScriptRadioButton.UseVisualStyleBackColor = true;
            this.VBScriptRadioButton.CheckedChanged += new System.EventHandler(this.VBScriptRadioButton_CheckedChanged);
            // 
            // LogicalPatterncomboBox
            // 
            this.LogicalPatterncomboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.Adaptive;
            this.LogicalPatterncomboBox.DisplayContextMenu = true;
            this.LogicalPatterncomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LogicalPatterncomboBox.FormattingEnabled = true;
            this.LogicalPatterncomboBox.ImageList = null;
            this.LogicalPatterncomboBox.ItemHeight = 12;
            this.LogicalPatterncomboBox.Location = new System.Drawing.Point(206, 56);
            this.LogicalPatterncomboBox.MaxDropDownItems = 12;
            this.LogicalPatterncomboBox.MaxLength = 128;
            this.LogicalPatterncomboBox.MouseHover = false;
            this.LogicalPatterncomboBox.MultiLanguageText = null;
            this.LogicalPatterncomboBox.Name = "LogicalPatterncomboBox";
            this.LogicalPatterncomboBox.PromptText = null;
            this.LogicalPatterncomboBox.SeparatorsList = null;
            this.LogicalPatterncomboBox.ShowPromptText = false;
            this.LogicalPatterncomboBox.ShowUnitText = false;
            this.LogicalPatterncomboBox.Size = new System.Drawing.Size(338, 18);
            this.LogicalPatterncomboBox.TabIndex = 8;
            this.LogicalPatterncomboBox.UnitText = null;
            this.LogicalPatterncomboBox.SelectedIndexChanged += new System.EventHandler(this.LogicalPatterncomboBox_SelectedIndexChanged);
            // 
            // LogicalPatterlabel
            // 
            this.LogicalPatterlabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.TwoLine;
            this.LogicalPatterlabel.Location = new System.Drawing.Point(13, 56);
            this.LogicalPatterlabel.Name = "LogicalPatterlabel";
            this.LogicalPatterlabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Specific;
            this.LogicalPatterlabel.Size = new System.Drawing.Size(187, 19);
            this.LogicalPatterlabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.LogicalPatterlabel.TabIndex = 0;
            this.LogicalPatterlabel.Text = "Logical Patterns:";
            this.LogicalPatterlabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ValidateScriptbutton
            // 
            this.ValidateScriptbutton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("ValidateScriptbutton.IconDisabled")));
            this.ValidateScriptbutton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("ValidateScriptbutton.IconDown")));
            this.ValidateScriptbutton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("ValidateScriptbutton.IconNormal")));
            this.ValidateScriptbutton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("ValidateScriptbutton.IconOver")));
            this.ValidateScriptbutton.Location = new System.Drawing.Point(471, 168);
            this.ValidateScriptbutton.Name = "ValidateScriptbutton";
            this.ValidateScriptbutton.Size = new System.Drawing.Size(73, 19);
            this.ValidateScriptbutton.TabIndex = 10;
            this.ValidateScriptbutton.Text = "Validate";
            this.ValidateScriptbutton.UseVisualStyleBackColor = false;
            this.ValidateScriptbutton.Click += new System.EventHandler(this.ValidateScriptbutton_Click);
            // 
            // TriggerConditiontextBox
            // 
            this.TriggerConditiontextBox.Location = new System.Drawing.Point(12, 86);
            this.TriggerConditiontextBox.MaxLength = 128;
            this.TriggerConditiontextBox.Multiline = true;
            this.TriggerConditiontextBox.Name = "TriggerConditiontextBox";
            this.TriggerConditiontextBox.ShouldValidateValue = true;
            this.TriggerConditiontextBox.Size = new System.Drawing.Size(532, 70);
            this.TriggerConditiontextBox.TabIndex = 9;
            this.TriggerConditiontextBox.Text = "";
            this.TriggerConditiontextBox.TextChanged += new System.EventHandler(this.TriggerConditiontextBox_TextChanged);
            // 
            // TriggerConfiggroupBox
            // 
            this.TriggerConfiggroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.TriggerConfiggroupBox.Controls.Add(this.OPCDApanel);
            this.TriggerConfiggroupBox.Controls.Add(this.RemoveItembutton);
            this.TriggerConfiggroupBox.Controls.Add(this.AddItembutton);
            this.TriggerConfiggroupBox.Controls.Add(this.TriggerItemsPanel);
            this.TriggerConfiggroupBox.Controls.Add(this.TriggerConditiongroupBox);
            this.TriggerConfiggroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.ContentTitle;
            this.TriggerConfiggroupBox.Location = new System.Drawing.Point(12, 141);
            this.TriggerConfiggroupBox.Name = "TriggerConfiggroupBox";
            this.TriggerConfiggroupBox.Size = new System.Drawing.Size(580, 570);
            this.TriggerConfiggroupBox.TabIndex = 4;
            this.TriggerConfiggroupBox.TabStop = false;
            this.TriggerConfiggroupBox.Text = "Trigger Configuration";
            // 
            // OPCDApanel
            // 
            this.OPCDApanel.Location = new System.Drawing.Point(12, 25);
            this.OPCDApanel.Name = "OPCDApanel";
            this.OPCDApanel.Size = new System.Drawing.Size(556, 171);
            this.OPCDApanel.TabIndex = 10;
            // 
            // ServerNametextBox
            // 
            this.ServerNametextBox.Location = new System.Drawing.Point(266, 23);
            this.ServerNametextBox.MaxLength = 128;
            this.ServerNametextBox.Name = "ServerNametextBox";
            this.ServerNametextBox.ShouldValidateValue = true;
            this.ServerNametextBox.Size = new System.Drawing.Size(302, 18);
            this.ServerNametextBox.TabIndex = 1;
            this.ServerNametextBox.Text = "";
            // 
            // ApplyItembutton
            // 
            this.ApplyItembutton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("ApplyItembutton.IconDisabled")));
            this.ApplyItembutton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("ApplyItembutton.IconDown")));
            this.ApplyItembutton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("ApplyItembutton.IconNormal")));
            this.ApplyItembutton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("ApplyItembutton.IconOver")));
            this.ApplyItembutton.Location = new System.Drawing.Point(452, 86);
            this.ApplyItembutton.Name = "ApplyItembutton";
            this.ApplyItembutton.Size = new System.Drawing.Size(116, 18);
            this.ApplyItembutton.TabIndex = 4;
            this.ApplyItembutton.Text = "Apply Item";
            this.ApplyItembutton.UseVisualStyleBackColor = false;
            this.ApplyItembutton.Click += new System.EventHandler(this.ApplyItembutton_Click);
            // 
            // TransactionSecuritytextBox
            // 
            this.TransactionSecuritytextBox.Location = new System.Drawing.Point(266, 86);
            this.TransactionSecuritytextBox.MaxLength = 128;
            this.TransactionSecuritytextBox.Name = "TransactionSecuritytextBox";
            this.TransactionSecuritytextBox.ShouldValidateValue = true;
            this.TransactionSecuritytextBox.Size = new System.Drawing.Size(180, 18);
            this.TransactionSecuritytextBox.TabIndex = 3;
            this.TransactionSecuritytextBox.Text = "";
            this.TransactionSecuritytextBox.Leave += new System.EventHandler(this.TransactionSecuritytextBox_Leave);
            // 
            // TransactionSecruitylabel
            // 
            this.TransactionSecruitylabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.TwoLine;
            this.TransactionSecruitylabel.Location = new System.Drawing.Point(12, 86);
            this.TransactionSecruitylabel.Name = "TransactionSecruitylabel";
            this.TransactionSecruitylabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Specific;
            this.TransactionSecruitylabel.Size = new System.Drawing.Size(248, 18);
            this.TransactionSecruitylabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.TransactionSecruitylabel.TabIndex = 0;
            this.TransactionSecruitylabel.Text = "Item for Transaction Security:";
            this.TransactionSecruitylabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // OPCSettingsgroupBox
            // 
            this.OPCSettingsgroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.OPCSettingsgroupBox.Controls.Add(this.ServerNametextBox);
            this.OPCSettingsgroupBox.Controls.Add(this.ApplyItembutton);
            this.OPCSettingsgroupBox.Controls.Add(this.TransactionSecuritytextBox);
            this.OPCSettingsgroupBox.Controls.Add(this.TransactionSecruitylabel);
            this.OPCSettingsgroupBox.Controls.Add(this.NodeNametextBox);
            this.OPCSettingsgroupBox.Controls.Add(this.NodeNamelabel);
            this.OPCSettingsgroupBox.Controls.Add(this.OPCServerNamelabel);
            this.OPCSettingsgroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.OPCSettingsgroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.ContentTitle;
            this.OPCSettingsgroupBox.Location = new System.Drawing.Point(12, 12);
            this.OPCSettingsgroupBox.Name = "OPCSettingsgroupBox";
            this.OPCSettingsgroupBox.Size = new System.Drawing.Size(580, 116);
            this.OPCSettingsgroupBox.TabIndex = 3;
            this.OPCSettingsgroupBox.TabStop = false;
            this.OPCSettingsgroupBox.Text = "OPC Settings";
            // 
            // NodeNametextBox
            // 
            this.NodeNametextBox.Location = new System.Drawing.Point(266, 56);
            this.NodeNametextBox.MaxLength = 128;
            this.NodeNametextBox.Name = "NodeNametextBox";
            this.NodeNametextBox.ShouldValidateValue = true;
            this.NodeNametextBox.Size = new System.Drawing.Size(302, 18);
            this.NodeNametextBox.TabIndex = 2;
            this.NodeNametextBox.Text = "";
            this.NodeNametextBox.Leave += new System.EventHandler(this.NodeNametextBox_Leave);
            // 
            // NodeNamelabel
            // 
            this.NodeNamelabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.TwoLine;
            this.NodeNamelabel.Location = new System.Drawing.Point(12, 56);
            this.NodeNamelabel.Name = "NodeNamelabel";
            this.NodeNamelabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Specific;
            this.NodeNamelabel.Size = new System.Drawing.Size(248, 18);
            this.NodeNamelabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.NodeNamelabel.TabIndex = 0;
            this.NodeNamelabel.Text = "Node Name:";
            this.NodeNamelabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // OPCServerNamelabel
            // 
            this.OPCServerNamelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.OPCServerNamelabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.TwoLine;
            this.OPCServerNamelabel.Location = new System.Drawing.Point(12, 26);
            this.OPCServerNamelabel.Name = "OPCServerNamelabel";
            this.OPCServerNamelabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Specific;
            this.OPCServerNamelabel.Size = new System.Drawing.Size(248, 18);
            this.OPCServerNamelabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.OPCServerNamelabel.TabIndex = 0;
            this.OPCServerNamelabel.Text = "Name of the OPC Server:";
            this.OPCServerNamelabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TriggerProviderControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.TriggerConfiggroupBox);
            this.Controls.Add(this.OPCSettingsgroupBox);
            this.Name = "TriggerProviderControl";
            this.Size = new System.Drawing.Size(600, 720);
            this.Load += new System.EventHandler(this.TriggerProvider_Load);
            this.TriggerItemsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axScriptControl)).EndInit();
            this.TriggerConditiongroupBox.ResumeLayout(false);
            this.TriggerConditiongroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerConditiontextBox)).EndInit();
            this.TriggerConfiggroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ServerNametextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransactionSecuritytextBox)).EndInit();
            this.OPCSettingsgroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NodeNametextBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        private OpcdaItemBrowser opcItemBrowser;
        private AxMSScriptControl.AxScriptControl axScriptControl;
        private Siemens.Automation.UI.Controls.Button RemoveItembutton;
        private Siemens.Automation.UI.Controls.Button AddItembutton;
        private Siemens.Automation.UI.Controls.Panel TriggerItemsPanel;
        private Siemens.Automation.UI.Controls.GroupBox TriggerConditiongroupBox;
        private Siemens.Automation.UI.Controls.RadioButton JScriptRadioButton;
        private Siemens.Automation.UI.Controls.RadioButton VBScriptRadioButton;
        private Siemens.Automation.UI.Controls.ComboBox LogicalPatterncomboBox;
        private Siemens.Automation.UI.Controls.Label LogicalPatterlabel;
        private Siemens.Automation.UI.Controls.Button ValidateScriptbutton;
        private Siemens.Automation.UI.Controls.TextBox TriggerConditiontextBox;
        private Siemens.Automation.UI.Controls.GroupBox TriggerConfiggroupBox;
        private Siemens.Automation.UI.Controls.TextBox ServerNametextBox;
        private Siemens.Automation.UI.Controls.Button ApplyItembutton;
        private Siemens.Automation.UI.Controls.TextBox TransactionSecuritytextBox;
        private Siemens.Automation.UI.Controls.Label TransactionSecruitylabel;
        private Siemens.Automation.UI.Controls.GroupBox OPCSettingsgroupBox;
        private Siemens.Automation.UI.Controls.TextBox NodeNametextBox;
        private Siemens.Automation.UI.Controls.Label NodeNamelabel;
        private Siemens.Automation.UI.Controls.Label OPCServerNamelabel;
        private Siemens.Automation.UI.Controls.Panel OPCDApanel;
    }
}
