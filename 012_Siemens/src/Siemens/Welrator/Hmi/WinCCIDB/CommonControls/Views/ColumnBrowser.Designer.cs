using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views
{
    /// <summary>
    /// This class represents the column browser available for archive connection and snapshot connection.
    /// It enables to select the attributes for value and timestamp.
    /// </summary>
    /// <remarks>This class contains methods to update the grid and open combo box for new dialog or edit an entry.
    /// This class also includes structures and members of the class with their definitions.
    /// </remarks>
    public partial class ColumnBrowser : Siemens.Automation.UI.Controls.UserControl
    {
        #region    Private attributes
        /// <summary>
        /// Created by InitializeComponent; Dispose uses a non-null value as the sign that the
        /// controls were built and must be cleaned up.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Siemens.Automation.UI.Controls.TextBox ColumnsFilterTextBox;
        private Siemens.Automation.UI.Controls.TextBox ColumnNameTextBox;
        private Siemens.Automation.UI.Controls.ComboBox DataTypeComboBox;
        private Siemens.Automation.UI.Controls.GroupBox ColumnBrowserGroupBox;
        private Siemens.Automation.UI.Controls.Panel ColumnGridPanel;
        private Siemens.Automation.UI.Controls.Label ColumnsFilterLabel;
        private Siemens.Automation.UI.Controls.Label DataTypeLabel;
        private Siemens.Automation.UI.Controls.Label ColumnForDataValueLabel;
        private Siemens.Automation.UI.Controls.ComboBox TimeStampColumnsComboBox;
        private Siemens.Automation.UI.Controls.CheckBox ActiveCheckBox;
        /// <summary>
        /// The timestamp label, combo box and Active check box are hidden together when the
        /// connection does not support timestamps.
        /// </summary>
        private Siemens.Automation.UI.Controls.Label TimeStampLabel;
        #endregion

        #region    Designer generated code

        /// <summary>
        /// This method creates the labels, text boxes, combo boxes and the grid panel of the column browser.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnBrowser));
            this.ColumnsFilterTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.ColumnNameTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.DataTypeComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.ColumnBrowserGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.TimeStampLabel = new Siemens.Automation.UI.Controls.Label();
            this.TimeStampColumnsComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.ActiveCheckBox = new Siemens.Automation.UI.Controls.CheckBox();
            this.ColumnGridPanel = new Siemens.Automation.UI.Controls.Panel();
            this.ColumnsFilterLabel = new Siemens.Automation.UI.Controls.Label();
            this.DataTypeLabel = new Siemens.Automation.UI.Controls.Label();
            this.ColumnForDataValueLabel = new Siemens.Automation.UI.Controls.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnsFilterTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnNameTextBox)).BeginInit();
            this.ColumnBrowserGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ColumnsFilterTextBox
            // 
            this.ColumnsFilterTextBox.Location = new System.Drawing.Point(618, 66);
            this.ColumnsFilterTextBox.MaxLength = 128;
            this.ColumnsFilterTextBox.Name = "ColumnsFilterTextBox";
            this.ColumnsFilterTextBox.ShouldValidateValue = true;
            this.ColumnsFilterTextBox.Size = new System.Drawing.Size(185, 18);
            this.ColumnsFilterTextBox.TabIndex = 5;
            this.ColumnsFilterTextBox.Text = "";
            this.ColumnsFilterTextBox.TextChanged += new System.EventHandler(this.ColumnsFilterTextBox_TextChanged);
            // 
            // ColumnNameTextBox
            // 
            this.ColumnNameTextBox.Location = new System.Drawing.Point(210, 42);
            this.ColumnNameTextBox.MaxLength = 128;
            this.ColumnNameTextBox.Name = "ColumnNameTextBox";
            this.ColumnNameTextBox.ShouldValidateValue = true;
            this.ColumnNameTextBox.Size = new System.Drawing.Size(210, 18);
            this.ColumnNameTextBox.TabIndex = 1;
            this.ColumnNameTextBox.Text = "";
            this.ColumnNameTextBox.TextChanged += new System.EventHandler(this.ColumnNameTextBox_TextChanged);
            // 
            // DataTypeComboBox
            // 
            this.DataTypeComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.Browser;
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
            this.DataTypeComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("DataTypeComboBox.SeparatorsList")));
            this.DataTypeComboBox.ShowPromptText = false;
            this.DataTypeComboBox.ShowUnitText = false;
            this.DataTypeComboBox.Size = new System.Drawing.Size(186, 18);
            this.DataTypeComboBox.TabIndex = 2;
            this.DataTypeComboBox.UnitText = null;
            this.DataTypeComboBox.TextChanged += new System.EventHandler(this.ColumnNameTextBox_TextChanged);
            // 
            // ColumnBrowserGroupBox
            // 
            this.ColumnBrowserGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.ColumnBrowserGroupBox.Controls.Add(this.TimeStampLabel);
            this.ColumnBrowserGroupBox.Controls.Add(this.TimeStampColumnsComboBox);
            this.ColumnBrowserGroupBox.Controls.Add(this.ActiveCheckBox);
            this.ColumnBrowserGroupBox.Controls.Add(this.ColumnGridPanel);
            this.ColumnBrowserGroupBox.Controls.Add(this.ColumnsFilterLabel);
            this.ColumnBrowserGroupBox.Controls.Add(this.ColumnsFilterTextBox);
            this.ColumnBrowserGroupBox.Controls.Add(this.ColumnNameTextBox);
            this.ColumnBrowserGroupBox.Controls.Add(this.DataTypeComboBox);
            this.ColumnBrowserGroupBox.Controls.Add(this.DataTypeLabel);
            this.ColumnBrowserGroupBox.Controls.Add(this.ColumnForDataValueLabel);
            this.ColumnBrowserGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ColumnBrowserGroupBox.ForeColor = System.Drawing.Color.Black;
            this.ColumnBrowserGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Browser;
            this.ColumnBrowserGroupBox.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            this.ColumnBrowserGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ColumnBrowserGroupBox.Name = "ColumnBrowserGroupBox";
            this.ColumnBrowserGroupBox.Size = new System.Drawing.Size(816, 252);
            this.ColumnBrowserGroupBox.TabIndex = 1;
            this.ColumnBrowserGroupBox.TabStop = false;
            this.ColumnBrowserGroupBox.Text = "DB_ColumnsResX";
            // 
            // TimeStampLabel
            // 
            this.TimeStampLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Single;
            this.TimeStampLabel.Location = new System.Drawing.Point(12, 66);
            this.TimeStampLabel.Name = "TimeStampLabel";
            this.TimeStampLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.TimeStampLabel.Size = new System.Drawing.Size(192, 18);
            this.TimeStampLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Browser;
            this.TimeStampLabel.TabIndex = 36;
            this.TimeStampLabel.Text = "COM_ColumnForTimeStampColonResX";
            this.TimeStampLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TimeStampColumnsComboBox
            // 
            this.TimeStampColumnsComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.Browser;
            this.TimeStampColumnsComboBox.DisplayContextMenu = true;
            this.TimeStampColumnsComboBox.FormattingEnabled = true;
            this.TimeStampColumnsComboBox.ImageList = null;
            this.TimeStampColumnsComboBox.ItemHeight = 12;
            this.TimeStampColumnsComboBox.Location = new System.Drawing.Point(210, 66);
            this.TimeStampColumnsComboBox.MaxDropDownItems = 12;
            this.TimeStampColumnsComboBox.MaxLength = 128;
            this.TimeStampColumnsComboBox.MouseHover = false;
            this.TimeStampColumnsComboBox.MultiLanguageText = null;
            this.TimeStampColumnsComboBox.Name = "TimeStampColumnsComboBox";
            this.TimeStampColumnsComboBox.PromptText = null;
            this.TimeStampColumnsComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("TimeStampColumnsComboBox.SeparatorsList")));
            this.TimeStampColumnsComboBox.ShowPromptText = false;
            this.TimeStampColumnsComboBox.ShowUnitText = false;
            this.TimeStampColumnsComboBox.Size = new System.Drawing.Size(210, 18);
            this.TimeStampColumnsComboBox.TabIndex = 3;
            this.TimeStampColumnsComboBox.UnitText = null;
            // 
            // ActiveCheckBox
            // 
            this.ActiveCheckBox.AreaRectangle = new System.Drawing.Rectangle(0, 0, 107, 21);
            this.ActiveCheckBox.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Single;
            this.ActiveCheckBox.Location = new System.Drawing.Point(426, 66);
            this.ActiveCheckBox.Name = "ActiveCheckBox";
            this.ActiveCheckBox.ReadOnly = false;
            this.ActiveCheckBox.Size = new System.Drawing.Size(88, 21);
            this.ActiveCheckBox.TabIndex = 4;
            this.ActiveCheckBox.Text = "COM_ActiveLabelResX";
            this.ActiveCheckBox.UseVisualStyleBackColor = true;
            // 
            // ColumnGridPanel
            // 
            this.ColumnGridPanel.Location = new System.Drawing.Point(12, 96);
            this.ColumnGridPanel.Name = "ColumnGridPanel";
            this.ColumnGridPanel.Size = new System.Drawing.Size(792, 150);
            this.ColumnGridPanel.TabIndex = 33;
            // 
            // ColumnsFilterLabel
            // 
            this.ColumnsFilterLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Single;
            this.ColumnsFilterLabel.Location = new System.Drawing.Point(520, 66);
            this.ColumnsFilterLabel.Name = "ColumnsFilterLabel";
            this.ColumnsFilterLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.ColumnsFilterLabel.Size = new System.Drawing.Size(90, 18);
            this.ColumnsFilterLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Browser;
            this.ColumnsFilterLabel.TabIndex = 32;
            this.ColumnsFilterLabel.Text = "DB_FilterResX";
            this.ColumnsFilterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DataTypeLabel
            // 
            this.DataTypeLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Single;
            this.DataTypeLabel.Location = new System.Drawing.Point(426, 42);
            this.DataTypeLabel.Name = "DataTypeLabel";
            this.DataTypeLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.DataTypeLabel.Size = new System.Drawing.Size(186, 18);
            this.DataTypeLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Browser;
            this.DataTypeLabel.TabIndex = 24;
            this.DataTypeLabel.Text = "COM_DataTypeColonResX";
            this.DataTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ColumnForDataValueLabel
            // 
            this.ColumnForDataValueLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Single;
            this.ColumnForDataValueLabel.Location = new System.Drawing.Point(12, 42);
            this.ColumnForDataValueLabel.Name = "ColumnForDataValueLabel";
            this.ColumnForDataValueLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Standard;
            this.ColumnForDataValueLabel.Size = new System.Drawing.Size(192, 18);
            this.ColumnForDataValueLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Browser;
            this.ColumnForDataValueLabel.TabIndex = 23;
            this.ColumnForDataValueLabel.Text = "COM_ColumnForDataValueResX";
            this.ColumnForDataValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ColumnBrowser
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.Controls.Add(this.ColumnBrowserGroupBox);
            this.Name = "ColumnBrowser";
            this.Size = new System.Drawing.Size(816, 252);
            ((System.ComponentModel.ISupportInitialize)(this.ColumnsFilterTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnNameTextBox)).EndInit();
            this.ColumnBrowserGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
