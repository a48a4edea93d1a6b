/*
 * Builds one where-condition in WinForms: the user picks a database field from a grid, picks a
 * comparison operator, and picks an OPC item from an embedded browser. The constructor first reads
 * the server name, node and class id from the core object's property container. It then fills the
 * field grid with the rows of the original table that are not already in the where-statement
 * table, and loads the operator and data-type combo boxes. Grid selection, browser clicks and text
 * edits write into the selected-value fields and mirror text into the disabled where-row boxes.
 * After each such change, CheckOkButtonCriteria reports through the host's callback whether all
 * five required entries are filled.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication.Helpers;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.BrowsableGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Siemens.Welrator.Hmi.WinCCIDB.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views
{
    /// <summary>
    /// UserControl to Add Fields for Where statement
    /// </summary>
    public class AddColumnsForWhereStatementControl : Siemens.Automation.UI.Controls.UserControl
    {
        #region Fields
        /// <summary>
        /// Grid created by LoadGrid from the filtered field table; its Select event drives
        /// SelectionManager_Select, and Dispose unhooks that event and disposes the grid.
        /// </summary>
        private Grid m_AddColumnGrid;
        /// <summary>
        /// Assigned only in LoadGrid's non-empty branch, so it stays null when the original table
        /// is null or has no rows.
        /// </summary>
        private DataTable m_ColumnSelectionDataTable;
        private ICoreObject m_CoreObject;
        private IWorkingContext m_WorkingContext;
        /// <summary>
        /// Item id copied from OPCItemValueTextBox each time the item id text changes.
        /// </summary>
        private string m_SelOpcItemId;
        /// <summary>
        /// OPC data type text, refreshed on item id changes and on OPCDataTypeComboBox index
        /// changes.
        /// </summary>
        private string m_SelOpcItemDataType;
        /// <summary>
        /// Field name written both by grid selection and by edits to FieldNameTextBox.
        /// </summary>
        private string m_SelectedFieldName;
        /// <summary>
        /// Display data-type string derived from the selected row's DB-Datatype cell.
        /// </summary>
        private string m_SelectedFieldNameDataType;
        /// <summary>
        /// Operator taken from m_LogicalPatternArray by the combo's selected index.
        /// </summary>
        private string m_SelectedConditionOperator;
        /// <summary>
        /// Property container of the grid row selected last; SelectionManager_Select reads the
        /// Fieldname and DB-Datatype values from it.
        /// </summary>
        private IPropertyContainer m_SelectedGridRow;
        /// <summary>
        /// Source of all fields; LoadGrid works on a copy, so this table is not changed here.
        /// </summary>
        private DataTable m_OrigDataTable;
        /// <summary>
        /// Rows already used in the where-statement; their first-column values are removed from the
        /// grid so a field is not offered twice.
        /// </summary>
        private DataTable m_WhereStatementDataTable;
        /// <summary>
        /// Operators in the same order as the combo items, so a SelectedIndex maps directly into
        /// this array.
        /// </summary>
        private string[] m_LogicalPatternArray;
        /// <summary>
        /// Host callback; while it is null, CheckOkButtonCriteria sends no notifications.
        /// </summary>
        private OkbuttonStateChangeCallback m_OkButtonStateChangeInvoke;
        #endregion

        #region Entities

        /// <summary>
        /// Gets or sets the AddColumnGrid
        /// </summary>
        public Grid AddColumnGrid
        {
            get { return m_AddColumnGrid; }
            set { m_AddColumnGrid = value; }
        }

        /// <summary>
        /// Gets or sets the ColumnSelectionDataTable
        /// </summary>
        public DataTable ColumnSelectionDataTable
        {
            get { return m_ColumnSelectionDataTable; }
            set { m_ColumnSelectionDataTable = value; }
        }

        /// <summary>
        /// Gets or sets the selected OpcItemId
        /// </summary>
        public string SelOpcItemId
        {
            get { return m_SelOpcItemId; }
            set { m_SelOpcItemId = value; }
        }

        /// <summary>
        /// Gets or sets the selected data type
        /// </summary>
        public string SelOpcItemDataType
        {
            get { return m_SelOpcItemDataType; }
            set { m_SelOpcItemDataType = value; }
        }

        /// <summary>
        /// Gets or sets a value of selected Field Name
        /// </summary>
        public string SelectedFieldName
        {
            get { return m_SelectedFieldName; }
            set { m_SelectedFieldName = value; }
        }

        /// <summary>
        /// Gets or sets a value of selected Field Name data type
        /// </summary>
        public string SelectedFieldNameDataType
        {
            get { return m_SelectedFieldNameDataType; }
            set { m_SelectedFieldNameDataType = value; }
        }

        /// <summary>
        /// Gets or sets a value of selected Operator
        /// </summary>
        public string SelectedConditionOperator
        {
            get { return m_SelectedConditionOperator; }
            set { m_SelectedConditionOperator = value; }
        }

        /// <summary>
        /// Gets or sets a value of selcted Grid's row
        /// </summary>
        public IPropertyContainer SelectedGridRow
        {
            get { return m_SelectedGridRow; }
            set { m_SelectedGridRow = value; }
        }

        /// <summary>
        /// The host sets this to learn when its OK button should be enabled or disabled.
        /// </summary>
        public OkbuttonStateChangeCallback OkButtonStateChangeInvoke
        {
            get { return m_OkButtonStateChangeInvoke; }
            set { m_OkButtonStateChangeInvoke = value; }
        }
        /// <summary>
        /// OkButtonStateChangeCallback delegate definition
        /// </summary>
        /// <param name="enableOk"></param>
        public delegate void OkbuttonStateChangeCallback(bool enableOk);
        #endregion

        #region Old Definition
        /// <summary>
        /// Server name read from the core object; if it stays empty, the constructor replaces it
        /// with a resource text before updating the browser.
        /// </summary>
        private string m_ServerName = string.Empty;
        private string m_NodeName = string.Empty;
        private string m_ClassId = string.Empty;

        #endregion

        #region Private Members
        /// <summary>
        /// Initialize the new instance of <see cref="AddColumnsForWhereStatementControl"/>
        /// </summary>
        /// <param name="workingContext"></param>
        /// <param name="coreObj"></param>
        /// <param name="dataTable"></param>
        /// <param name="origDataTable"></param>
        /// <param name="whereStatementDataTable"></param>
        public AddColumnsForWhereStatementControl(IWorkingContext workingContext, ICoreObject coreObj, DataTable dataTable, DataTable origDataTable, DataTable whereStatementDataTable)
        {
            // Must run first so the panels, text boxes and combo boxes exist before the
            // constructor uses them.
            InitializeComponent();
            m_CoreObject = coreObj;
            m_WorkingContext = workingContext;

            m_OrigDataTable = origDataTable;
            m_WhereStatementDataTable = whereStatementDataTable;
            // The browser is created with empty server data and is updated at the end of the
            // constructor, once the server values have been read.
            opcItemBrowser = new OpcdaItemBrowser(string.Empty, string.Empty, string.Empty, coreObj, workingContext);
            OPCDApanel.Controls.Add(opcItemBrowser);
            opcItemBrowser.Dock = DockStyle.Fill;
            // Registers OpcItemClickCallback so that clicking an item in the browser fills the
            // item id and data type boxes.
            opcItemBrowser.OpcRegisterCallBack(OpcItemClickCallback);

            if (m_CoreObject != null)
            {
                // Each of the three properties is read only if present; a missing one keeps its
                // string.Empty default.
                IPropertyContainer containerValue = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObj);
                if (containerValue != null)
                {
                    if (containerValue["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.OPCServer"] != null)
                    {
                        m_ServerName = containerValue["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.OPCServer"].PropertyValue.ToString();
                    }
                    if (containerValue["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.NodeName"] != null)
                    {
                        m_NodeName = containerValue["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.NodeName"].PropertyValue.ToString();
                    }
                    if (containerValue["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.CLSID"] != null)
                    {
                        m_ClassId = containerValue["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.CLSID"].PropertyValue.ToString();
                    }
                }
            }
            // set readonly property
            this.FieldNameInWhereTextBox.Enabled = false;
            // Both where-row boxes are display-only; they are filled by mirroring FieldNameTextBox
            // and OPCItemIDTextBox.
            this.OPCItemValueTextBox.Enabled = false;
            // load grid
            LoadGrid(dataTable);

            // load data into logical operator combobox
            this.LogicalOpComboBox.Items.Clear();
            // Splitting on commas gives six operators, and the first one, "=", is shown as the
            // default.
            string sTemp = "=,<,>,<=,>=,<>";
            m_LogicalPatternArray = sTemp.Split(new char[] { ',' });
            foreach (var logicalOperator in m_LogicalPatternArray)
            {
                this.LogicalOpComboBox.Items.Add(logicalOperator);
            }
            this.LogicalOpComboBox.Text = m_LogicalPatternArray[0];
            ServerConnectionManager svrCon = ServerConnectionManager.SingletonInstance;
            // The same list fills both data-type combo boxes, so database and OPC types are chosen
            // from the same names.
            var datatyeList = svrCon.DataTypeList();
            foreach (string datatye in datatyeList)
            {
                DatatypeComboBox.Items.Add(datatye);
                OPCDataTypeComboBox.Items.Add(datatye);
            }
            // For example, with no OPCServer property the resource text is passed as the server
            // name, while the node and class id are passed as read, possibly empty.
            if (!string.IsNullOrEmpty(m_ServerName))
            {
                opcItemBrowser.UpdateOpcdaItemBrowser(m_ServerName, m_NodeName, m_ClassId, m_CoreObject, m_WorkingContext);
            }
            else
            {
                m_ServerName = Resources.OPC_NoServerNameResX;
                opcItemBrowser.UpdateOpcdaItemBrowser(m_ServerName, m_NodeName, m_ClassId, m_CoreObject, m_WorkingContext);
            }
            // Runs last, so the localized texts replace the designer's default texts.
            UpdateUI();
        }
        #endregion

        #region Private UI Methods

        /// <summary>
        /// Populate the data into grid
        /// </summary>
        /// <param name="dataTable"></param>
        private void LoadGrid(DataTable dataTable)
        {
            DataTable hmiTablesdataTable = null;
            // With a non-empty original table, the grid shows a copy minus the used fields; for
            // example, fields A, B and C with B in the where table leaves A and C.
            if (m_OrigDataTable != null && m_OrigDataTable.Rows.Count != 0)
            {
                m_ColumnSelectionDataTable = dataTable;
                hmiTablesdataTable = m_OrigDataTable.Copy();
                if (m_WhereStatementDataTable != null)
                {

                    foreach (DataRow drDBDesignerRow in m_WhereStatementDataTable.Rows)
                    {
                        for (int iCountVar = 0; iCountVar < hmiTablesdataTable.Rows.Count; iCountVar++)
                        {
                            // Rows are matched by the string form of their first column on both
                            // sides.
                            if (hmiTablesdataTable.Rows[iCountVar].ItemArray[0].ToString() == drDBDesignerRow.ItemArray[0].ToString())
                            {
                                hmiTablesdataTable.Rows.RemoveAt(iCountVar);
                            }
                        }
                    }
                }
            }
            else
            {
                // Fallback table with only the two expected columns, so the grid still has its two
                // columns.
                hmiTablesdataTable = new DataTable();
                hmiTablesdataTable.Columns.Add("Fieldname");
                hmiTablesdataTable.Columns.Add("DB-Datatype");
            }
            // Captions are set to resource key strings, and both columns are marked read-only,
            // only when both named columns exist.
            if ((hmiTablesdataTable.Columns["Fieldname"] != null) && (hmiTablesdataTable.Columns["DB-Datatype"] != null))
            {
                hmiTablesdataTable.Columns["Fieldname"].Caption = "COM_FieldNameColumnSelectionResX";
                hmiTablesdataTable.Columns["Fieldname"].ReadOnly = true;
                hmiTablesdataTable.Columns["DB-Datatype"].Caption = "COM_DBDataTypeColumnSelectionResX";
                hmiTablesdataTable.Columns["DB-Datatype"].ReadOnly = true;
            }
            // A fixed en-US locale keeps the table's formatting and comparisons independent of the
            // machine culture.
            hmiTablesdataTable.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            m_AddColumnGrid = CommonGrid.CreateGrid(hmiTablesdataTable, m_WorkingContext);
            m_AddColumnGrid.Bodies[0].Columns[0].Width = 200;
            m_AddColumnGrid.Bodies[0].Columns[1].Width = 200;
            // Full-row selection lets one click select a whole row, whose two cells
            // SelectionManager_Select then reads.
            m_AddColumnGrid.SelectionMode = Siemens.Automation.UI.Controls.Grid.SelectionMode.FullRow;
            AddColumnGridpanel.Controls.Add(m_AddColumnGrid);
            // Dispose removes this subscription before disposing the grid.
            m_AddColumnGrid.Body.SelectionManager.Select += SelectionManager_Select;
            CommonGrid.UpdateGrid(m_AddColumnGrid, hmiTablesdataTable, m_WorkingContext);


        }

        /// <summary>
        /// Populate the title on all the label and group box
        /// </summary>
        private void UpdateUI()
        {
            // Each label and group box gets a multi-language string keyed into the shared
            // resources of the common assembly.
            WhereLabel.MultiLanguageText = new MultiLanguageString("COM_WHEREResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            ColumnSelectionGroupBox.MultiLanguageText = new MultiLanguageString("COM_ColumnSelectionResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            OPCVariableSelectionGroupBox.MultiLanguageText = new MultiLanguageString("COM_SelectOPCVariableResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            FieldnameLabel.MultiLanguageText = new MultiLanguageString("WhereStatement_FieldNameColumnSelectionResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            DataTypeLabel.MultiLanguageText = new MultiLanguageString("COM_DataTypeColonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            ItemIDLabel.MultiLanguageText = new MultiLanguageString("COM_ItemIdColonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            OPCDataTypeLabel.MultiLanguageText = new MultiLanguageString("COM_DataTypeColonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
        }

        /// <summary>
        /// Triggers when changing the Grid Selection
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event arguments</param>
        private void SelectionManager_Select(object sender, SelectEventArgs e)
        {
            // Only a single selection area is handled; with none or several, the previous
            // selection and field texts are kept.
            if (e.SelectedAreas.Count != 1)
            {
                return;
            }

            // get selected grid row
            BrowsableItem gridItem = null;
            SelectionDescription selDesc = e.SelectedAreas.SelectionAreaList[0] as SelectionDescription;
            // The loop keeps the last key in the hash; with one selected row, that key is the row
            // itself.
            foreach (System.Collections.DictionaryEntry grDictionary in selDesc.SelectedRowsHash)
            {
                gridItem = grDictionary.Key as BrowsableItem;
            }
            m_SelectedGridRow = gridItem.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            m_SelectedFieldName = m_SelectedGridRow["Fieldname"].PropertyValue.ToString();
            // Setting this text raises FieldNameTextBox_TextChanged, which mirrors the name into
            // the where box again and reruns the OK check.
            FieldNameTextBox.Text = m_SelectedFieldName;
            FieldNameInWhereTextBox.Text = m_SelectedFieldName;
            ServerConnectionManager svrCon = ServerConnectionManager.SingletonInstance;
            // The DB type text is converted to a canonical type and then to a display string, so
            // it matches the names in the data-type combo lists.
            m_SelectedFieldNameDataType =
                svrCon.DataTypeString(
                    svrCon.ClrtoCanonicalDataType(m_SelectedGridRow["DB-Datatype"].PropertyValue.ToString()));
            // Changing this text raises DatatypeComboBox_TextChanged, which reruns the OK check.
            DatatypeComboBox.Text = m_SelectedFieldNameDataType;
        }


        /// <summary>
        /// Event triggered on change of logical operator combo box Index
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LogicalComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index means no item is selected, and in that case the operator keeps its
            // last value.
            if (LogicalOpComboBox.SelectedIndex >= 0)
            {
                m_SelectedConditionOperator = m_LogicalPatternArray[LogicalOpComboBox.SelectedIndex];
            }
        }

        /// <summary>
        /// Call back for the OPC browser, update OPC-Item ID and Datatype
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="accessRights"></param>
        /// <param name="dataType"></param>
        /// <param name="array"></param>
        public void OpcItemClickCallback(string itemId, string accessRights, string dataType, bool array)
        {
            // Setting the item id first raises OPCItemIDTextBox_TextChanged. Setting the data type
            // text next raises the combo's TextChanged, which reruns the OK check.
            OPCItemIDTextBox.Text = itemId;
            OPCDataTypeComboBox.Text = dataType;
        }


        /// <summary>
        /// Method to check whether the required data entry for all the Textbox and comboboxes is available or not
        /// </summary>
        private void CheckOkButtonCriteria()
        {
            // Without a registered callback, nothing is checked or reported.
            if (m_OkButtonStateChangeInvoke != null)
            {
                // All five texts must be non-empty; for example, an empty item value box alone
                // sends false.
                if (!string.IsNullOrEmpty(FieldNameInWhereTextBox.Text) && !string.IsNullOrEmpty(DatatypeComboBox.Text)
                   && !string.IsNullOrEmpty(OPCItemValueTextBox.Text) && !string.IsNullOrEmpty(OPCDataTypeComboBox.Text)
                   && !string.IsNullOrEmpty(LogicalOpComboBox.Text))
                {
                    m_OkButtonStateChangeInvoke.Invoke(true);
                }
                else
                {
                    m_OkButtonStateChangeInvoke.Invoke(false);
                }
            }
        }

        /// <summary>
        /// Event triggered on change of OPC Item Text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OPCItemIDTextBox_TextChanged(object sender, EventArgs e)
        {
            // Copies the id into the where value box, which is the box the OK check reads, and
            // stores it with the current OPC type text.
            OPCItemValueTextBox.Text = OPCItemIDTextBox.Text;
            m_SelOpcItemId = OPCItemValueTextBox.Text;
            m_SelOpcItemDataType = OPCDataTypeComboBox.Text;
            CheckOkButtonCriteria();
        }

        /// <summary>
        /// event triggered on change of text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FieldNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // Copies the name into the where field box, which is the box the OK check reads.
            FieldNameInWhereTextBox.Text = FieldNameTextBox.Text;
            m_SelectedFieldName = FieldNameInWhereTextBox.Text;
            CheckOkButtonCriteria();

        }
        /// <summary>
        /// event triggered on changing selected index of combo box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OPCDataTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index changes update the stored type; text changes in this combo rerun the OK
            // check through the shared TextChanged handler.
            m_SelOpcItemDataType = OPCDataTypeComboBox.Text;
        }

        /// <summary>
        /// event triggered on text change on combo box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DatatypeComboBox_TextChanged(object sender, EventArgs e)
        {
            // Shared handler: the designer code also wires LogicalOpComboBox and
            // OPCDataTypeComboBox TextChanged to it.
            CheckOkButtonCriteria();
        }
        #endregion
        /// <summary>
        /// Clear all the variables when form is closed
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only when disposing is true.
            if (disposing)
            {
                if (m_AddColumnGrid != null)
                {
                    if (m_AddColumnGrid.Body != null && m_AddColumnGrid.Body.SelectionManager != null)
                    {
                        // Unhooks the handler before the grid is disposed, so the grid no longer
                        // calls back into this control.
                        m_AddColumnGrid.Body.SelectionManager.Select -= SelectionManager_Select;
                    }
                    m_AddColumnGrid.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class is still called on both the disposing and the finalizer path.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddColumnsForWhereStatementControl));
            this.ColumnSelectionGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.FieldnameLabel = new Siemens.Automation.UI.Controls.Label();
            this.DataTypeLabel = new Siemens.Automation.UI.Controls.Label();
            this.DatatypeComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.AddColumnGridpanel = new Siemens.Automation.UI.Controls.Panel();
            this.FieldNameTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.LogicalOpComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.FieldNameInWhereTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.WhereLabel = new Siemens.Automation.UI.Controls.Label();
            this.OPCVariableSelectionGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.OPCDApanel = new Siemens.Automation.UI.Controls.Panel();
            this.ItemIDLabel = new Siemens.Automation.UI.Controls.Label();
            this.OPCDataTypeLabel = new Siemens.Automation.UI.Controls.Label();
            this.OPCDataTypeComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.OPCItemIDTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.OPCItemValueTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.WhereConditionGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.ColumnSelectionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FieldNameTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldNameInWhereTextBox)).BeginInit();
            this.OPCVariableSelectionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OPCItemIDTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OPCItemValueTextBox)).BeginInit();
            this.WhereConditionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ColumnSelectionGroupBox
            // 
            this.ColumnSelectionGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.ColumnSelectionGroupBox.Controls.Add(this.FieldnameLabel);
            this.ColumnSelectionGroupBox.Controls.Add(this.DataTypeLabel);
            this.ColumnSelectionGroupBox.Controls.Add(this.DatatypeComboBox);
            this.ColumnSelectionGroupBox.Controls.Add(this.AddColumnGridpanel);
            this.ColumnSelectionGroupBox.Controls.Add(this.FieldNameTextBox);
            this.ColumnSelectionGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.WithFrameAndBluelineBackgroundDark;
            this.ColumnSelectionGroupBox.Location = new System.Drawing.Point(12, 12);
            this.ColumnSelectionGroupBox.Name = "ColumnSelectionGroupBox";
            this.ColumnSelectionGroupBox.Size = new System.Drawing.Size(816, 180);
            this.ColumnSelectionGroupBox.TabIndex = 10;
            this.ColumnSelectionGroupBox.TabStop = false;
            this.ColumnSelectionGroupBox.Text = "Column selection";
            // 
            // FieldnameLabel
            // 
            this.FieldnameLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Multiline;
            this.FieldnameLabel.Location = new System.Drawing.Point(12, 42);
            this.FieldnameLabel.Name = "FieldnameLabel";
            this.FieldnameLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.FieldnameLabel.Size = new System.Drawing.Size(192, 18);
            this.FieldnameLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.FieldnameLabel.TabIndex = 12;
            this.FieldnameLabel.Text = "Fieldname:";
            this.FieldnameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DataTypeLabel
            // 
            this.DataTypeLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Multiline;
            this.DataTypeLabel.Location = new System.Drawing.Point(426, 42);
            this.DataTypeLabel.Name = "DataTypeLabel";
            this.DataTypeLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.DataTypeLabel.Size = new System.Drawing.Size(186, 18);
            this.DataTypeLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.DataTypeLabel.TabIndex = 13;
            this.DataTypeLabel.Text = "Datatype:";
            this.DataTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DatatypeComboBox
            // 
            this.DatatypeComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.UsingFreeSpace;
            this.DatatypeComboBox.DisplayContextMenu = true;
            this.DatatypeComboBox.FormattingEnabled = true;
            this.DatatypeComboBox.ImageList = null;
            this.DatatypeComboBox.ItemHeight = 12;
            this.DatatypeComboBox.Location = new System.Drawing.Point(618, 42);
            this.DatatypeComboBox.MaxDropDownItems = 12;
            this.DatatypeComboBox.MaxLength = 128;
            this.DatatypeComboBox.MouseHover = false;
            this.DatatypeComboBox.MultiLanguageText = null;
            this.DatatypeComboBox.Name = "DatatypeComboBox";
            this.DatatypeComboBox.PromptText = null;
            this.DatatypeComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("DatatypeComboBox.SeparatorsList")));
            this.DatatypeComboBox.ShowPromptText = false;
            this.DatatypeComboBox.ShowUnitText = false;
            this.DatatypeComboBox.Size = new System.Drawing.Size(186, 18);
            this.DatatypeComboBox.TabIndex = 1;
            this.DatatypeComboBox.UnitText = null;
            this.DatatypeComboBox.TextChanged += new System.EventHandler(this.DatatypeComboBox_TextChanged);
            // 
            // AddColumnGridpanel
            // 
            this.AddColumnGridpanel.Location = new System.Drawing.Point(12, 66);
            this.AddColumnGridpanel.Name = "AddColumnGridpanel";
            this.AddColumnGridpanel.Size = new System.Drawing.Size(792, 102);
            this.AddColumnGridpanel.TabIndex = 11;
            // 
            // FieldNameTextBox
            // 
            this.FieldNameTextBox.Location = new System.Drawing.Point(210, 42);
            this.FieldNameTextBox.MaxLength = 128;
            this.FieldNameTextBox.Name = "FieldNameTextBox";
            this.FieldNameTextBox.ShouldValidateValue = true;
            this.FieldNameTextBox.Size = new System.Drawing.Size(210, 18);
            this.FieldNameTextBox.TabIndex = 5;
            this.FieldNameTextBox.Text = "";
            this.FieldNameTextBox.TextChanged += new System.EventHandler(this.FieldNameTextBox_TextChanged);
            // 
            // LogicalOpComboBox
            // 
            this.LogicalOpComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.UsingFreeSpace;
            this.LogicalOpComboBox.DisplayContextMenu = true;
            this.LogicalOpComboBox.FormattingEnabled = true;
            this.LogicalOpComboBox.ImageList = null;
            this.LogicalOpComboBox.ItemHeight = 12;
            this.LogicalOpComboBox.Location = new System.Drawing.Point(486, 41);
            this.LogicalOpComboBox.MaxDropDownItems = 12;
            this.LogicalOpComboBox.MaxLength = 128;
            this.LogicalOpComboBox.MouseHover = false;
            this.LogicalOpComboBox.MultiLanguageText = null;
            this.LogicalOpComboBox.Name = "LogicalOpComboBox";
            this.LogicalOpComboBox.PromptText = null;
            this.LogicalOpComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("LogicalOpComboBox.SeparatorsList")));
            this.LogicalOpComboBox.ShowPromptText = false;
            this.LogicalOpComboBox.ShowUnitText = false;
            this.LogicalOpComboBox.Size = new System.Drawing.Size(54, 18);
            this.LogicalOpComboBox.TabIndex = 3;
            this.LogicalOpComboBox.UnitText = null;
            this.LogicalOpComboBox.SelectedIndexChanged += new System.EventHandler(this.LogicalComboBox_SelectedIndexChanged);
            this.LogicalOpComboBox.TextChanged += new System.EventHandler(this.DatatypeComboBox_TextChanged);
            // 
            // FieldNameInWhereTextBox
            // 
            this.FieldNameInWhereTextBox.Location = new System.Drawing.Point(210, 42);
            this.FieldNameInWhereTextBox.MaxLength = 128;
            this.FieldNameInWhereTextBox.Name = "FieldNameInWhereTextBox";
            this.FieldNameInWhereTextBox.ShouldValidateValue = true;
            this.FieldNameInWhereTextBox.Size = new System.Drawing.Size(210, 18);
            this.FieldNameInWhereTextBox.TabIndex = 2;
            this.FieldNameInWhereTextBox.Text = "";
            // 
            // WhereLabel
            // 
            this.WhereLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Multiline;
            this.WhereLabel.Location = new System.Drawing.Point(12, 42);
            this.WhereLabel.Name = "WhereLabel";
            this.WhereLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.WhereLabel.Size = new System.Drawing.Size(192, 18);
            this.WhereLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.WhereLabel.TabIndex = 14;
            this.WhereLabel.Text = "Where:";
            this.WhereLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OPCVariableSelectionGroupBox
            // 
            this.OPCVariableSelectionGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.OPCVariableSelectionGroupBox.Controls.Add(this.OPCDApanel);
            this.OPCVariableSelectionGroupBox.Controls.Add(this.ItemIDLabel);
            this.OPCVariableSelectionGroupBox.Controls.Add(this.OPCDataTypeLabel);
            this.OPCVariableSelectionGroupBox.Controls.Add(this.OPCDataTypeComboBox);
            this.OPCVariableSelectionGroupBox.Controls.Add(this.OPCItemIDTextBox);
            this.OPCVariableSelectionGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.WithFrameAndBluelineBackgroundDark;
            this.OPCVariableSelectionGroupBox.Location = new System.Drawing.Point(12, 288);
            this.OPCVariableSelectionGroupBox.Name = "OPCVariableSelectionGroupBox";
            this.OPCVariableSelectionGroupBox.Size = new System.Drawing.Size(816, 237);
            this.OPCVariableSelectionGroupBox.TabIndex = 8;
            this.OPCVariableSelectionGroupBox.TabStop = false;
            this.OPCVariableSelectionGroupBox.Text = "Select the OPC Variable";
            // 
            // OPCDApanel
            // 
            this.OPCDApanel.Location = new System.Drawing.Point(15, 66);
            this.OPCDApanel.Name = "OPCDApanel";
            this.OPCDApanel.Size = new System.Drawing.Size(789, 156);
            this.OPCDApanel.TabIndex = 7;
            // 
            // ItemIDLabel
            // 
            this.ItemIDLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Multiline;
            this.ItemIDLabel.Location = new System.Drawing.Point(12, 42);
            this.ItemIDLabel.Name = "ItemIDLabel";
            this.ItemIDLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.ItemIDLabel.Size = new System.Drawing.Size(192, 18);
            this.ItemIDLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.ItemIDLabel.TabIndex = 15;
            this.ItemIDLabel.Text = "Item ID:";
            this.ItemIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OPCDataTypeLabel
            // 
            this.OPCDataTypeLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Multiline;
            this.OPCDataTypeLabel.Location = new System.Drawing.Point(426, 42);
            this.OPCDataTypeLabel.Name = "OPCDataTypeLabel";
            this.OPCDataTypeLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.OPCDataTypeLabel.Size = new System.Drawing.Size(186, 18);
            this.OPCDataTypeLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Default;
            this.OPCDataTypeLabel.TabIndex = 16;
            this.OPCDataTypeLabel.Text = "Datatype:";
            this.OPCDataTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OPCDataTypeComboBox
            // 
            this.OPCDataTypeComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.UsingFreeSpace;
            this.OPCDataTypeComboBox.DisplayContextMenu = true;
            this.OPCDataTypeComboBox.FormattingEnabled = true;
            this.OPCDataTypeComboBox.ImageList = null;
            this.OPCDataTypeComboBox.ItemHeight = 12;
            this.OPCDataTypeComboBox.Location = new System.Drawing.Point(618, 42);
            this.OPCDataTypeComboBox.MaxDropDownItems = 12;
            this.OPCDataTypeComboBox.MaxLength = 128;
            this.OPCDataTypeComboBox.MouseHover = false;
            this.OPCDataTypeComboBox.MultiLanguageText = null;
            this.OPCDataTypeComboBox.Name = "OPCDataTypeComboBox";
            this.OPCDataTypeComboBox.PromptText = null;
            this.OPCDataTypeComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("OPCDataTypeComboBox.SeparatorsList")));
            this.OPCDataTypeComboBox.ShowPromptText = false;
            this.OPCDataTypeComboBox.ShowUnitText = false;
            this.OPCDataTypeComboBox.Size = new System.Drawing.Size(186, 18);
            this.OPCDataTypeComboBox.TabIndex = 6;
            this.OPCDataTypeComboBox.UnitText = null;
            this.OPCDataTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.OPCDataTypeComboBox_SelectedIndexChanged);
            this.OPCDataTypeComboBox.TextChanged += new System.EventHandler(this.DatatypeComboBox_TextChanged);
            // 
            // OPCItemIDTextBox
            // 
            this.OPCItemIDTextBox.Location = new System.Drawing.Point(210, 42);
            this.OPCItemIDTextBox.MaxLength = 128;
            this.OPCItemIDTextBox.Name = "OPCItemIDTextBox";
            this.OPCItemIDTextBox.ShouldValidateValue = true;
            this.OPCItemIDTextBox.Size = new System.Drawing.Size(210, 18);
            this.OPCItemIDTextBox.TabIndex = 0;
            this.OPCItemIDTextBox.Text = "";
            this.OPCItemIDTextBox.TextChanged += new System.EventHandler(this.OPCItemIDTextBox_TextChanged);
            // 
            // OPCItemValueTextBox
            // 
            this.OPCItemValueTextBox.Location = new System.Drawing.Point(618, 42);
            this.OPCItemValueTextBox.MaxLength = 128;
            this.OPCItemValueTextBox.Name = "OPCItemValueTextBox";
            this.OPCItemValueTextBox.ShouldValidateValue = true;
            this.OPCItemValueTextBox.Size = new System.Drawing.Size(186, 18);
            this.OPCItemValueTextBox.TabIndex = 4;
            this.OPCItemValueTextBox.Text = "";
            // 
            // WhereConditionGroupBox
            // 
            this.WhereConditionGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.WhereConditionGroupBox.Controls.Add(this.FieldNameInWhereTextBox);
            this.WhereConditionGroupBox.Controls.Add(this.OPCItemValueTextBox);
            this.WhereConditionGroupBox.Controls.Add(this.WhereLabel);
            this.WhereConditionGroupBox.Controls.Add(this.LogicalOpComboBox);
            this.WhereConditionGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.WithFrameAndBluelineBackgroundDark;
            this.WhereConditionGroupBox.Location = new System.Drawing.Point(12, 204);
            this.WhereConditionGroupBox.Name = "WhereConditionGroupBox";
            this.WhereConditionGroupBox.Size = new System.Drawing.Size(816, 72);
            this.WhereConditionGroupBox.TabIndex = 9;
            this.WhereConditionGroupBox.TabStop = false;
            // 
            // AddColumnsForWhereStatementControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.Controls.Add(this.WhereConditionGroupBox);
            this.Controls.Add(this.OPCVariableSelectionGroupBox);
            this.Controls.Add(this.ColumnSelectionGroupBox);
            this.Name = "AddColumnsForWhereStatementControl";
            this.Size = new System.Drawing.Size(840, 584);
            this.ColumnSelectionGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FieldNameTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldNameInWhereTextBox)).EndInit();
            this.OPCVariableSelectionGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OPCItemIDTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OPCItemValueTextBox)).EndInit();
            this.WhereConditionGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Components
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private Siemens.Automation.UI.Controls.GroupBox ColumnSelectionGroupBox;
        private Siemens.Automation.UI.Controls.Panel AddColumnGridpanel;
        private Siemens.Automation.UI.Controls.ComboBox LogicalOpComboBox;
        private Siemens.Automation.UI.Controls.TextBox FieldNameInWhereTextBox;
        private Siemens.Automation.UI.Controls.Label WhereLabel;
        private Siemens.Automation.UI.Controls.GroupBox OPCVariableSelectionGroupBox;
        /// <summary>
        /// Created in the constructor, not in InitializeComponent, and docked to fill OPCDApanel.
        /// </summary>
        private OpcdaItemBrowser opcItemBrowser;
        private Siemens.Automation.UI.Controls.Label FieldnameLabel;
        private Siemens.Automation.UI.Controls.Label DataTypeLabel;
        private Siemens.Automation.UI.Controls.ComboBox DatatypeComboBox;
        private Siemens.Automation.UI.Controls.TextBox FieldNameTextBox;
        private Siemens.Automation.UI.Controls.Label ItemIDLabel;
        private Siemens.Automation.UI.Controls.Label OPCDataTypeLabel;
        private Siemens.Automation.UI.Controls.ComboBox OPCDataTypeComboBox;
        private Siemens.Automation.UI.Controls.TextBox OPCItemIDTextBox;
        /// <summary>
        /// Disabled mirror of OPCItemIDTextBox; this box's text is what the OK check requires.
        /// </summary>
        private Siemens.Automation.UI.Controls.TextBox OPCItemValueTextBox;
        private Siemens.Automation.UI.Controls.GroupBox WhereConditionGroupBox;
        private Siemens.Automation.UI.Controls.Panel OPCDApanel;
        #endregion
    }
}
