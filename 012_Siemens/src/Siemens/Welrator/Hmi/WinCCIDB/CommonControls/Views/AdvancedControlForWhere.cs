/*
 * A settings panel for two options. The first is an optional sort field with a direction, and the
 * second is what happens when a query returns several rows. The constructor reads the stored
 * result option and the order-by text from the property container of the given core object. It
 * fills two combo boxes from those values and from the first column of the supplied table, and
 * then selects the matching radio button through UpdateUI. After that, the change handlers copy
 * the user's edits back into the fields that the public properties expose. ResultOpt turns the
 * checked radio button back into an integer option.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.CommonServices.Resources;
using Siemens.Automation.Basics;
using System.Resources;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics.DataBinding;
using System.Globalization;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Automation.CommonServices.UI.Controls.VisualStyle;


namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views
{
    public class AdvancedControlForWhere : UserControl
    {
        #region Fields
        /// <summary>
        /// The integer result-option code. It is first read from the property adapter and is then
        /// overwritten each time the ResultOpt getter runs.
        /// </summary>
        private int m_ResultOption;
        private DataTable m_DataTable;
        /// <summary>
        /// Mirrors the order-by check box, but only the CheckedChanged handler writes it.
        /// </summary>
        private bool m_Checked;
        private ICoreObject m_CoreObject;
        private string m_FieldnameFromDB = string.Empty;
        private string m_SelectionType = string.Empty;
        private IPropertyContainer m_PropertyContainer;
        private IPropertyAdapter m_ResultOptionAdapter;
        /// <summary>
        /// The raw order-by text, expected as a field name followed by a direction token separated
        /// by one space, for example "Name ASC".
        /// </summary>
        private string OrderBy;
        #endregion end region

        #region Constructor
        public AdvancedControlForWhere(ICoreObject _coreObj,DataTable _dataTable)
        {
            
            // This runs first so the controls exist and their change handlers are attached before
            // the constructor assigns values to them.
            InitializeComponent();

            m_CoreObject = _coreObj;
            if (_dataTable != null)
            {
                m_DataTable = _dataTable;
            }
            if (m_CoreObject != null)
            {
                m_PropertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(_coreObj);

                if (m_PropertyContainer != null)
                {
  
                    m_ResultOptionAdapter = m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IMultiRowHandling.ResultOption"];
                    OrderBy = m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWhereStatement.OrderBy"].PropertyValue.ToString();
                    // Splitting on a space gives the field and the direction. For "Name DESC",
                    // index 0 is "Name" and index 1 is "DESC". An empty OrderBy yields a single
                    // empty element, which sends control to the else branch.
                    string[] _orderByAttributes = OrderBy.Split(' ');
                    if (_orderByAttributes[0].Length != 0)
                    {
                        m_FieldnameFromDB = _orderByAttributes[0];
                        // Only the exact token "ASC" selects ascending. Any other second token,
                        // such as "DESC" or "desc", maps to descending.
                        if (_orderByAttributes[1] == "ASC")
                        {
                            m_SelectionType = Resources.COM_AscendingResX;
                        }
                        else
                        {
                            m_SelectionType = Resources.COM_DescendingResX;
                        }
                        // Ticking the box here lets a change event reach
                        // AsendingDecendingCheckBox_CheckedChanged, which enables both combo boxes
                        // and sets m_Checked.
                        AsendingDecendingCheckBox.Checked = true;
                    }
                    else
                    {
                        if (m_DataTable != null && m_DataTable.Rows.Count >0)
                        {
                            // With no stored order, the first table row's first column becomes the
                            // proposed field name, while the check box stays cleared.
                            m_FieldnameFromDB = m_DataTable.Rows[0].ItemArray[0].ToString();
                        }
                        m_SelectionType = Resources.COM_AscendingResX;
                        AsendingDecendingCheckBox.Checked = false;
                    }
                }
                if (m_ResultOptionAdapter != null)
                {
                    // The stored value is parsed with a fixed en-US culture, so the result does
                    // not depend on the user's locale.
                    m_ResultOption = Convert.ToInt32(m_ResultOptionAdapter.PropertyValue, CultureInfo.CreateSpecificCulture("en-US"));
                }
            }

            //Update Ascending Descending Combo Box

            AsendingDecendingComboBox.Items.Add(Resources.COM_AscendingResX);
            AsendingDecendingComboBox.Items.Add(Resources.COM_DescendingResX);
            AsendingDecendingComboBox.Enabled = false;
            FieldNameComboBox.Enabled = false;

            // This is true whenever a direction was set, which happens for every path through the
            // property container. An empty field name then also clears the field combo text.
            if (m_FieldnameFromDB.Length !=0 || m_SelectionType.Length!=0)
            {
                AsendingDecendingComboBox.Text = m_SelectionType;
                FieldNameComboBox.Text = m_FieldnameFromDB;
            }

            //Update Field Name Combo Box
            if (m_DataTable == null || m_DataTable.Rows.Count == 0)
            {
                // With no rows, a single empty entry is the only choice offered.
                FieldNameComboBox.Items.Add(string.Empty);
            }
            if (AsendingDecendingCheckBox.Checked)
            {
                AsendingDecendingComboBox.Enabled = true;
                FieldNameComboBox.Enabled = true;
            }
            if (m_DataTable != null && m_DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in m_DataTable.Rows)
                {
                    // The cast requires the first column of every row to hold a string.
                    FieldNameComboBox.Items.Add((string)row.ItemArray[0]);
                }
            }

            //Update Behaviour with several results
            ErrorMsgRadioButton.Checked = true;
            // UpdateUI may replace the default error-message choice with the stored result option.
            UpdateUI();
        }
        #endregion ends region

        #region Properties
        public string FieldnameFromDB
        {
            get
            {
                return m_FieldnameFromDB;
            }
            set
            {
                m_FieldnameFromDB = value;
            }
        }
        public string SelectionType
        {
            get
            {
                return m_SelectionType;
            }
            set
            {
                m_SelectionType = value;
            }
        }
        public bool Checked
        {
            get
            {
               return m_Checked;
            }
            set
            {
                m_Checked = value;
            }
        }
        /// <summary>
        /// The getter reads whichever radio button is checked, stores its numeric value in
        /// m_ResultOption and returns it. If none is checked, it returns the last stored value.
        /// </summary>
        public int ResultOpt
        {
            get
            {
                if (ErrorMsgRadioButton.Checked)
                {
                    m_ResultOption = Convert.ToInt32(ResultOptions.ErrorMsg, CultureInfo.CreateSpecificCulture("en-US"));
                }
                else if (SubmitfirstlineRadioButton.Checked)
                {
                    m_ResultOption = Convert.ToInt32(ResultOptions.SubmitFirstLine, CultureInfo.CreateSpecificCulture("en-US"));
                }
                else if (SubmitlastlineRadioButton.Checked)
                {
                    m_ResultOption = Convert.ToInt32(ResultOptions.SubmitLastLine, CultureInfo.CreateSpecificCulture("en-US"));
                }
                else if (SubmitalllinesRadioButton.Checked)
                {
                    m_ResultOption = Convert.ToInt32(ResultOptions.SubmitAllLine, CultureInfo.CreateSpecificCulture("en-US"));
                }
                return m_ResultOption;
            }
            set
            {

            }
        }
        #endregion end region

        #region Private Methods
        /// <summary>
        /// Update UI
        /// </summary>
        private void UpdateUI()
        {
            // Each caption is bound to a resource key in the common resources assembly, so the
            // designer's fixed English texts are replaced by localized ones.
            OrderByGroupBox.MultiLanguageText = new MultiLanguageString
               ("WhereStatement_AdvanceOptionsOrderByResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            BehaviourGroupBox.MultiLanguageText = new MultiLanguageString
                ("WhereStatement_AdvanceOptionsBehaviorResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            ErrorMsgRadioButton.MultiLanguageText = new MultiLanguageString
                ("WhereStatement_ErrorMessageRadioButtonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            SubmitfirstlineRadioButton.MultiLanguageText = new MultiLanguageString
                ("WhereStatement_SubmitFirstlineRadioButtonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            SubmitlastlineRadioButton.MultiLanguageText = new MultiLanguageString
                ("WhereStatement_SubmitLastlineRadioButtonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            SubmitalllinesRadioButton.MultiLanguageText = new MultiLanguageString
                ("WhereStatement_SubmitAlllinesRadioButtonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

            // This maps the stored code to a radio button, where 0 is error message, 1 is first
            // line, 2 is last line and 3 is all lines. Any other value leaves the error-message
            // button that the constructor checked.
            switch (m_ResultOption)
            {
                case 0:
                    ErrorMsgRadioButton.Checked = true;
                    break;

                case 1:
                    SubmitfirstlineRadioButton.Checked = true;
                    break;

                case 2:
                    SubmitlastlineRadioButton.Checked = true;
                    break;

                case 3:
                    SubmitalllinesRadioButton.Checked = true;
                    break;
            }
        }
        #endregion end region

        #region Private EventHandler
        /// <summary>
        /// Enable Disable Ascending Decending Combo Box and Field Name Combo Box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AsendingDecendingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // This keeps the enabled state of both combo boxes and m_Checked in step with the
            // check box, so the sort settings can be edited only while ordering is switched on.
            if (AsendingDecendingCheckBox.Checked)
            {
                AsendingDecendingComboBox.Enabled = true;
                FieldNameComboBox.Enabled = true;
                m_Checked = true;
            }
            else
            {
                AsendingDecendingComboBox.Enabled = false;
                FieldNameComboBox.Enabled = false;
                m_Checked = false;
            }

        }

        /// <summary>
        /// Field Name Combo Box ValueChanged event handler 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FieldNameComboBox_ValueChanged(object sender, EventArgs e)
        {
            // This is wired to SelectedValueChanged, so the field name the FieldnameFromDB
            // property reports follows the combo text.
            m_FieldnameFromDB =FieldNameComboBox.Text;
        }

        /// <summary>
        /// Ascending Descending ComboBox ValueChanged event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AscendingDescendingComboBox_ValueChanged(object sender, EventArgs e)
        {
            // This stores the localized display text, "ascending" or "descending" from the
            // resources, not an ASC or DESC token.
            m_SelectionType = AsendingDecendingComboBox.Text ;
	        }
        #endregion end region

        #region UI designer code
        /// <summary>
        /// This disposes the designer component container together with the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the two group boxes, the four radio buttons, the check box and the two combo
        /// boxes, and sets their layout. It also attaches the three change handlers that keep the
        /// backing fields current.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedControlForWhere));
            this.BehaviourGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.SubmitalllinesRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.SubmitlastlineRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.SubmitfirstlineRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.ErrorMsgRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.OrderByGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.AsendingDecendingComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.FieldNameComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.AsendingDecendingCheckBox = new Siemens.Automation.UI.Controls.CheckBox();
            this.BehaviourGroupBox.SuspendLayout();
            this.OrderByGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // BehaviourGroupBox
            // 
            this.BehaviourGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.BehaviourGroupBox.Controls.Add(this.SubmitalllinesRadioButton);
            this.BehaviourGroupBox.Controls.Add(this.SubmitlastlineRadioButton);
            this.BehaviourGroupBox.Controls.Add(this.SubmitfirstlineRadioButton);
            this.BehaviourGroupBox.Controls.Add(this.ErrorMsgRadioButton);
            this.BehaviourGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Plain;
            this.BehaviourGroupBox.Location = new System.Drawing.Point(12, 96);
            this.BehaviourGroupBox.Name = "BehaviourGroupBox";
            this.BehaviourGroupBox.Size = new System.Drawing.Size(577, 146);
            this.BehaviourGroupBox.TabIndex = 3;
            this.BehaviourGroupBox.TabStop = false;
            this.BehaviourGroupBox.Text = "Behaviour with several result";
            // 
            // SubmitalllinesRadioButton
            // 
            this.SubmitalllinesRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 554, 21);
            this.SubmitalllinesRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Double;
            this.SubmitalllinesRadioButton.Location = new System.Drawing.Point(12, 116);
            this.SubmitalllinesRadioButton.Name = "SubmitalllinesRadioButton";
            this.SubmitalllinesRadioButton.Size = new System.Drawing.Size(535, 21);
            this.SubmitalllinesRadioButton.TabIndex = 3;
            this.SubmitalllinesRadioButton.TabStop = true;
            this.SubmitalllinesRadioButton.Text = "Submit all lines";
            this.SubmitalllinesRadioButton.UseVisualStyleBackColor = true;
            // 
            // SubmitlastlineRadioButton
            // 
            this.SubmitlastlineRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 554, 21);
            this.SubmitlastlineRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Double;
            this.SubmitlastlineRadioButton.Location = new System.Drawing.Point(12, 92);
            this.SubmitlastlineRadioButton.Name = "SubmitlastlineRadioButton";
            this.SubmitlastlineRadioButton.Size = new System.Drawing.Size(535, 21);
            this.SubmitlastlineRadioButton.TabIndex = 2;
            this.SubmitlastlineRadioButton.TabStop = true;
            this.SubmitlastlineRadioButton.Text = "Submit last line";
            this.SubmitlastlineRadioButton.UseVisualStyleBackColor = true;
            // 
            // SubmitfirstlineRadioButton
            // 
            this.SubmitfirstlineRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 554, 21);
            this.SubmitfirstlineRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Double;
            this.SubmitfirstlineRadioButton.Location = new System.Drawing.Point(12, 68);
            this.SubmitfirstlineRadioButton.Name = "SubmitfirstlineRadioButton";
            this.SubmitfirstlineRadioButton.Size = new System.Drawing.Size(535, 21);
            this.SubmitfirstlineRadioButton.TabIndex = 1;
            this.SubmitfirstlineRadioButton.TabStop = true;
            this.SubmitfirstlineRadioButton.Text = "Submit first line";
            this.SubmitfirstlineRadioButton.UseVisualStyleBackColor = true;
            // 
            // ErrorMsgRadioButton
            // 
            this.ErrorMsgRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 554, 21);
            this.ErrorMsgRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Double;
            this.ErrorMsgRadioButton.Location = new System.Drawing.Point(12, 42);
            this.ErrorMsgRadioButton.Name = "ErrorMsgRadioButton";
            this.ErrorMsgRadioButton.Size = new System.Drawing.Size(535, 21);
            this.ErrorMsgRadioButton.TabIndex = 0;
            this.ErrorMsgRadioButton.TabStop = true;
            this.ErrorMsgRadioButton.Text = "Error message(no data transferred)";
            this.ErrorMsgRadioButton.UseVisualStyleBackColor = true;
            // 
            // OrderByGroupBox
            // 
            this.OrderByGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.OrderByGroupBox.Controls.Add(this.AsendingDecendingComboBox);
            this.OrderByGroupBox.Controls.Add(this.FieldNameComboBox);
            this.OrderByGroupBox.Controls.Add(this.AsendingDecendingCheckBox);
            this.OrderByGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Plain;
            this.OrderByGroupBox.Location = new System.Drawing.Point(12, 12);
            this.OrderByGroupBox.Name = "OrderByGroupBox";
            this.OrderByGroupBox.Size = new System.Drawing.Size(577, 74);
            this.OrderByGroupBox.TabIndex = 2;
            this.OrderByGroupBox.TabStop = false;
            this.OrderByGroupBox.Text = "Order by";
            // 
            // AsendingDecendingComboBox
            // 
            this.AsendingDecendingComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.Small;
            this.AsendingDecendingComboBox.DisplayContextMenu = true;
            this.AsendingDecendingComboBox.FormattingEnabled = true;
            this.AsendingDecendingComboBox.ImageList = null;
            this.AsendingDecendingComboBox.ItemHeight = 12;
            this.AsendingDecendingComboBox.Location = new System.Drawing.Point(300, 42);
            this.AsendingDecendingComboBox.MaxDropDownItems = 12;
            this.AsendingDecendingComboBox.MaxLength = 128;
            this.AsendingDecendingComboBox.MouseHover = false;
            this.AsendingDecendingComboBox.MultiLanguageText = null;
            this.AsendingDecendingComboBox.Name = "AsendingDecendingComboBox";
            this.AsendingDecendingComboBox.PromptText = null;
            this.AsendingDecendingComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("AsendingDecendingComboBox.SeparatorsList")));
            this.AsendingDecendingComboBox.ShowPromptText = false;
            this.AsendingDecendingComboBox.ShowUnitText = false;
            this.AsendingDecendingComboBox.Size = new System.Drawing.Size(247, 18);
            this.AsendingDecendingComboBox.TabIndex = 2;
            this.AsendingDecendingComboBox.UnitText = null;
            this.AsendingDecendingComboBox.SelectedValueChanged += new System.EventHandler(this.AscendingDescendingComboBox_ValueChanged);
            // 
            // FieldNameComboBox
            // 
            this.FieldNameComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.Small;
            this.FieldNameComboBox.DisplayContextMenu = true;
            this.FieldNameComboBox.FormattingEnabled = true;
            this.FieldNameComboBox.ImageList = null;
            this.FieldNameComboBox.ItemHeight = 12;
            this.FieldNameComboBox.Location = new System.Drawing.Point(36, 42);
            this.FieldNameComboBox.MaxDropDownItems = 12;
            this.FieldNameComboBox.MaxLength = 128;
            this.FieldNameComboBox.MouseHover = false;
            this.FieldNameComboBox.MultiLanguageText = null;
            this.FieldNameComboBox.Name = "FieldNameComboBox";
            this.FieldNameComboBox.PromptText = null;
            this.FieldNameComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("FieldNameComboBox.SeparatorsList")));
            this.FieldNameComboBox.ShowPromptText = false;
            this.FieldNameComboBox.ShowUnitText = false;
            this.FieldNameComboBox.Size = new System.Drawing.Size(258, 18);
            this.FieldNameComboBox.TabIndex = 1;
            this.FieldNameComboBox.UnitText = null;
            this.FieldNameComboBox.SelectedValueChanged += new System.EventHandler(this.FieldNameComboBox_ValueChanged);
            // 
            // AsendingDecendingCheckBox
            // 
            this.AsendingDecendingCheckBox.AreaRectangle = new System.Drawing.Rectangle(0, 0, 34, 15);
            this.AsendingDecendingCheckBox.AutoSize = true;
            this.AsendingDecendingCheckBox.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Double;
            this.AsendingDecendingCheckBox.Location = new System.Drawing.Point(12, 42);
            this.AsendingDecendingCheckBox.Name = "AsendingDecendingCheckBox";
            this.AsendingDecendingCheckBox.ReadOnly = false;
            this.AsendingDecendingCheckBox.Size = new System.Drawing.Size(15, 15);
            this.AsendingDecendingCheckBox.TabIndex = 0;
            this.AsendingDecendingCheckBox.UseVisualStyleBackColor = true;
            this.AsendingDecendingCheckBox.CheckedChanged += new System.EventHandler(this.AsendingDecendingCheckBox_CheckedChanged);
            // 
            // AdvancedControlForWhere
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.Controls.Add(this.BehaviourGroupBox);
            this.Controls.Add(this.OrderByGroupBox);
            this.Name = "AdvancedControlForWhere";
            this.Size = new System.Drawing.Size(600, 282);
            this.BehaviourGroupBox.ResumeLayout(false);
            this.OrderByGroupBox.ResumeLayout(false);
            this.OrderByGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// This holds designer-created components and is released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox BehaviourGroupBox;
        private RadioButton SubmitalllinesRadioButton;
        private RadioButton SubmitlastlineRadioButton;
        private RadioButton SubmitfirstlineRadioButton;
        private RadioButton ErrorMsgRadioButton;
        private GroupBox OrderByGroupBox;
        private ComboBox AsendingDecendingComboBox;
        private ComboBox FieldNameComboBox;
        private CheckBox AsendingDecendingCheckBox;
        #endregion
    }
}
