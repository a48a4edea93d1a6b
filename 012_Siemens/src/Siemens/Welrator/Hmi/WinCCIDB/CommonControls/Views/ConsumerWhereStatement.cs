/*
 * A WinForms user control for editing the where-statement of a consumer connection: choosing the
 * where column and how errors and inserts are handled. The constructor reads column, data type,
 * name and active-view adapters from the connection's property container. It also builds a local
 * combo adapter over the linked consumer configuration and binds the remaining controls to that
 * configuration through a ViewAdapter. While the active view is Where, edits in the column combo
 * box are written back to the connection's column name and display name. Dispose detaches the data
 * type handler before releasing the view adapter.
 */
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views
{
    public class ConsumerWhereStatement : Siemens.Automation.UI.Controls.UserControl
    {
        /// <summary>
        /// Consumer configuration object resolved from the connection; null leaves the control with
        /// only localized captions.
        /// </summary>
        private ICoreObject m_ConsumerConfigCoreObject;
        private IPropertyAdapter m_ConnectionNameAdap;
        /// <summary>
        /// Property container of the consumer configuration, used for the table adapter and the
        /// ViewAdapter facades.
        /// </summary>
        private IPropertyContainer m_PropertyContainer;
        private ViewAdapter m_ViewAdapter;
        private IPropertyAdapter m_ColumnForDataValueAdap;
        private IPropertyAdapter m_DataTypeAdap;
        private IPropertyAdapter m_ActiveConsumerAdap;
        /// <summary>
        /// Combo adapter built from the configuration's table, column, data type and active-view
        /// adapters; bound to ColumnComboBox.
        /// </summary>
        private LocalComboAdapter m_ColumnsAdap;
        private System.ComponentModel.IContainer components;
        private Siemens.Automation.UI.Controls.GroupBox WhereStmtGroupBox;
        private Siemens.Automation.UI.Controls.Label WhereColLabel;
        private Siemens.Automation.UI.Controls.ComboBox ColumnComboBox;
        private Siemens.Automation.UI.Controls.GroupBox ExceptionHandlingGroupBox;
        private Siemens.Automation.UI.Controls.RadioButton ErrorMsgRadioButton;
        private Siemens.Automation.UI.Controls.RadioButton ChangeRowsRadioButton;
        private Siemens.Automation.UI.Controls.CheckBox EnableInsertCheckBox;
        private Siemens.Automation.UI.Controls.ComboBox comboBox1;

        /// <summary>
        /// Resolves the data type string of the selected column by looking up the adapter's current
        /// value in ColumnSet. For example, with selection "Id" and ColumnSet holding "Id", it
        /// returns that entry cast to string, or null if the entry is not a string. With no
        /// adapter, no column set, no selection or no matching key, it returns the Vtbstr data type
        /// string.
        /// </summary>
        public string DataTypeComboAdap
        {
            get
            {
                if (this.m_ColumnsAdap != null
                    && this.m_ColumnsAdap.ColumnSet != null
                    && !Object.ReferenceEquals(this.m_ColumnsAdap.ColumnSet, null)
                    && this.m_ColumnsAdap.PropertyValue != null
                    && this.m_ColumnsAdap.ColumnSet.ContainsKey(this.m_ColumnsAdap.PropertyValue.ToString()))
                {
                    return this.m_ColumnsAdap.ColumnSet[m_ColumnsAdap.PropertyValue.ToString()] as string;
                }
                else
                {
                    return ServerConnectionManager.SingletonInstance.DataTypeString(CommonControls.Common.CanonicalDataType.Vtbstr);
                }
            }
        }

        /// <summary>
        /// Replacing the adapter here does not rebind the ComboBoxFacade the constructor attached
        /// to ColumnComboBox.
        /// </summary>
        public LocalComboAdapter ColumnsComboLocalAdap
        {
            get { return m_ColumnsAdap; }
            set { m_ColumnsAdap = value; }
        }

        /// <summary>
        /// coreObject is the consumer connection; the consumer configuration is derived from it.
        /// Designer controls must exist before tags and facades are attached, hence
        /// InitializeComponent first.
        /// </summary>
        public ConsumerWhereStatement(ICoreObject coreObject, IWorkingContext workingContext)
        {

            this.InitializeComponent();

            this.m_ConsumerConfigCoreObject = CommonHelper.SingletonInstance.ConsumerConfigFromConsumerConnection(coreObject);

            IPropertyContainer consumerConnPropertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObject);
            // Defaults to Table when the connection has no container or its ActiveConsumer value
            // is not an ActiveConsumerView.
            ActiveConsumerView activeConsumerView = ActiveConsumerView.Table;

            if (consumerConnPropertyContainer != null)
            {
                this.m_ColumnForDataValueAdap = consumerConnPropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IColumnName.ColumnName"];
                this.m_DataTypeAdap = consumerConnPropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType"];
                this.m_ConnectionNameAdap = consumerConnPropertyContainer["Siemens.Automation.ObjectFrame.ICoreAttributes.Name"];
                this.m_ActiveConsumerAdap = consumerConnPropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IActiveConsumer.ActiveConsumer"];
                if (this.m_ActiveConsumerAdap != null && this.m_ActiveConsumerAdap.PropertyValue is ActiveConsumerView)
                {
                    activeConsumerView = (ActiveConsumerView)m_ActiveConsumerAdap.PropertyValue;
                }
            }
            // Retrieved before the null check on the configuration object, so the container may
            // correspond to a null object.
            this.m_PropertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(this.m_ConsumerConfigCoreObject);

            // Without a consumer configuration, no adapters, tags, facades or handlers are set up.
            if (this.m_ConsumerConfigCoreObject != null)
            {
                IPropertyAdapter tableAdap = this.m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITableName.Table"];
                this.m_ColumnsAdap = new LocalComboAdapter(this.m_ConsumerConfigCoreObject, tableAdap, this.m_ColumnForDataValueAdap, this.m_DataTypeAdap, m_ActiveConsumerAdap);
                // Each radio button tag combines the error-handling property path and one
                // ErrorMessageOptions value, separated by "##". The tags are assigned before
                // CreateFacades is called on this control.
                ErrorMsgRadioButton.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IErrorMessageAttributesExt.ErrorMessageHandlingOption" + "##" +
                    ErrorMessageOptions.ErrorMessage.ToString();

                ChangeRowsRadioButton.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IErrorMessageAttributesExt.ErrorMessageHandlingOption" + "##" +
                    ErrorMessageOptions.ChangeAllRows.ToString();

                EnableInsertCheckBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDoInsert.DoInsert";
                // In Where view the combo adapter starts from the stored column name; in any other
                // view the connection name is cleared.
                if (activeConsumerView == ActiveConsumerView.Where)
                {
                    this.m_ColumnsAdap.PropertyValue = this.m_ColumnForDataValueAdap.PropertyValue;
                }
                else
                {
                    this.m_ConnectionNameAdap.PropertyValue = string.Empty;
                }

                this.m_ViewAdapter = new ViewAdapter();
                this.m_ViewAdapter.CreateFacades(this, this.m_PropertyContainer);

                // ColumnComboBox gets its own facade over the local combo adapter instead of a
                // configuration property.
                ComboBoxFacade comboBoxFacade = new ComboBoxFacade(ColumnComboBox);
                comboBoxFacade.Adapter = this.m_ColumnsAdap;

                if (this.m_DataTypeAdap != null)
                {
                    // Unsubscribed in Dispose.
                    this.m_DataTypeAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(DataTypeAdap_PropertyChanged);
                }
            }
            UpdateUI();
        }

        /// <summary>
        /// Only acts while the active view is Where, assigning the data type adapter its current
        /// value again. The cast requires ActiveConsumer to hold an ActiveConsumerView.
        /// </summary>
        private void DataTypeAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            if (this.m_ActiveConsumerAdap != null)
            {
                ActiveConsumerView selectedView = (ActiveConsumerView)m_ActiveConsumerAdap.PropertyValue;
                if (selectedView == ActiveConsumerView.Where)
                {
                    this.m_DataTypeAdap.PropertyValue = this.m_DataTypeAdap.PropertyValue;
                }
            }
        }

        private void ColumnForDataValueAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            if (this.m_ActiveConsumerAdap != null)
            {
                ActiveConsumerView selectedView = (ActiveConsumerView)m_ActiveConsumerAdap.PropertyValue;

            }
        }

        /// <summary>
        /// Runs on every text change, including changes made by the bound facade.
        /// </summary>
        private void ColumnComboBox_TextChanged(object sender, EventArgs e)
        {
            string text = this.ColumnComboBox.Text.Trim();
            // All three connection adapters must exist; otherwise the edit is not propagated.
            if (this.m_ConnectionNameAdap != null && this.m_ActiveConsumerAdap != null && this.m_ColumnForDataValueAdap != null)
            {
                ActiveConsumerView selectedView = (ActiveConsumerView)m_ActiveConsumerAdap.PropertyValue;

                // Outside Where view the typed text is not written to the connection.
                if (selectedView == ActiveConsumerView.Where)
                {
                    this.m_ColumnForDataValueAdap.PropertyValue = text;
                    // The display name gets a " (Where)" suffix unless it is empty or already
                    // contains one. For example, "OrderId" gives "OrderId (Where)", "OrderId
                    // (Where)" stays unchanged, and "" stays empty.
                    if (!string.IsNullOrEmpty(text) && !text.Contains(" (Where)"))
                    {
                        this.m_ConnectionNameAdap.PropertyValue = text + " (Where)";
                    }
                    else
                    {
                        this.m_ConnectionNameAdap.PropertyValue = text;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the designer's literal captions with localized strings from the shared Common
        /// resource set.
        /// </summary>
        private void UpdateUI()
        {
            this.WhereStmtGroupBox.MultiLanguageText = new MultiLanguageString("COM_ConfigureWhereStatementResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.ExceptionHandlingGroupBox.MultiLanguageText = new MultiLanguageString("COM_ExceptionHandlingResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.WhereColLabel.MultiLanguageText = new MultiLanguageString("COM_WhereColumnResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.ErrorMsgRadioButton.MultiLanguageText = new MultiLanguageString("COM_EdoNotOverWriteDataResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.ChangeRowsRadioButton.MultiLanguageText = new MultiLanguageString("COM_ChangeAllRowsResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.EnableInsertCheckBox.MultiLanguageText = new MultiLanguageString("COM_EnableInsertResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

        }



        /// <summary>
        /// Detaching the handler first stops the data type adapter from holding a delegate to this
        /// disposed control. The components container and ViewAdapter are then released before the
        /// base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.m_DataTypeAdap != null)
                {
                    this.m_DataTypeAdap.PropertyChanged -= DataTypeAdap_PropertyChanged;
                }

                if (components != null)
                {
                    components.Dispose();
                }
                if (this.m_ViewAdapter != null)
                {
                    this.m_ViewAdapter.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsumerWhereStatement));
            this.WhereStmtGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.ColumnComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.WhereColLabel = new Siemens.Automation.UI.Controls.Label();
            this.ExceptionHandlingGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.EnableInsertCheckBox = new Siemens.Automation.UI.Controls.CheckBox();
            this.ChangeRowsRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.ErrorMsgRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.comboBox1 = new Siemens.Automation.UI.Controls.ComboBox();
            this.WhereStmtGroupBox.SuspendLayout();
            this.ExceptionHandlingGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // WhereStmtGroupBox
            // 
            this.WhereStmtGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.WhereStmtGroupBox.Controls.Add(this.ColumnComboBox);
            this.WhereStmtGroupBox.Controls.Add(this.WhereColLabel);
            this.WhereStmtGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.CaptionRectangleInside;
            this.WhereStmtGroupBox.Location = new System.Drawing.Point(12, 12);
            this.WhereStmtGroupBox.Name = "WhereStmtGroupBox";
            this.WhereStmtGroupBox.Size = new System.Drawing.Size(816, 72);
            this.WhereStmtGroupBox.TabIndex = 0;
            this.WhereStmtGroupBox.TabStop = false;
            this.WhereStmtGroupBox.Text = "Configure where-statement";
            // 
            // ColumnComboBox
            // 
            this.ColumnComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.ControlWidthCentered;
            this.ColumnComboBox.DisplayContextMenu = true;
            this.ColumnComboBox.FormattingEnabled = true;
            this.ColumnComboBox.ImageList = null;
            this.ColumnComboBox.ItemHeight = 12;
            this.ColumnComboBox.Location = new System.Drawing.Point(210, 42);
            this.ColumnComboBox.MaxDropDownItems = 12;
            this.ColumnComboBox.MaxLength = 100;
            this.ColumnComboBox.MouseHover = false;
            this.ColumnComboBox.MultiLanguageText = null;
            this.ColumnComboBox.Name = "ColumnComboBox";
            this.ColumnComboBox.PromptText = null;
            this.ColumnComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("ColumnComboBox.SeparatorsList")));
            this.ColumnComboBox.ShowPromptText = false;
            this.ColumnComboBox.ShowUnitText = false;
            this.ColumnComboBox.Size = new System.Drawing.Size(210, 18);
            this.ColumnComboBox.TabIndex = 1;
            this.ColumnComboBox.UnitText = null;
            this.ColumnComboBox.TextChanged += new System.EventHandler(this.ColumnComboBox_TextChanged);
            // 
            // WhereColLabel
            // 
            this.WhereColLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
            this.WhereColLabel.Location = new System.Drawing.Point(12, 42);
            this.WhereColLabel.Name = "WhereColLabel";
            this.WhereColLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Normal;
            this.WhereColLabel.Size = new System.Drawing.Size(192, 18);
            this.WhereColLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.WhereColLabel.TabIndex = 0;
            this.WhereColLabel.Text = "Where - column";
            this.WhereColLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ExceptionHandlingGroupBox
            // 
            this.ExceptionHandlingGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.ExceptionHandlingGroupBox.Controls.Add(this.EnableInsertCheckBox);
            this.ExceptionHandlingGroupBox.Controls.Add(this.ChangeRowsRadioButton);
            this.ExceptionHandlingGroupBox.Controls.Add(this.ErrorMsgRadioButton);
            this.ExceptionHandlingGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.CaptionRectangleInside;
            this.ExceptionHandlingGroupBox.Location = new System.Drawing.Point(12, 96);
            this.ExceptionHandlingGroupBox.Name = "ExceptionHandlingGroupBox";
            this.ExceptionHandlingGroupBox.Size = new System.Drawing.Size(816, 129);
            this.ExceptionHandlingGroupBox.TabIndex = 1;
            this.ExceptionHandlingGroupBox.TabStop = false;
            this.ExceptionHandlingGroupBox.Text = "Exception handling";
            // 
            // EnableInsertCheckBox
            // 
            this.EnableInsertCheckBox.AreaRectangle = new System.Drawing.Rectangle(0, 0, 211, 21);
            this.EnableInsertCheckBox.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
            this.EnableInsertCheckBox.Location = new System.Drawing.Point(210, 96);
            this.EnableInsertCheckBox.Name = "EnableInsertCheckBox";
            this.EnableInsertCheckBox.ReadOnly = false;
            this.EnableInsertCheckBox.Size = new System.Drawing.Size(192, 21);
            this.EnableInsertCheckBox.TabIndex = 2;
            this.EnableInsertCheckBox.Text = "Enable Insert";
            this.EnableInsertCheckBox.UseVisualStyleBackColor = true;
            // 
            // ChangeRowsRadioButton
            // 
            this.ChangeRowsRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 464, 21);
            this.ChangeRowsRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
            this.ChangeRowsRadioButton.Location = new System.Drawing.Point(210, 69);
            this.ChangeRowsRadioButton.Name = "ChangeRowsRadioButton";
            this.ChangeRowsRadioButton.Size = new System.Drawing.Size(445, 21);
            this.ChangeRowsRadioButton.TabIndex = 1;
            this.ChangeRowsRadioButton.TabStop = true;
            this.ChangeRowsRadioButton.Text = "Change all rows";
            this.ChangeRowsRadioButton.UseVisualStyleBackColor = true;
            // 
            // ErrorMsgRadioButton
            // 
            this.ErrorMsgRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 464, 21);
            this.ErrorMsgRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
            this.ErrorMsgRadioButton.Location = new System.Drawing.Point(210, 42);
            this.ErrorMsgRadioButton.Name = "ErrorMsgRadioButton";
            this.ErrorMsgRadioButton.Size = new System.Drawing.Size(445, 21);
            this.ErrorMsgRadioButton.TabIndex = 0;
            this.ErrorMsgRadioButton.TabStop = true;
            this.ErrorMsgRadioButton.Text = "Error message (do not overwrite data)";
            this.ErrorMsgRadioButton.UseVisualStyleBackColor = true;
            // 
            // comboBox1
            // 
            this.comboBox1.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.ControlWidthCentered;
            this.comboBox1.DisplayContextMenu = true;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.ImageList = null;
            this.comboBox1.ItemHeight = 12;
            this.comboBox1.Location = new System.Drawing.Point(12, 54);
            this.comboBox1.MaxDropDownItems = 12;
            this.comboBox1.MouseHover = false;
            this.comboBox1.MultiLanguageText = null;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.PromptText = null;
            this.comboBox1.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("comboBox1.SeparatorsList")));
            this.comboBox1.ShowPromptText = false;
            this.comboBox1.ShowUnitText = false;
            this.comboBox1.Size = new System.Drawing.Size(445, 18);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.UnitText = null;
            // 
            // ConsumerWhereStatement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.Controls.Add(this.ExceptionHandlingGroupBox);
            this.Controls.Add(this.WhereStmtGroupBox);
            this.Name = "ConsumerWhereStatement";
            this.Size = new System.Drawing.Size(840, 237);
            this.WhereStmtGroupBox.ResumeLayout(false);
            this.ExceptionHandlingGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
