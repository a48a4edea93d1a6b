namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views
{
    public partial class OpcdaConnectionMapping
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DataValuesGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.ColumnNameTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.ArrayDataTypeCheckBox = new Siemens.Automation.UI.Controls.CheckBox();
            this.DataTypeComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.DataTypeLabel = new Siemens.Automation.UI.Controls.Label();
            this.ItemIDLabel = new Siemens.Automation.UI.Controls.Label();
            this.OPCItemBrowserGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.OPCDAItemBrowserPanel = new Siemens.Automation.UI.Controls.Panel();
            this.DataValuesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnNameTextBox)).BeginInit();
            this.OPCItemBrowserGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // DataValuesGroupBox
            // 
            this.DataValuesGroupBox.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.DataValuesGroupBox.Controls.Add(this.ColumnNameTextBox);
            this.DataValuesGroupBox.Controls.Add(this.ArrayDataTypeCheckBox);
            this.DataValuesGroupBox.Controls.Add(this.DataTypeComboBox);
            this.DataValuesGroupBox.Controls.Add(this.DataTypeLabel);
            this.DataValuesGroupBox.Controls.Add(this.ItemIDLabel);
            this.DataValuesGroupBox.ForeColor = System.Drawing.Color.Black;
            this.DataValuesGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Frame;
            this.DataValuesGroupBox.Location = new System.Drawing.Point(12, 12);
            this.DataValuesGroupBox.Name = "DataValuesGroupBox";
            this.DataValuesGroupBox.Size = new System.Drawing.Size(816, 96);
            this.DataValuesGroupBox.TabIndex = 26;
            this.DataValuesGroupBox.TabStop = false;
            this.DataValuesGroupBox.Text = "Item and Data type";
            // 
            // ColumnNameTextBox
            // 
            this.ColumnNameTextBox.Location = new System.Drawing.Point(210, 42);
            this.ColumnNameTextBox.MaxLength = 128;
            this.ColumnNameTextBox.Name = "ColumnNameTextBox";
            this.ColumnNameTextBox.ShouldValidateValue = true;
            this.ColumnNameTextBox.Size = new System.Drawing.Size(210, 18);
            this.ColumnNameTextBox.TabIndex = 29;
            this.ColumnNameTextBox.Text = "";
            // 
            // ArrayDataTypeCheckBox
            // 
            this.ArrayDataTypeCheckBox.AreaRectangle = new System.Drawing.Rectangle(0, 0, 72, 18);
            this.ArrayDataTypeCheckBox.AutoSize = true;
            this.ArrayDataTypeCheckBox.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
            this.ArrayDataTypeCheckBox.Location = new System.Drawing.Point(618, 66);
            this.ArrayDataTypeCheckBox.Name = "ArrayDataTypeCheckBox";
            this.ArrayDataTypeCheckBox.ReadOnly = false;
            this.ArrayDataTypeCheckBox.Size = new System.Drawing.Size(53, 18);
            this.ArrayDataTypeCheckBox.TabIndex = 28;
            this.ArrayDataTypeCheckBox.Text = "Array";
            this.ArrayDataTypeCheckBox.UseVisualStyleBackColor = true;
            // 
            // DataTypeComboBox
            // 
            this.DataTypeComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.AutoSize;
            this.DataTypeComboBox.DisplayContextMenu = true;
            this.DataTypeComboBox.FormattingEnabled = true;
            this.DataTypeComboBox.ImageList = null;
            this.DataTypeComboBox.ItemHeight = 12;
            this.DataTypeComboBox.Location = new System.Drawing.Point(618, 42);
            this.DataTypeComboBox.MaxDropDownItems = 12;
            this.DataTypeComboBox.MaxLength = 128;
            this.DataTypeComboBox.MouseHover = false;
            this.DataTypeComboBox.MultiLanguageText = null;
            this.DataTypeComboBox.Name = "DataTypeComboBox";
            this.DataTypeComboBox.PromptText = null;
            this.DataTypeComboBox.SeparatorsList = null;
            this.DataTypeComboBox.ShowPromptText = false;
            this.DataTypeComboBox.ShowUnitText = false;
            this.DataTypeComboBox.Size = new System.Drawing.Size(186, 18);
            this.DataTypeComboBox.TabIndex = 22;
            this.DataTypeComboBox.UnitText = null;
            // 
            // DataTypeLabel
            // 
            this.DataTypeLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
            this.DataTypeLabel.Location = new System.Drawing.Point(426, 42);
            this.DataTypeLabel.Name = "DataTypeLabel";
            this.DataTypeLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.DataTypeLabel.Size = new System.Drawing.Size(186, 18);
            this.DataTypeLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.DataTypeLabel.TabIndex = 15;
            this.DataTypeLabel.Text = "Data type:";
            this.DataTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ItemIDLabel
            // 
            this.ItemIDLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
            this.ItemIDLabel.Location = new System.Drawing.Point(12, 42);
            this.ItemIDLabel.Name = "ItemIDLabel";
            this.ItemIDLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.ItemIDLabel.Size = new System.Drawing.Size(192, 18);
            this.ItemIDLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.ItemIDLabel.TabIndex = 14;
            this.ItemIDLabel.Text = "Item ID:";
            this.ItemIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OPCItemBrowserGroupBox
            // 
            this.OPCItemBrowserGroupBox.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.OPCItemBrowserGroupBox.Controls.Add(this.OPCDAItemBrowserPanel);
            this.OPCItemBrowserGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Frame;
            this.OPCItemBrowserGroupBox.Location = new System.Drawing.Point(12, 120);
            this.OPCItemBrowserGroupBox.Name = "OPCItemBrowserGroupBox";
            this.OPCItemBrowserGroupBox.Size = new System.Drawing.Size(816, 250);
            this.OPCItemBrowserGroupBox.TabIndex = 27;
            this.OPCItemBrowserGroupBox.TabStop = false;
            this.OPCItemBrowserGroupBox.Text = "OPC tag browser";
            // 
            // OPCDAItemBrowserPanel
            // 
            this.OPCDAItemBrowserPanel.Location = new System.Drawing.Point(12, 30);
            this.OPCDAItemBrowserPanel.Name = "OPCDAItemBrowserPanel";
            this.OPCDAItemBrowserPanel.Size = new System.Drawing.Size(792, 215);
            this.OPCDAItemBrowserPanel.TabIndex = 0;
            // 
            // OpcdaConnectionMapping
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.Controls.Add(this.OPCItemBrowserGroupBox);
            this.Controls.Add(this.DataValuesGroupBox);
            this.Name = "OpcdaConnectionMapping";
            this.Size = new System.Drawing.Size(840, 374);
            this.DataValuesGroupBox.ResumeLayout(false);
            this.DataValuesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnNameTextBox)).EndInit();
            this.OPCItemBrowserGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Siemens.Automation.UI.Controls.GroupBox DataValuesGroupBox;
        private Siemens.Automation.UI.Controls.TextBox ColumnNameTextBox;
        private Siemens.Automation.UI.Controls.CheckBox ArrayDataTypeCheckBox;
        private Siemens.Automation.UI.Controls.ComboBox DataTypeComboBox;
        private Siemens.Automation.UI.Controls.Label DataTypeLabel;
        private Siemens.Automation.UI.Controls.Label ItemIDLabel;
        private Siemens.Automation.UI.Controls.GroupBox OPCItemBrowserGroupBox;
        private Siemens.Automation.UI.Controls.Panel OPCDAItemBrowserPanel;
    }
}
