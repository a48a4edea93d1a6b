namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views
{
    partial class ColumnMapping
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Siemens.Automation.UI.Controls.GroupBox ConnectionGroupBox;
        private Siemens.Automation.UI.Controls.ComboBox TableComboBox;
        private Siemens.Automation.UI.Controls.Label TableLabel;
        private Siemens.Automation.UI.Controls.ComboBox SchemaComboBox;
        private Siemens.Automation.UI.Controls.Label SchemaLabel;
        private Siemens.Automation.UI.Controls.Label ProviderHeaderLabelResX;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnMapping));
            this.ConnectionGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.TableComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.TableLabel = new Siemens.Automation.UI.Controls.Label();
            this.SchemaComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.SchemaLabel = new Siemens.Automation.UI.Controls.Label();
            this.ProviderHeaderLabelResX = new Siemens.Automation.UI.Controls.Label();
            this.ConnectionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConnectionGroupBox
            // 
            this.ConnectionGroupBox.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.ConnectionGroupBox.Controls.Add(this.TableComboBox);
            this.ConnectionGroupBox.Controls.Add(this.TableLabel);
            this.ConnectionGroupBox.Controls.Add(this.SchemaComboBox);
            this.ConnectionGroupBox.Controls.Add(this.SchemaLabel);
            this.ConnectionGroupBox.ForeColor = System.Drawing.Color.Black;
            this.ConnectionGroupBox.GroupBoxStyle = (Siemens.Automation.UI.Controls.GroupBoxStyles)2;
            this.ConnectionGroupBox.Location = new System.Drawing.Point(12, 36);
            this.ConnectionGroupBox.Name = "ConnectionGroupBox";
            this.ConnectionGroupBox.Size = new System.Drawing.Size(816, 72);
            this.ConnectionGroupBox.TabIndex = 16;
            this.ConnectionGroupBox.TabStop = false;
            this.ConnectionGroupBox.Text = "DB_ConnectionConfigLabelResX";
            // 
            // TableComboBox
            // 
            this.TableComboBox.ComoBoxDropDownListWidth = (Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth)2;
            this.TableComboBox.DisplayContextMenu = true;
            this.TableComboBox.FormattingEnabled = true;
            this.TableComboBox.ImageList = null;
            this.TableComboBox.ItemHeight = 12;
            this.TableComboBox.Location = new System.Drawing.Point(618, 42);
            this.TableComboBox.MaxDropDownItems = 12;
            this.TableComboBox.MaxLength = 128;
            this.TableComboBox.MouseHover = false;
            this.TableComboBox.MultiLanguageText = null;
            this.TableComboBox.Name = "TableComboBox";
            this.TableComboBox.PromptText = null;
            this.TableComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("TableComboBox.SeparatorsList")));
            this.TableComboBox.ShowPromptText = false;
            this.TableComboBox.ShowUnitText = false;
            this.TableComboBox.Size = new System.Drawing.Size(186, 18);
            this.TableComboBox.TabIndex = 2;
            this.TableComboBox.UnitText = null;
            // 
            // TableLabel
            // 
            this.TableLabel.LabelLines = (Siemens.Automation.UI.Controls.LabelLine)2;
            this.TableLabel.Location = new System.Drawing.Point(426, 42);
            this.TableLabel.Name = "TableLabel";
            this.TableLabel.SchemaType = (Siemens.Automation.UI.Controls.SchemaType)0;
            this.TableLabel.Size = new System.Drawing.Size(186, 18);
            this.TableLabel.Style = (Siemens.Automation.UI.Controls.LabelStyle)0;
            this.TableLabel.TabIndex = 14;
            this.TableLabel.Text = "COM_TableLabelResX";
            this.TableLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SchemaComboBox
            // 
            this.SchemaComboBox.ComoBoxDropDownListWidth = (Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth)2;
            this.SchemaComboBox.DisplayContextMenu = true;
            this.SchemaComboBox.FormattingEnabled = true;
            this.SchemaComboBox.ImageList = null;
            this.SchemaComboBox.ItemHeight = 12;
            this.SchemaComboBox.Location = new System.Drawing.Point(210, 42);
            this.SchemaComboBox.MaxDropDownItems = 12;
            this.SchemaComboBox.MaxLength = 128;
            this.SchemaComboBox.MouseHover = false;
            this.SchemaComboBox.MultiLanguageText = null;
            this.SchemaComboBox.Name = "SchemaComboBox";
            this.SchemaComboBox.PromptText = null;
            this.SchemaComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("SchemaComboBox.SeparatorsList")));
            this.SchemaComboBox.ShowPromptText = false;
            this.SchemaComboBox.ShowUnitText = false;
            this.SchemaComboBox.Size = new System.Drawing.Size(210, 18);
            this.SchemaComboBox.TabIndex = 1;
            this.SchemaComboBox.UnitText = null;
            // 
            // SchemaLabel
            // 
            this.SchemaLabel.LabelLines = (Siemens.Automation.UI.Controls.LabelLine)2;
            this.SchemaLabel.Location = new System.Drawing.Point(12, 42);
            this.SchemaLabel.Name = "SchemaLabel";
            this.SchemaLabel.SchemaType = (Siemens.Automation.UI.Controls.SchemaType)0;
            this.SchemaLabel.Size = new System.Drawing.Size(192, 18);
            this.SchemaLabel.Style = (Siemens.Automation.UI.Controls.LabelStyle)0;
            this.SchemaLabel.TabIndex = 12;
            this.SchemaLabel.Text = "COM_SchemaLabelResX";
            this.SchemaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ProviderHeaderLabelResX
            // 
            this.ProviderHeaderLabelResX.Font = new System.Drawing.Font("Siemens TIA Portal Basic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ProviderHeaderLabelResX.LabelLines = (Siemens.Automation.UI.Controls.LabelLine)2;
            this.ProviderHeaderLabelResX.Location = new System.Drawing.Point(12, 12);
            this.ProviderHeaderLabelResX.Name = "ProviderHeaderLabelResX";
            this.ProviderHeaderLabelResX.SchemaType = (Siemens.Automation.UI.Controls.SchemaType)0;
            this.ProviderHeaderLabelResX.Size = new System.Drawing.Size(816, 18);
            this.ProviderHeaderLabelResX.Style = (Siemens.Automation.UI.Controls.LabelStyle)0;
            this.ProviderHeaderLabelResX.TabIndex = 30;
            this.ProviderHeaderLabelResX.Text = "COM_ConfigDatabaseSourceColumnResX";
            // 
            // ColumnMapping
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.Controls.Add(this.ProviderHeaderLabelResX);
            this.Controls.Add(this.ConnectionGroupBox);
            this.Name = "ColumnMapping";
            this.Size = new System.Drawing.Size(839, 374);
            this.Load += new System.EventHandler(this.ColumnMapping_Load);
            this.ConnectionGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
