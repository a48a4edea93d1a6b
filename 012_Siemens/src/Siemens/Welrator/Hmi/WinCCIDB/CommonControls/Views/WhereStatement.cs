/*
 * A WinForms control that builds the WHERE part of an SQL query. Each grid row maps a database
 * field and a condition operator to an OPC item ID, and the control shows a preview of the
 * resulting statement. The constructor copies the column table, restores the stored SQLConnections
 * list into the grid's DataTable and subscribes to table-name, connection-list and
 * ConnectionInEdit changes. The Add, Remove and Advanced buttons change the grid rows or the
 * OrderBy value and then call UpdatingSQLString. That method rebuilds the preview and writes Where
 * and SQLConnections back to the model. The two static methods save these settings to XML
 * (encrypting Where, OrderBy, Select and From) and load them back, decrypting when the version
 * check says so. All of this shares the positional column order Fieldname, DB-Datatype, Condition,
 * OPC-ItemID, OPC-Datatype.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Xml.XPath;

using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Automation.ObjectFrame;
using System.Xml;
using Siemens.Automation.Basics.DataBinding;
using System.Linq;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views
{
	/// <summary>
    /// Wherestatement control for Create SQL query
	/// </summary>
    public class WhereStatement : global::Siemens.Automation.UI.Controls.UserControl
	{
		
		/// <summary>
		/// Variable used to hold the column grid.
		/// </summary>
		private Siemens.Automation.UI.Controls.Grid.Grid m_ColumnGrid;
		/// <summary>
		/// Datatable associated with WhereStatement.
		/// </summary>
		private System.Data.DataTable m_WhereStatementMappingDataTable;
		/// <summary>
		/// Coreobject which holds all the selected values
		/// </summary>
		private Siemens.Automation.ObjectFrame.ICoreObject m_CoreObject;
		/// <summary>
		/// Working Context object
		/// </summary>
		private Siemens.Automation.Basics.IWorkingContext m_WorkingContext;
		/// <summary>
		/// DialogWindow for AddButton click event
		/// </summary>
		private Siemens.Automation.UI.Controls.DialogWindow m_AddButtonDialog;
		/// <summary>
		/// Variable used to hold Advanced dialog.
		/// </summary>
		private Siemens.Automation.UI.Controls.DialogWindow m_AdvancedDialog;
		/// <summary>
		/// AddColumns control for AddButton click event
		/// </summary>
		private AddColumnsForWhereStatementControl m_WhereAddLaunchCtrl;
		/// <summary>
		/// Selected row in the Grid
		/// </summary>
		private IPropertyContainer m_SelectedGridRowForWhereStatement;
        /// <summary>
        /// AdvancedControl used in Where statemet
        /// </summary>
        private AdvancedControlForWhere  m_AdvCtrl;
		// Field names and datatypes 
		private DataTable m_Datatable;
        /// <summary>
        /// m_PropertyContainer
        /// </summary>
        private IPropertyContainer m_PropertyContainer;
		/// <summary>
		/// Variable to hold original datatable.
		/// </summary>
		private DataTable m_OriginalDataTable;
        /// <summary>
        /// ProperyAdapter of connectionInEDit
        /// </summary>
        private IPropertyAdapter m_ConnectionInEditAdap;
        /// <summary>
        /// PropertyAdapter of table name
        /// </summary>
        private IPropertyAdapter m_TableAdap;
        /// <summary>
        /// CoreObject of the Connection list
        /// </summary>
        private ICoreObject m_ListCoreObject;       
        /// <summary>
        /// Container to hold controls
        /// </summary>
        private IContainer components;

        /// <summary>
        /// GroupBox WHERE control.
        /// </summary>
        private global::Siemens.Automation.UI.Controls.GroupBox WhereGroupBox;
        /// <summary>
        /// The grid panel where the column grids will be placed
        /// </summary>
        private global::Siemens.Automation.UI.Controls.Panel ColumnGridPanel;
        /// <summary>
        /// GroupBox SQLQuery
        /// </summary>
        private global::Siemens.Automation.UI.Controls.GroupBox ResultingSQLStringGroupBox;
        /// <summary>
        /// Show SQL Query.
        /// </summary>
        private global::Siemens.Automation.UI.Controls.Label StatementLabel;
        /// <summary>
        /// Show ConnectionList
        /// </summary>
        private global::Siemens.Automation.UI.Controls.Label ConnectionListLabel;
        /// <summary>
        /// Button Remove
        /// </summary>
        private global::Siemens.Automation.UI.Controls.Button RemoveButton;
        /// <summary>
        /// Button Add
        /// </summary>
        private global::Siemens.Automation.UI.Controls.Button AddButton;
        /// <summary>
        /// Button Advanced
        /// </summary>
        private global::Siemens.Automation.UI.Controls.Button AdvancedButton;

        /// <summary>
        /// Initializes a new instance of the WhereStatement class.
        /// </summary>
        /// <param name="_workingContext">IWorkingContext of the control.</param>
        /// <param name="_coreObj">ICoreObject of the control.</param>
        /// <param name="_dataTable"> </param>
        public WhereStatement(IWorkingContext _workingContext, ICoreObject _coreObj, DataTable _dataTable)
        {
            // InitializeComponent has to run first. LoadGrid adds the grid to ColumnGridPanel and
            // UpdateUI sets text on the buttons and labels, and all of these controls are created
            // there.
            this.InitializeComponent();

            // The core object and working context are kept for the life of the control. The Add
            // and Advanced dialogs, UpdatingSQLString and Table_PropertyChanged all read them
            // again later.
            this.m_CoreObject = _coreObj;
            this.m_WorkingContext = _workingContext;
            

			// Each table is copied separately, so edits made through the dialogs never reach the
			// caller's table. m_Datatable goes to the Add dialog. m_OriginalDataTable goes to both
			// dialogs and can be replaced later. With a null argument both fields stay null.
			if (_dataTable != null)
			{
                // Where statement datatable
				m_Datatable = _dataTable.Copy();
				m_OriginalDataTable = _dataTable.Copy();			
			}

            // The property container is the data-binding view of the core object. Every later read
            // or write of the IWhereStatement, ISettingsData and IMultiRowHandling properties in
            // this control goes through it, unless a call writes to the attribute set directly.
            if (m_CoreObject != null)
            {
                m_PropertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(_coreObj);
            }

            // The Table property adapter is kept in a field so the same adapter can be unhooked in
            // Dispose. Its change handler reloads the column list for the newly chosen table.
            m_TableAdap = m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITableName.Table"];

            if (m_TableAdap != null)
			{
                // Table_PropertyChanged replaces both column tables whenever the table name
                // changes. It leaves the grid rows and the preview as they are.
                m_TableAdap.PropertyChanged += new System.EventHandler<Siemens.Automation.Basics.DataBinding.PropertyAdapterUpdateEventArgs>(Table_PropertyChanged); ;
			}

			// LoadGrid turns any failure into IdbcsException, and UpdatingSQLString wraps its
			// failures the same way. This catch therefore lets construction finish with whatever
			// part of the setup had completed, such as an empty grid or a missing preview.
			try
			{                    
                // The grid is filled from the stored SQLConnections before the first call to
                // UpdatingSQLString. That call then writes back a list rebuilt from exactly these
                // rows.
                LoadGrid();
                this.UpdateUI();

                // The connection list is found through the parent's inward ConnectionList link.
                // The same lookup is repeated inside UpdatingSQLString to build the SELECT list.
                if (m_CoreObject != null)
                {
                    ICoreObject parentCore = null;
                    parentCore = m_CoreObject.GetParent();

                    if (parentCore != null)
                    {
                        this.m_ListCoreObject = parentCore.GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.ConnectionList", GetLinkedObjectsFlags.GetInwardObject | GetLinkedObjectsFlags.ResolveInheritance);

                        // When a connection is linked into or unlinked from the list, the column
                        // list of the SELECT part changes, so both events trigger a rebuild of the
                        // preview.
                        if (this.m_ListCoreObject != null)
                        {
                            ((ICoreObjectEvents)m_ListCoreObject).LinkCreatedEvent += new CoreObjectEventHandler(ToolWindowMappingOptions_LinkCreatedEvent);
                            ((ICoreObjectEvents)m_ListCoreObject).LinkDeletedEvent += new CoreObjectEventHandler(ToolWindowMappingOptions_LinkDeletedEvent);
                        }
                    }
                }
                // ConnectionInEdit is optional. It is subscribed only when the container exposes
                // it, and Dispose unhooks it under the same null check.
                if (m_PropertyContainer != null && 
                    m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISettingsData.ConnectionInEdit"] != null)
                {
                    this.m_ConnectionInEditAdap = m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISettingsData.ConnectionInEdit"];
                    this.m_ConnectionInEditAdap.PropertyChanged += new System.EventHandler<Siemens.Automation.Basics.DataBinding.PropertyAdapterUpdateEventArgs>(ConnectionInEditAdap_PropertyChanged);
                }
                // This first build overwrites the label's designer placeholder with the real
                // statement. It also writes Where and SQLConnections back through the property
                // container.
                UpdatingSQLString(false);
			}
            catch (Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.IdbcsException)
			{
				_coreObj = null;
			}
		}

        /// <summary>
        /// Connection in Edit property adpater
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        void ConnectionInEditAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Any change of the connection being edited triggers a rebuild of the preview, with
            // the results written through the property container.
            UpdatingSQLString(false);
        }

        /// <summary>
        /// While Linking Connection List
        /// </summary>
        /// <param name="sender">sender </param>
        /// <param name="e">Parameter of type CoreObjectEventArgs</param>
        private void ToolWindowMappingOptions_LinkCreatedEvent(object sender, CoreObjectEventArgs e)
        {
            // Passing true makes UpdatingSQLString write Where and SQLConnections straight to the
            // IWhereStatement attribute set of the core object instead of through the property
            // container. This is the only caller that passes true.
            UpdatingSQLString(true);
        }

        /// <summary>
        /// While Deleting Connection List
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">CoreObjectEventArgs</param>
        private void ToolWindowMappingOptions_LinkDeletedEvent(object sender, CoreObjectEventArgs e)
        {
            // Unlike link creation, link deletion writes the rebuilt values back through the
            // property container (false).
            UpdatingSQLString(false);
        }

         /// <summary>
        /// Updates the RowStatus of Mapping in AddColumns control
        /// </summary>
        private void UpdateMappingOPCItem()
        {
            // After a mapping is added, the field just mapped is removed from the Add dialog's
            // list of selectable columns, and that dialog's grid is redrawn. The field name comes
            // from the dialog's selected row, not from this control's grid.
            string fieldName = string.Empty;
            fieldName = m_WhereAddLaunchCtrl.SelectedGridRow["Fieldname"].PropertyValue as string;

            foreach (DataRow columnSelectionRow in m_WhereAddLaunchCtrl.ColumnSelectionDataTable.Rows)
            {
                // The first row whose first column equals the field name is removed. Returning
                // right away stops the foreach from going on over a row collection that was just
                // changed. If no row matches, nothing happens.
                if (fieldName == (string)(columnSelectionRow.ItemArray[0]))
                {
                    m_WhereAddLaunchCtrl.ColumnSelectionDataTable.Rows.Remove(columnSelectionRow);
                    CommonGrid.UpdateGrid(m_WhereAddLaunchCtrl.AddColumnGrid, m_WhereAddLaunchCtrl.ColumnSelectionDataTable, m_WorkingContext);
                    return;
                }
            }
        }
        
        /// <summary>
        /// Load the Grid
        /// </summary>
        private void LoadGrid()
        {
            // Builds the five string columns of the mapping table. UpdatingSQLString and the
            // Remove logic read the columns by position (0 Fieldname, 1 DB-Datatype, 2 Condition,
            // 3 OPC-ItemID), so their order must not change.
            try
            {   
                // Create the WhereStatement grid
                this.m_WhereStatementMappingDataTable = new DataTable();
                // A fixed en-US locale makes string comparison and sorting in the table
                // independent of the user's culture.
                this.m_WhereStatementMappingDataTable.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                this.m_WhereStatementMappingDataTable.Columns.Add("Fieldname");
                // Captions hold resource keys rather than display text. The grid helper that
                // builds the grid from this table receives them.
                this.m_WhereStatementMappingDataTable.Columns["Fieldname"].Caption = "COM_FieldNameColumnSelectionResX";
                // Each column is read-only, so values can't be edited in the grid. Rows change
                // only through the Add dialog's OK button and the Remove button.
                this.m_WhereStatementMappingDataTable.Columns["Fieldname"].ReadOnly = true;

                this.m_WhereStatementMappingDataTable.Columns.Add("DB-Datatype");
                this.m_WhereStatementMappingDataTable.Columns["DB-Datatype"].Caption = "COM_DBDataTypeColumnSelectionResX";
                this.m_WhereStatementMappingDataTable.Columns["DB-Datatype"].ReadOnly = true;


                this.m_WhereStatementMappingDataTable.Columns.Add("Condition");
                this.m_WhereStatementMappingDataTable.Columns["Condition"].Caption = "COM_ConditionColumnSelectionResX";
                this.m_WhereStatementMappingDataTable.Columns["Condition"].ReadOnly = true;

                this.m_WhereStatementMappingDataTable.Columns.Add("OPC-ItemID");
                this.m_WhereStatementMappingDataTable.Columns["OPC-ItemID"].Caption = "COM_OPCItemColumnSelectionResX";
                this.m_WhereStatementMappingDataTable.Columns["OPC-ItemID"].ReadOnly = true;

                this.m_WhereStatementMappingDataTable.Columns.Add("OPC-Datatype");
                this.m_WhereStatementMappingDataTable.Columns["OPC-Datatype"].Caption = "COM_OPCDataTypeColumnSelectionResX";
                this.m_WhereStatementMappingDataTable.Columns["OPC-Datatype"].ReadOnly = true;

                // The five widths are set by index. They have to match the five columns added
                // above, or indexing Columns would fail.
                this.m_ColumnGrid = CommonGrid.CreateGrid(this.m_WhereStatementMappingDataTable, this.m_WorkingContext);
                this.m_ColumnGrid.Bodies[0].Columns[0].Width = 100;
                this.m_ColumnGrid.Bodies[0].Columns[1].Width = 100;
                this.m_ColumnGrid.Bodies[0].Columns[2].Width = 100;
                this.m_ColumnGrid.Bodies[0].Columns[3].Width = 100;
                this.m_ColumnGrid.Bodies[0].Columns[4].Width = 100;

                this.ColumnGridPanel.Controls.Add(this.m_ColumnGrid);

                // Restores the mapping saved in the model. Each SQLConnection entry becomes one
                // row, and the entry's DataType fills the second column unchanged.
                SQLConnectionList sQLConn = m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWhereStatement.SQLConnections"].PropertyValue as SQLConnectionList;

                if (sQLConn != null)
                {
                    for (int count = 0; count < sQLConn.Count; count++)
                    {
                        ISQLConnectionData sQLConnDataUnit = new ISQLConnectionData();
                        sQLConnDataUnit = sQLConn[count];

                        ServerConnectionManager serverConnectionManager = ServerConnectionManager.SingletonInstance;
                        // The fifth column is derived from the entry's DataType, first through
                        // ClrtoCanonicalDataType and then through DataTypeString. OkButton_Click
                        // derives it the same way. UpdatingSQLString does not write this column
                        // back.
                        string dataType = serverConnectionManager.DataTypeString(serverConnectionManager.ClrtoCanonicalDataType(sQLConnDataUnit.DataType));
                        m_WhereStatementMappingDataTable.Rows.Add(new object[] { sQLConnDataUnit.DBFieldName, sQLConnDataUnit.DataType, sQLConnDataUnit.Condition, sQLConnDataUnit.OPC_ItemID, dataType });
                    }

                    // The grid is refreshed only when a stored list existed. Otherwise the grid
                    // built from the empty table is already current.
                    CommonGrid.UpdateGrid(this.m_ColumnGrid, this.m_WhereStatementMappingDataTable, this.m_WorkingContext);
                }

                // The selection hook records which row Remove should delete. Dispose unhooks it
                // before it disposes the grid.
                this.m_ColumnGrid.Body.SelectionManager.Select += new SelectedEventHandler(SelectionManager_Select);
               
            }
            catch                        
            {
                // Any failure here, including a missing property or a bad row, becomes a bare
                // IdbcsException without the inner exception. The constructor catches it.
                throw new Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.IdbcsException();
            }
        }

        /// <summary>
        /// UpdateUI
        /// </summary>
        private void UpdateUI()
		{	
			// group box for SQL Query			
            this.ConnectionListLabel.MultiLanguageText = new Siemens.Automation.Basics.MultiLanguageString("COM_ConnectionListedWhereAddResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            // Replaces the literal designer text of the buttons, the connection-list label and the
            // result group box with multi-language strings from the Common resources.
            // WhereGroupBox keeps its literal "WHERE" title.
            this.AdvancedButton.MultiLanguageText = new Siemens.Automation.Basics.MultiLanguageString("WhereStatement_AdvancedButtonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
			this.AddButton.MultiLanguageText = new Siemens.Automation.Basics.MultiLanguageString("WhereStatement_AddButtonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.RemoveButton.MultiLanguageText = new Siemens.Automation.Basics.MultiLanguageString("WhereStatement_RemoveButtonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.ResultingSQLStringGroupBox.MultiLanguageText = new Siemens.Automation.Basics.MultiLanguageString("COM_ResultingSQLStringResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
		}

		/// <summary>
		/// OkButtonState
		/// </summary>
        /// <param name="enable">We are passing a flag. If the flag is enabled, then Ok button will be activated. Else OK button will be deactivated.</param>
		private void OkButtonState(bool enable)
		{
            // The Add dialog's control calls back here whenever its selection becomes valid or
            // invalid. Before the first Add click the dialog is null and the call does nothing.
            if (m_AddButtonDialog != null)
            {
                // When OK is enabled it also becomes the AcceptButton, so Enter confirms. When OK
                // is disabled, Enter is sent to the reject button, which keeps Enter away from a
                // disabled OK.
                if (enable == true)
                {
                    m_AddButtonDialog.OkButton.Enabled = true;
                    m_AddButtonDialog.AcceptButton = m_AddButtonDialog.OkButton;
                }
                else
                {
                    m_AddButtonDialog.AcceptButton = m_AddButtonDialog.RejectButton;
                    m_AddButtonDialog.OkButton.Enabled = false;
                }
            }
		}

        /// <summary>
        /// Add Button click event.
        /// It will open dailogwindow with addcolumns control
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
		private void AddButton_Click(object sender, System.EventArgs e)
        {   
            // A new dialog and a new AddColumns control are created on each click, and the fields
            // keep only the latest ones. Dispose can therefore unhook the handlers of the last
            // dialog only.
            m_AddButtonDialog = new DialogWindow();
            m_AddButtonDialog.ShowAcknowledgeArea = true;

            // The control receives both column tables and the live mapping table. OkButton_Click
            // later reads its selected field, operator and OPC item values.
            m_WhereAddLaunchCtrl = new AddColumnsForWhereStatementControl(m_WorkingContext, m_CoreObject, m_Datatable,m_OriginalDataTable, this.m_WhereStatementMappingDataTable);

            m_AddButtonDialog.SizeGripStyle = SizeGripStyle.Hide;
            m_AddButtonDialog.Dock = System.Windows.Forms.DockStyle.Fill;
            // The dialog is sized from the embedded control, with 100 pixels added to the height.
            m_AddButtonDialog.Size = new Size(m_WhereAddLaunchCtrl.Size.Width, m_WhereAddLaunchCtrl.Size.Height + 100);
            m_AddButtonDialog.Text = Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.WhereStatement_AddColumnsResX;

            // Add the user control to the dialog
            m_AddButtonDialog.Controls.Add(m_WhereAddLaunchCtrl);

            // The callback is wired before OK is disabled and the dialog is shown. From then on
            // only OkButtonState changes the state of the OK button.
            m_WhereAddLaunchCtrl.OkButtonStateChangeInvoke = new AddColumnsForWhereStatementControl.OkbuttonStateChangeCallback(OkButtonState);

            // OK starts disabled and Enter starts on the reject button (below) until the control
            // reports a complete selection.
            m_AddButtonDialog.OkButton.Enabled = false;
            m_AddButtonDialog.OkButton.Click += new System.EventHandler(OkButton_Click);
            m_AddButtonDialog.RejectButton.Click += new System.EventHandler(RejectButton_Click);
            // To call the OK button action while pressing the ENTER key
            m_AddButtonDialog.AcceptButton = m_AddButtonDialog.RejectButton;
            // ShowDialog blocks until the dialog closes. OkButton_Click and RejectButton_Click run
            // inside its modal loop, and each of them closes the dialog.
            m_AddButtonDialog.ShowDialog();
        }

        /// <summary>
        /// Cancel event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        void RejectButton_Click(object sender, EventArgs e)
        {
            // Sets Cancel explicitly before closing, so the caller of ShowDialog sees a cancelled
            // result.
            m_AddButtonDialog.DialogResult = DialogResult.Cancel;
            m_AddButtonDialog.Close();
        }

        /// <summary>
        /// OK button event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
		private void OkButton_Click(object sender, EventArgs e)
		{
            // A row is added only when all five selections from the dialog are non-null. Otherwise
            // the statement is only rebuilt and the dialog closes without changes.
            ServerConnectionManager serverConnectionManager;
			try
			{
                serverConnectionManager = ServerConnectionManager.SingletonInstance;

                if (m_WhereAddLaunchCtrl.SelectedFieldName != null && m_WhereAddLaunchCtrl.SelectedFieldNameDataType != null
                    && m_WhereAddLaunchCtrl.SelectedConditionOperator != null && m_WhereAddLaunchCtrl.SelOpcItemId != null
                    && m_WhereAddLaunchCtrl.SelOpcItemDataType != null)
                {
                    // The fifth column is computed from the field's database type, the same way
                    // LoadGrid does it.
                    string dataType = serverConnectionManager.DataTypeString(serverConnectionManager.ClrtoCanonicalDataType(m_WhereAddLaunchCtrl.SelectedFieldNameDataType));
                    m_WhereStatementMappingDataTable.Rows.Add(new object[] { m_WhereAddLaunchCtrl.SelectedFieldName, m_WhereAddLaunchCtrl.SelectedFieldNameDataType, m_WhereAddLaunchCtrl.SelectedConditionOperator, m_WhereAddLaunchCtrl.SelOpcItemId, dataType });

                    CommonGrid.UpdateGrid(this.m_ColumnGrid, this.m_WhereStatementMappingDataTable, this.m_WorkingContext);

                    // Must run after the row is added. It removes the chosen field from the
                    // dialog's selectable columns, which the dialog's own table depends on.
                    UpdateMappingOPCItem();
                }
                
                // Runs whether or not a row was added. If it throws IdbcsException, the catch
                // skips Close and the Add dialog stays open.
                UpdatingSQLString(false);
				m_AddButtonDialog.Close();
			}
			catch (Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.IdbcsException)
			{
				serverConnectionManager = null;
			}
            
		}

		/// <summary>
		/// AdvancedButton click event.
		/// It will open AdvancedDialog with AdvancedControl
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event</param>
        private void AdvancedButton_Click(object sender, EventArgs e)
        {
                       
            // To view the Advanced Dialog to configure result output and sorting output
            m_AdvancedDialog = new DialogWindow();
            // The control gets the current m_OriginalDataTable, which may have been replaced by
            // Table_PropertyChanged or UpdateDataTableInWhereStatement since construction.
            m_AdvancedDialog.ShowAcknowledgeArea = true;

            // m_AdvCtrl stays set after the dialog closes. From then on UpdatingSQLString uses its
            // Checked state instead of the stored OrderBy to decide whether an ORDER BY part is
            // shown.
            m_AdvCtrl = new AdvancedControlForWhere(m_CoreObject, this.m_OriginalDataTable);

            m_AdvancedDialog.Controls.Add(m_AdvCtrl);

            m_AdvancedDialog.SizeGripStyle = SizeGripStyle.Hide;
            m_AdvancedDialog.Dock = System.Windows.Forms.DockStyle.Fill;
            // The dialog is sized from the embedded control, with 80 pixels added to the height.
            m_AdvancedDialog.Size = new Size(m_AdvCtrl.Size.Width, m_AdvCtrl.Size.Height + 80);
            // Here OK is the accept button from the start, because the advanced options need no
            // validation before confirming.
            m_AdvancedDialog.AcceptButton = m_AdvancedDialog.OkButton;
            m_AdvancedDialog.OkButton.Click += new System.EventHandler(AdvancedOkButton_Click);
            m_AdvancedDialog.RejectButton.Click += new System.EventHandler(AdvancedRejectButton_Click);
            m_AdvancedDialog.Text = Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.WhereStatement_AdvancedOptionResX;
            m_AdvancedDialog.ShowDialog();
        }

        /// <summary>
        /// Reject Button
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void AdvancedRejectButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it, so no explicit Close is
            // needed.
            m_AdvancedDialog.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Ok button Event for advanced dialog
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void AdvancedOkButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The chosen result option is cast to ResultOptions and stored on
                // IMultiRowHandling before the sort settings are handled.
                m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IMultiRowHandling.ResultOption"].PropertyValue = (ResultOptions)m_AdvCtrl.ResultOpt;
                string ascDescValue = string.Empty;
                // Builds "<field> ASC|DESC" from the advanced control. For example, field "Temp"
                // with the ascending entry gives "Temp ASC", and any other selection gives "Temp
                // DESC". The comparison is against the localized COM_AscendingResX string.
                if (m_AdvCtrl.Checked)
                {
                    if (m_AdvCtrl.SelectionType == Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_AscendingResX)
                    {
                        ascDescValue = "ASC";
                    }
                    else
                    {
                        ascDescValue = "DESC";
                    }
                    string sortValue = m_AdvCtrl.FieldnameFromDB + " " + ascDescValue;

                    m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWhereStatement.OrderBy"].PropertyValue = sortValue;
                }
                else
                {
                    // With sorting unchecked, OrderBy is cleared. The statement then has no ORDER
                    // BY part, because m_AdvCtrl.Checked is false.
                    m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWhereStatement.OrderBy"].PropertyValue = string.Empty;
                }

                // DialogResult is set before the rebuild, and the catch sets it again. The dialog
                // therefore closes as OK even when UpdatingSQLString fails.
                m_AdvancedDialog.DialogResult = DialogResult.OK;
                UpdatingSQLString(false);

            }
            catch (Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.IdbcsException)
            {
                m_AdvancedDialog.DialogResult = DialogResult.OK;
            }

        }

        /// <summary>
        /// Remove Button Event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void RemoveButton_Click(object sender, EventArgs e)
        {
            // Without a selected row, Remove deletes the first row. For example, rows A and B with
            // nothing selected leaves only B. An empty table returns at once.
            string fieldName = string.Empty;
            if (m_SelectedGridRowForWhereStatement == null)
            {
                if (m_WhereStatementMappingDataTable.Rows.Count == 0)
                {
                    return;
                }
                System.Data.DataRow whereStatementMappingDataRow = m_WhereStatementMappingDataTable.Rows[0];
                m_WhereStatementMappingDataTable.Rows.Remove(whereStatementMappingDataRow);
                // Refreshes the grid and clears the remembered selection. A following Remove
                // without a new selection again takes the first row.
                AddColumnToAddColumnGrid();

                try
                {
                    // A failed rebuild is swallowed here. The row stays removed and the preview
                    // keeps its previous text.
                    UpdatingSQLString(false);
                }
                catch (Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.IdbcsException)
                {
                    fieldName = string.Empty;
                }
                return;
            }

            // With an empty table, fieldName stays empty and the block below is skipped, so Remove
            // does nothing.
            if (m_WhereStatementMappingDataTable.Rows.Count != 0)
            {
                fieldName = m_SelectedGridRowForWhereStatement["Fieldname"].PropertyValue as string;
            }
            if (fieldName.Length != 0)
            {
                // Only the first row whose Fieldname matches is removed, so duplicate field names
                // go one per click. The break stops enumeration of the changed row collection.
                foreach (System.Data.DataRow columnSelectionRow in m_WhereStatementMappingDataTable.Rows)                
                {
                    if (fieldName == (string)(columnSelectionRow.ItemArray[0]))
                    {
                        this.m_WhereStatementMappingDataTable.Rows.Remove(columnSelectionRow);
                        break;
                    }
                }
                // Runs after the removal. It refreshes the grid and drops the now-stale selected
                // row.
                AddColumnToAddColumnGrid();

                try
                {
                    UpdatingSQLString(false);
                }
                catch (Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.IdbcsException)
                {
                    fieldName = string.Empty;
                }
            }
        }

        /// <summary>
        /// Refresh the WhereStatement grid
        /// </summary>
        private void AddColumnToAddColumnGrid()
        {
            // Update the selected grid
            CommonGrid.UpdateGrid(this.m_ColumnGrid, this.m_WhereStatementMappingDataTable, this.m_WorkingContext);

            // The stored container belongs to the grid items from before the refresh. Clearing it
            // makes the next Remove fall back to the first row until the user selects again.
            m_SelectedGridRowForWhereStatement = null;
        }

        /// <summary>
        /// Grid selection event handler
        /// </summary>
        /// <param name="sender">object of type m_selectedGridrow</param>
        /// <param name="e">Argument of type e</param>
        void SelectionManager_Select(object sender, SelectEventArgs e)
        {
            // Selections spanning anything other than a single area are ignored, and the
            // previously remembered row stays in place.
            if (e.SelectedAreas.Count != 1)
            {
                return;
            }

            Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.BrowsableGrid.BrowsableItem selectedGridRow = null;

            SelectionDescription selectDesc = e.SelectedAreas.SelectionAreaList[0] as SelectionDescription;

            // When several rows are selected in the area, the row kept is the one the hash table
            // enumerates last, and hash-table order is not defined.
            foreach (DictionaryEntry entry in selectDesc.SelectedRowsHash)
            {
                selectedGridRow = entry.Key as Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.BrowsableGrid.BrowsableItem;
            }

            // The row's property container is what RemoveButton_Click reads "Fieldname" from.
            this.m_SelectedGridRowForWhereStatement = selectedGridRow.GetService(typeof(IPropertyContainer)) as IPropertyContainer;


        }

        /// <summary>
		/// Update DataTable in WhereStatement.
		/// </summary>
		/// <param name="changedDataTable">DataTable.</param>
		/// <returns>returns success flag.</returns>
		public bool UpdateDataTableInWhereStatement(DataTable changedDataTable)
		{
            // Replaces the column table used by the next Add and Advanced dialogs. The reference
            // is taken without copying. m_Datatable and the grid rows are left unchanged.
            if (changedDataTable != null)
			{					
                m_OriginalDataTable = changedDataTable;
             
				return true;
			}
			else
			{						
				// A null table is rejected, the previous table stays, and the caller gets false.
				return false;
			}
		}
        			
		/// <summary>
		/// This method is used to update sql-statement
		/// </summary>
		/// <param name="insideTransaction">flag to enable and disable event handling</param>
        private void UpdatingSQLString(bool insideTransaction)
        {
            // Makes the sql-statement text normal
            StatementLabel.LabelLines = LabelLine.Line1;
            // The attribute set is fetched only to serve the insideTransaction path. It stays null
            // without a core object, and then that path writes nothing.
            IWhereStatement attributeset = null;

            if (m_CoreObject != null)
            {
                attributeset = this.m_CoreObject.GetAttributeSet(typeof(IWhereStatement),false) as IWhereStatement;
            }

            // Keyword fragments carry their own spaces. The preview is made by plain
            // concatenation, so " OrderBy " is shown exactly as written here.
            StringBuilder selectValue = new StringBuilder("Select ");
            string orderByValue = " OrderBy ";
            string fromValue = " From ";
            string whereValue = " WHERE ";
            string tableName;
            if (this.m_Datatable != null)
            {
                tableName = m_Datatable.TableName;
            }
            StringBuilder whereStatement = new StringBuilder();

            try
            {
                // Each row becomes "Field Condition {OPCItem}", and rows after the first get an "
                // AND " prefix. For example, rows (Temp, >, Item1) and (Level, =, Item2) give
                // "Temp > {Item1} AND Level = {Item2}". The first-row and single-row branches
                // produce the same text.
                if (this.m_WhereStatementMappingDataTable != null)
                {
                    for (int count = 0; count < m_WhereStatementMappingDataTable.Rows.Count; count++)
                    {
                        if (m_WhereStatementMappingDataTable.Rows.Count>1)
                        {
                            if (count == 0)
                            {
                                whereStatement.AppendFormat(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                                    "{0}{1}{2}{3}{4}{5}{6}",
                                    m_WhereStatementMappingDataTable.Rows[count].ItemArray[0].ToString(),
                                    " ",
                                    m_WhereStatementMappingDataTable.Rows[count].ItemArray[2].ToString(),
                                    " ",
                                    "{",
                                    m_WhereStatementMappingDataTable.Rows[count].ItemArray[3].ToString(),
                                    "}");
                            }
                            else
                            {
                                whereStatement.AppendFormat(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                                    "{0}{1}{2}{3}{4}{5}{6}{7}",
                                    " AND ",
                                    m_WhereStatementMappingDataTable.Rows[count].ItemArray[0].ToString(),
                                    " ",
                                    m_WhereStatementMappingDataTable.Rows[count].ItemArray[2].ToString(),
                                    " ",
                                    "{",
                                    m_WhereStatementMappingDataTable.Rows[count].ItemArray[3].ToString(),
                                    "}");
                            }
                        }
                        else
                        {
                                whereStatement.AppendFormat(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                                    "{0}{1}{2}{3}{4}{5}{6}",
                                    m_WhereStatementMappingDataTable.Rows[count].ItemArray[0].ToString(),
                                    " ",
                                    m_WhereStatementMappingDataTable.Rows[count].ItemArray[2].ToString(),
                                    " ",
                                    "{",
                                    m_WhereStatementMappingDataTable.Rows[count].ItemArray[3].ToString(),
                                    "}");
                        }
                    }
                }

                string sortString = m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWhereStatement.OrderBy"].PropertyValue.ToString();

                StringBuilder dagSortingOrderByStatment = new StringBuilder();

                // Once the advanced control exists, only its Checked flag decides whether the
                // stored OrderBy is shown. Before that, a non-empty stored OrderBy is enough. For
                // example, "Temp DESC" becomes " OrderBy Temp DESC".
                if (m_AdvCtrl != null)
                {
                    if (m_AdvCtrl.Checked)
                    {
                        dagSortingOrderByStatment.Append(orderByValue);
                        dagSortingOrderByStatment.Append(m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWhereStatement.OrderBy"].PropertyValue.ToString());
                    }
                }
                else if ((m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWhereStatement.OrderBy"].PropertyValue.ToString().Length != 0))
                {
                    dagSortingOrderByStatment.Append(orderByValue);
                    dagSortingOrderByStatment.Append(m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWhereStatement.OrderBy"].PropertyValue.ToString());
                }
                else
                {
                    // No sort: the ORDER BY part stays empty.
                    dagSortingOrderByStatment = new StringBuilder();
                }

                // Creating select statement with the linked connections
                // In the configuration viewer for the SQL object, the Links control does not provide variables and prefixes to be updated correctly
                // A workaround with the Connection list is temporarily used
                ICoreObject parentCoreObj = this.m_CoreObject.GetParent();
                // The connection list is looked up freshly on every rebuild, so the SELECT list
                // reflects links added or removed since construction.
                ICoreObject connectionListObj = parentCoreObj.GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.ConnectionList", GetLinkedObjectsFlags.GetInwardObject | GetLinkedObjectsFlags.ResolveInheritance);
                ICoreObjectCollection connectionList = connectionListObj.GetLinkedObjects("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConnectionListData.Connection", GetLinkedObjectsFlags.GetInwardObject | GetLinkedObjectsFlags.ResolveInheritance);

                //here we are taking only plugged connections to form the sql select statement
                ICoreObject optionSetting = null;
                
                // Lists the ShortDescProvider of each linked connection whose provider type is not
                // an OPC connection, separated by commas. For example, links A (SQL), B (OPC) and
                // C (SQL) give "Select A, C". If every link is OPC, the list stays empty after
                // "Select ".
                if (connectionList.Count != 0)
                {
                    int count = 0;
                    foreach (ICoreObject connection in connectionList)
                    {
                        string linkedConnName = (connection.GetAttributeSet(typeof(IConnectionData)) as IConnectionData).ShortDescProvider;
                        if (connection.GetAttributeSet(typeof(IConnectionData), false) != null)
                        {
                            optionSetting = (connection.GetAttributeSet(typeof(IConnectionData), false) as IConnectionData).ProviderConnectionType;
                        }
                        if ((optionSetting.GetAttributeSet(typeof(IOPCConnection), false) as IOPCConnection).IsOPCConnection == false)
                        {
                            if (connectionList.Count > 1)
                            {
                                if (count == 0)
                                {
                                    selectValue.Append(linkedConnName);
                                }
                                else
                                {
                                    selectValue.Append(", ");
                                    selectValue.Append(linkedConnName);
                                }
                            }
                            else
                            {
                                selectValue.Append(linkedConnName);
                            }

                            count++;

                        }
                    }
                }
                else
                {
                    // Without any linked connection the statement selects all columns.
                    selectValue = new StringBuilder("Select *");
                }

                // Create a String the Query (select * from <table> where <statement> )
                ITableName attSet = (ITableName)this.m_CoreObject.GetAttributeSet(typeof(ITableName), false);
                StringBuilder sqlStatement = new StringBuilder();
                if (attSet.Table != null)
                {
                    if (this.m_CoreObject.GetObjectType().FullName == typeof(WinCCUASettingsData).FullName)
                    {
                        sqlStatement.Append(selectValue);
                        sqlStatement.Append(fromValue);
                        sqlStatement.Append("dbo.UA#");
                        sqlStatement.Append(attSet.Table);
                        sqlStatement.Append(whereValue);
                        sqlStatement.Append(whereStatement);
                        sqlStatement.Append(" \n");
                        sqlStatement.Append(dagSortingOrderByStatment);
                    }
                    else
                    {
                        sqlStatement.Append(selectValue);
                        sqlStatement.Append(fromValue);
                        sqlStatement.Append(attSet.Table);
                        sqlStatement.Append(whereValue);
                        sqlStatement.Append(whereStatement);
                        sqlStatement.Append(" \n");
                        sqlStatement.Append(dagSortingOrderByStatment);
                    }
                }
                else
                {
                    // Without a table name only "Select ... From " is shown. The WHERE and ORDER
                    // BY parts are left out even when mapping rows exist.
                    sqlStatement.Append(selectValue);
                    sqlStatement.Append(fromValue);
                    sqlStatement.Append(attSet.Table);                    
                }

                // Only the preview label shows the full statement. Just the WHERE body and the
                // mapping rows are written to the model below.
                StatementLabel.Text = sqlStatement.ToString();
                // Write Sql-Statement in the wherestatement.
                if (insideTransaction)
                {
                    if (attributeset != null)
                    {
                        attributeset.Where = whereStatement.ToString();
                    }
                }
                else
                {
                    m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWhereStatement.Where"].PropertyValue = whereStatement.ToString();
                }

                // The mapping list is rebuilt from the grid rows in grid order, from columns 0 to
                // 3. The derived OPC-Datatype column is dropped, and LoadGrid recomputes it.
                SQLConnectionList sQLConnectionList = new SQLConnectionList();

                foreach (DataRow row in m_WhereStatementMappingDataTable.Rows)
                {
                    ISQLConnectionData sQLConnectionData = new ISQLConnectionData();
                    sQLConnectionData.DBFieldName = (string)row.ItemArray[0];
                    sQLConnectionData.DataType = (string)row.ItemArray[1];
                    sQLConnectionData.Condition = (string)row.ItemArray[2];
                    sQLConnectionData.OPC_ItemID = (string)row.ItemArray[3];
                    sQLConnectionList.Add(sQLConnectionData);
                }

                if (insideTransaction)
                {
                    if (attributeset != null)
                    {
                        attributeset.SQLConnections = sQLConnectionList;
                    }
                }
                else
                {
                    m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWhereStatement.SQLConnections"].PropertyValue = sQLConnectionList;
                }
            }
            catch (System.Exception exception)
            {
                // Any failure is wrapped as IdbcsException. The link and ConnectionInEdit handlers
                // call this without a catch, so the wrapped exception propagates to whoever raised
                // the event.
                throw new Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.IdbcsException("Where Statement", exception);
            }

        }

        /// <summary>
        /// Set whereStatement Coreobject
        /// </summary>
        /// <param name="settingsCoreObject">settingsCoreObject</param>
        /// <param name="groupSettingsXmlNode">groupSettingsXmlNode</param>
        /// <returns>Returns the status of the method to the caller </returns>
        public static bool SetWhereStatementCoreObject(ICoreObject settingsCoreObject, IXPathNavigable groupSettingsXmlNode)
        {
            // Ensure the core object of settings is not null
            if (settingsCoreObject == null)
            {
                // Both arguments are required. A null throws instead of returning false.
                throw new ArgumentNullException("settingsCoreObject");
            }

            // Ensure that the XML configuration for the group is not null
            if (groupSettingsXmlNode == null)
            {
                throw new ArgumentNullException("groupSettingsXmlNode");
            }

            try
            {
                // The imported copy becomes the root of a fresh document, so every lookup below
                // searches only this node's subtree.
                XmlDocument wherestatmentDocument = new XmlDocument();

                // Import the xml node in to a new xml document
                // This ensures that the "orphan-window" problem does not occur when data
                // is pasted which has namespaces declared in the root node. This could be the
                // case when using the copy+paste context menu entry. As the root node has the
                // namespace declaration (xmlns="") all nodes which are pasted into an existing
                // document would not be available anymore. The new document ensures, that each
                // xml document / node has its own namespace declaration.
                groupSettingsXmlNode = wherestatmentDocument.ImportNode(
                    groupSettingsXmlNode as XmlNode,
                    true);

                wherestatmentDocument.AppendChild(
                    groupSettingsXmlNode as XmlNode);

                // Nothing is read unless the settings object carries an IWhereStatement attribute
                // set. Even without one, the method still returns true.
                if (settingsCoreObject.GetAttributeSet(typeof(IWhereStatement), false) != null)
                {
                    // Where, OrderBy, Select and From are read only when the grandparent object
                    // has ICoreAttributes. Its trimmed Version decides through
                    // CheckEncryptedVersion whether the stored text is decrypted or used as it is.
                    if (settingsCoreObject.GetParent() != null &&
                        settingsCoreObject.GetParent().GetParent() != null &&
                        settingsCoreObject.GetParent().GetParent().GetAttributeSet(typeof(ICoreAttributes), false) != null)
                    {
                        // Only the first "Where" element found anywhere in the document is used. A
                        // missing element leaves the current value untouched.
                        if (wherestatmentDocument.GetElementsByTagName("Where").Count > 0)
                        {
                            if (CommonHelper.CheckEncryptedVersion((settingsCoreObject.GetParent().GetParent().GetAttributeSet(typeof(ICoreAttributes), false) as ICoreAttributes).Version.Trim()))
                            {
                                ((settingsCoreObject.GetAttributeSet(typeof(IWhereStatement), false) as IWhereStatement).Where) =
                                    CommonHelper.SingletonInstance.DecryptString(wherestatmentDocument.GetElementsByTagName("Where")[0].InnerText);
                            }
                            else
                            {
                                ((settingsCoreObject.GetAttributeSet(typeof(IWhereStatement), false) as IWhereStatement).Where) =
                                    wherestatmentDocument.GetElementsByTagName("Where")[0].InnerText;
                            }
                        }
                        if (wherestatmentDocument.GetElementsByTagName("OrderBy").Count > 0)
                        {
                            if (CommonHelper.CheckEncryptedVersion((settingsCoreObject.GetParent().GetParent().GetAttributeSet(typeof(ICoreAttributes), false) as ICoreAttributes).Version.Trim()))
                            {
                                ((settingsCoreObject.GetAttributeSet(typeof(IWhereStatement), false) as IWhereStatement).OrderBy) =
                                    CommonHelper.SingletonInstance.DecryptString(wherestatmentDocument.GetElementsByTagName("OrderBy")[0].InnerText);
                            }
                            else
                            {
                                ((settingsCoreObject.GetAttributeSet(typeof(IWhereStatement), false) as IWhereStatement).OrderBy) =
                                    wherestatmentDocument.GetElementsByTagName("OrderBy")[0].InnerText;
                            }
                        }
                        if (wherestatmentDocument.GetElementsByTagName("Select").Count > 0)
                        {
                            if (CommonHelper.CheckEncryptedVersion((settingsCoreObject.GetParent().GetParent().GetAttributeSet(typeof(ICoreAttributes), false) as ICoreAttributes).Version.Trim()))
                            {
                                ((settingsCoreObject.GetAttributeSet(typeof(IWhereStatement), false) as IWhereStatement).Select) =
                                    CommonHelper.SingletonInstance.DecryptString(wherestatmentDocument.GetElementsByTagName("Select")[0].InnerText);
                            }
                            else
                            {
                                ((settingsCoreObject.GetAttributeSet(typeof(IWhereStatement), false) as IWhereStatement).Select) =
                                    wherestatmentDocument.GetElementsByTagName("Select")[0].InnerText;
                            }
                        }
                        if (wherestatmentDocument.GetElementsByTagName("From").Count > 0)
                        {
                            if (CommonHelper.CheckEncryptedVersion((settingsCoreObject.GetParent().GetParent().GetAttributeSet(typeof(ICoreAttributes), false) as ICoreAttributes).Version.Trim()))
                            {
                                ((settingsCoreObject.GetAttributeSet(typeof(IWhereStatement), false) as IWhereStatement).From) =
                                    CommonHelper.SingletonInstance.DecryptString(wherestatmentDocument.GetElementsByTagName("From")[0].InnerText);
                            }
                            else
                            {
                                ((settingsCoreObject.GetAttributeSet(typeof(IWhereStatement), false) as IWhereStatement).From) =
                                    wherestatmentDocument.GetElementsByTagName("From")[0].InnerText;
                            }
                        }

                    }
                    // The mapping list is rebuilt from the XML even when the grandparent check
                    // above failed, and it replaces the existing SQLConnections as a whole.
                    SQLConnectionList sqlConnList = new SQLConnectionList();
                    ServerConnectionManager serverConnection = ServerConnectionManager.SingletonInstance;

                    // Each SQLConnection element becomes one entry. The presence checks look at
                    // the whole document, but each value is read from the child element of the
                    // current node.
                    foreach (XmlNode node in wherestatmentDocument.GetElementsByTagName("SQLConnection"))
                    {
                        ISQLConnectionData sQLConn = new ISQLConnectionData();

                        if (wherestatmentDocument.GetElementsByTagName("DBFieldName").Count > 0)
                        {
                            sQLConn.DBFieldName = node.SelectSingleNode("DBFieldName").InnerText;
                        }

                        if (wherestatmentDocument.GetElementsByTagName("DataType").Count > 0)
                        {
                            // DataType is stored as integer text. It is parsed with en-US culture
                            // and turned back into a type string by DataTypeString, which reverses
                            // the DataTypeInteger step in WriteWhereStatementXmlNode. Non-numeric
                            // or out-of-range text throws, and the method then returns false.
                            sQLConn.DataType = serverConnection.DataTypeString(Convert.ToInt32(node.SelectSingleNode("DataType").InnerText, CultureInfo.CreateSpecificCulture("en-US")));
                        }

                        if (wherestatmentDocument.GetElementsByTagName("Condition").Count > 0)
                        {
                            sQLConn.Condition = node.SelectSingleNode("Condition").InnerText;
                        }

                        if (wherestatmentDocument.GetElementsByTagName("OPC-ItemID").Count > 0)
                        {
                            sQLConn.OPC_ItemID = node.SelectSingleNode("OPC-ItemID").InnerText;
                        }
                        sqlConnList.Add(sQLConn);
                    }


                    ((settingsCoreObject.GetAttributeSet(typeof(IWhereStatement), false) as IWhereStatement).SQLConnections) =
                                     sqlConnList;
                }
                // True means the XML was processed without error. It does not mean any value was
                // found.
                return true;
            }
            catch (Exception exception)
            {
                // These exception types count as malformed input and give false. ArgumentException
                // also covers ArgumentNullException. Anything else is wrapped as IdbcsException.
                if (exception is FormatException ||
                    exception is OverflowException ||
                    exception is XPathException ||
                    exception is ArgumentException ||
                    exception is InvalidOperationException)
                {
                    return false;
                }
                throw new Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.IdbcsException("Where Statement", exception);
            }
        }

        /// <summary>
        /// Write XML node of wherestatement
        /// </summary>
        /// <param name="coreObject">coreObject</param>
        /// <param name="tableName">tableName</param>
        /// <returns>Returns the node of the sql string to the caller </returns>
        public static IXPathNavigable WriteWhereStatementXmlNode(ICoreObject coreObject, string tableName)
        {
            if (coreObject == null)
            {
                // A null coreObject throws at once. The method cannot write a partial node.
                throw new ArgumentNullException("coreObject");
            }
            XmlDocument document = new XmlDocument();

            // Declares the node elements of a configuration file

            XmlElement sQLGroup = document.CreateElement("SQLGroup");
            // The layout is SQLGroup, holding one SQLString element with Where, OrderBy, Select
            // and From, followed by SQLConnection elements as siblings of SQLString.
            XmlElement sQLString = document.CreateElement("SQLString");

            // These are main features which need to be saved.
            XmlElement where = document.CreateElement("Where");
            XmlElement orderBy = document.CreateElement("OrderBy");

            // Where and OrderBy are encrypted from the attribute set. Without one, both elements
            // keep empty text.
            if (coreObject.GetAttributeSet(typeof(IWhereStatement), false) != null)
            {
                // Creates the elements for where clause
                where.InnerText = CommonHelper.SingletonInstance.EncryptString(Convert.ToString((coreObject.GetAttributeSet(typeof(IWhereStatement), false) as IWhereStatement).Where, CultureInfo.CreateSpecificCulture("en-US")));
                orderBy.InnerText = CommonHelper.SingletonInstance.EncryptString(Convert.ToString((coreObject.GetAttributeSet(typeof(IWhereStatement), false) as IWhereStatement).OrderBy, CultureInfo.CreateSpecificCulture("en-US")));
            }

            XmlElement select = document.CreateElement("Select");
            string selectValue = string.Empty;
                 
            // The select list follows the same rule as UpdatingSQLString, without the "Select"
            // keyword. Non-OPC connection names are joined with ", ", and no links at all gives
            // "*".
            ICoreObject parentCoreObj = coreObject.GetParent();
            ICoreObject connectionListObj = parentCoreObj.GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.ConnectionList", GetLinkedObjectsFlags.GetInwardObject | GetLinkedObjectsFlags.ResolveInheritance);
            ICoreObjectCollection connectionList = connectionListObj.GetLinkedObjects("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConnectionListData.Connection", GetLinkedObjectsFlags.GetInwardObject | GetLinkedObjectsFlags.ResolveInheritance);

            ICoreObject optionSetting = null;

            //here we are taking only plugged connections to form the sql select statement
            int count = 0;
            if (connectionList.Count != 0)
            {
                foreach (ICoreObject connection in connectionList)
                {

                    string linkedConnName = (connection.GetAttributeSet(typeof(IConnectionData)) as IConnectionData).ShortDescProvider;
                    if (connection.GetAttributeSet(typeof(IConnectionData), false) != null)
                    {
                        optionSetting = (connection.GetAttributeSet(typeof(IConnectionData), false) as IConnectionData).ProviderConnectionType;
                    }
                    if ((optionSetting.GetAttributeSet(typeof(IOPCConnection), false) as IOPCConnection).IsOPCConnection == false)
                    {
                        if (connectionList.Count > 1)
                        {
                            if (count == 0)
                            {
                                selectValue = selectValue + linkedConnName;
                            }
                            else
                            {
                                selectValue = selectValue + ", " + linkedConnName;
                            }
                        }
                        else
                        {
                            selectValue = selectValue + linkedConnName;
                        }
                        count++;
                    }
                   
                }
            }
            else
            {
                selectValue = "*";
            }

            XmlElement from = document.CreateElement("From");

            // Select is always encrypted, even when the list is empty because every link is OPC.
            select.InnerText = CommonHelper.SingletonInstance.EncryptString(selectValue);

            // From holds the table name, with the "dbo.UA#" prefix for WinCCUASettingsData.
            // Without a table name, the UA type stores the prefix alone and other types store
            // empty text.
            if (!String.IsNullOrEmpty(tableName))
            {
                if (coreObject.GetObjectType().FullName == typeof(WinCCUASettingsData).FullName)
                {
                    from.InnerText = CommonHelper.SingletonInstance.EncryptString ("dbo.UA#" + tableName);
                }
                else
                {
                    from.InnerText = CommonHelper.SingletonInstance.EncryptString(tableName);
                }
            }
            else
            {
                if (coreObject.GetObjectType() == typeof(WinCCUASettingsData))
                {
                    from.InnerText = CommonHelper.SingletonInstance.EncryptString ("dbo.UA#");
                }
                else
                {
                    from.InnerText = string.Empty;
                }
            }

            // Element order differs by branch, but SetWhereStatementCoreObject finds the elements
            // by tag name, so the order doesn't matter there. The OrderBy test checks the
            // encrypted text, and OrderBy is left out when that text is empty.
            if (!String.IsNullOrEmpty(tableName) || orderBy.InnerText.Length != 0)
            {
                sQLString.AppendChild(where);
                if (orderBy.InnerText.Length != 0)
                {
                    sQLString.AppendChild(orderBy);
                }
                sQLString.AppendChild(select);
                sQLString.AppendChild(from);
            }
            else
            {
                if (orderBy.InnerText.Length != 0)
                {
                    sQLString.AppendChild(orderBy);
                }
                sQLString.AppendChild(select);
                sQLString.AppendChild(from);
                sQLString.AppendChild(where);
            }
            sQLGroup.AppendChild(sQLString);

            IPropertyContainer pageproperties;            
            // The mapping rows are taken from the property container, not the attribute set.
            // Without that container or property, the result has no SQLConnection elements.
            pageproperties = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObject);

            if (pageproperties != null &&
                pageproperties["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWhereStatement.SQLConnections"] != null)
            {
                // Retrieve SQLConnections.
                SQLConnectionList sQLConn = pageproperties["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWhereStatement.SQLConnections"].PropertyValue as SQLConnectionList;

                if (sQLConn != null)
                {
                    for (int count1 = 0; count1 < sQLConn.Count; count1++)
                    {
                        // Each entry becomes a SQLConnection element with four children in a fixed
                        // order. Unlike the SQLString parts, these values are written unencrypted.
                        XmlElement sQLConnection = document.CreateElement("SQLConnection");
                        if (sQLConn == null)
                        {
                            return sQLConnection;
                        }
                        ISQLConnectionData sQLConnElement = sQLConn.ElementAt(count1);

                        XmlElement dBFieldName = document.CreateElement("DBFieldName");
                        dBFieldName.InnerText = sQLConnElement.DBFieldName.ToString(CultureInfo.CreateSpecificCulture("en-US"));

                        XmlElement dataType = document.CreateElement("DataType");
                        
                        ServerConnectionManager serverConnection = ServerConnectionManager.SingletonInstance;
                        //Converting Browsing Type as Configuration Type
                        dataType.InnerText = (Convert.ToInt32(serverConnection.DataTypeInteger(sQLConnElement.DataType), CultureInfo.CreateSpecificCulture("en-US")).ToString(CultureInfo.CreateSpecificCulture("en-US")));

                        XmlElement condition = document.CreateElement("Condition");
                        condition.InnerText = sQLConnElement.Condition.ToString(CultureInfo.CreateSpecificCulture("en-US"));

                        XmlElement oPCItemID = document.CreateElement("OPC-ItemID");
                        oPCItemID.InnerText = sQLConnElement.OPC_ItemID.ToString(CultureInfo.CreateSpecificCulture("en-US"));


                        sQLConnection.AppendChild(dBFieldName);
                        sQLConnection.AppendChild(dataType);
                        sQLConnection.AppendChild(condition);
                        sQLConnection.AppendChild(oPCItemID);

                        // SQLConnection elements are appended after SQLString, directly under
                        // SQLGroup, in list order.
                        sQLGroup.AppendChild(sQLConnection);
                    }
                }
            }
            document.AppendChild(sQLGroup);
            // Returns the SQLGroup element. The reader imports it into its own document, so
            // sharing this owner document does not matter there.
            return document.DocumentElement;

        }

        /// <summary>
        /// Table_PropertyChanged
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event parameter</param>
        private void Table_PropertyChanged(object sender, Siemens.Automation.Basics.DataBinding.PropertyAdapterUpdateEventArgs e)
        {
            // Rebuilds the two-column field list (Fieldname, DB-Datatype) for the newly chosen
            // table. The columns come from the provider configuration linked to the settings
            // object.
            DataTable columnNamesDataTable = null;
            ICoreObject connectionCoreObj = CommonHelper.SingletonInstance.ProviderConfigFromSettings(this.m_CoreObject);
            if (connectionCoreObj != null)
            {
                if (connectionCoreObj.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false) != null)
                {
                    IDatabaseProviderConsumerData databaseProviderConsumerData = (connectionCoreObj.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false) as IDatabaseProviderConsumerData);
                    DataTable connList = null;
                    try
                    {
                        // The query uses the provider's database kind, its connection string and
                        // the current table name. If it fails, an empty table is used, which
                        // yields an empty field list.
                        connList = ServerConnectionManager.SingletonInstance.ColumnsList(databaseProviderConsumerData.DatabaseEnum, databaseProviderConsumerData.ConnectionStr, this.m_TableAdap.PropertyValue.ToString(), true);
                    }
                    catch (Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.IdbcsException)
                    {
                        connList = new System.Data.DataTable();
                    }
                    connList.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                    columnNamesDataTable = new DataTable();
                    columnNamesDataTable.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                    columnNamesDataTable.Columns.Add("Fieldname");
                    columnNamesDataTable.Columns["Fieldname"].Caption = "COM_FieldNameColumnSelectionResX";
                    columnNamesDataTable.Columns.Add("DB-Datatype");
                    columnNamesDataTable.Columns["DB-Datatype"].Caption = "COM_DBDataTypeColumnSelectionResX";

                    // Each column of the returned table becomes one field row. Its type is stored
                    // as the CLR type name, for example "System.Int32" for an integer column.
                    foreach (DataColumn dbcolumn in connList.Columns)
                    {
                        columnNamesDataTable.Rows.Add(new object[] { dbcolumn.ColumnName, dbcolumn.DataType.ToString() });
                    }
                }
            }

            // Without a provider configuration, both column tables become empty tables rather than
            // null.
            if (columnNamesDataTable == null)
            {
                columnNamesDataTable = new DataTable();
                columnNamesDataTable.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            }

            // Where statement datatable
            this.m_OriginalDataTable = columnNamesDataTable;
            // The original table is kept by reference and m_Datatable gets a copy, matching the
            // separate tables the constructor sets up. Existing mapping rows and the preview are
            // left unchanged.
            m_Datatable = columnNamesDataTable.Copy();
        }

		/// <summary>
		/// Release all used resources.
		/// </summary>
		/// <param name="disposing">
		/// true if disposal have been requested, otherwise false.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// Managed cleanup runs only on explicit disposal. Each subscription made in the
			// constructor, LoadGrid and the dialog handlers is removed here.
			if (disposing)
			{
				// Dispose the container for the components
				if (this.components != null)
				{
					this.components.Dispose();
				}

                // Remove event handlers

                if (this.m_TableAdap != null)
                {
                    // Removal with a new delegate instance works because delegates compare equal
                    // when target and method match.
                    this.m_TableAdap.PropertyChanged -= new System.EventHandler<Siemens.Automation.Basics.DataBinding.PropertyAdapterUpdateEventArgs>(Table_PropertyChanged);
                }

                // Link events are unhooked from the same list object saved in the constructor, not
                // from a fresh lookup.
                if (this.m_ListCoreObject != null)
                {
                    ((ICoreObjectEvents)m_ListCoreObject).LinkCreatedEvent -= new CoreObjectEventHandler(ToolWindowMappingOptions_LinkCreatedEvent);
                    ((ICoreObjectEvents)m_ListCoreObject).LinkDeletedEvent -= new CoreObjectEventHandler(ToolWindowMappingOptions_LinkDeletedEvent);
                }
                if (this.m_ConnectionInEditAdap != null)
                {
                    this.m_ConnectionInEditAdap.PropertyChanged -= new System.EventHandler<Siemens.Automation.Basics.DataBinding.PropertyAdapterUpdateEventArgs>(ConnectionInEditAdap_PropertyChanged);
                }

                // Dispose the members
				if (this.m_ColumnGrid != null)
				{
					if (this.m_ColumnGrid.Body != null)
					{
						if (this.m_ColumnGrid.Body.SelectionManager != null)
						{
							// The selection handler is removed before the grid is disposed, while
							// Body and SelectionManager can still be reached.
							this.m_ColumnGrid.Body.SelectionManager.Select -= new SelectedEventHandler(SelectionManager_Select);
						}
					}
					this.m_ColumnGrid.Dispose();
				}
                // Add Button Dialog
                if (this.m_AddButtonDialog != null)
                {
                    if (this.m_AddButtonDialog.OkButton != null)
                    {
                        // Only the most recent Add dialog is reachable through the field. Earlier
                        // dialogs' handlers stay attached to those dialog objects.
                        this.m_AddButtonDialog.OkButton.Click -= new System.EventHandler(OkButton_Click);
                    }

                    if (this.m_AddButtonDialog.RejectButton != null)
                    {
                        this.m_AddButtonDialog.RejectButton.Click -= new System.EventHandler(RejectButton_Click);
                    }
                }
                //Advanced Dialog
                if (this.m_AdvancedDialog != null)
                {
                    if (this.m_AdvancedDialog.OkButton != null)
                    {
                        // The same holds for the Advanced dialog: only the last one opened is
                        // unhooked.
                        this.m_AdvancedDialog.OkButton.Click -= new System.EventHandler(AdvancedOkButton_Click);
                    }

                    if (this.m_AdvancedDialog.RejectButton != null)
                    {
                        this.m_AdvancedDialog.RejectButton.Click -= new System.EventHandler(AdvancedRejectButton_Click);
                    }                    
                }
			}
			// The base class disposes the child controls created in InitializeComponent.
			base.Dispose(disposing);
		}

        /// <summary>
        /// Creates and places the child controls. The texts set here are placeholders, which
        /// UpdateUI and UpdatingSQLString replace. Both labels' TextChanged lambdas reset
        /// LabelLines to Line1 on every text change. StatementLabel starts on Line2 only until its
        /// first real text arrives.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WhereStatement));
            this.WhereGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.ConnectionListLabel = new Siemens.Automation.UI.Controls.Label();
            this.ColumnGridPanel = new Siemens.Automation.UI.Controls.Panel();
            this.ResultingSQLStringGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.RemoveButton = new Siemens.Automation.UI.Controls.Button();
            this.AddButton = new Siemens.Automation.UI.Controls.Button();
            this.AdvancedButton = new Siemens.Automation.UI.Controls.Button();
            this.StatementLabel = new Siemens.Automation.UI.Controls.Label();
            this.WhereGroupBox.SuspendLayout();
            this.ResultingSQLStringGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // WhereGroupBox
            // 
            this.WhereGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.WhereGroupBox.Controls.Add(this.ConnectionListLabel);
            this.WhereGroupBox.Controls.Add(this.ColumnGridPanel);
            this.WhereGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.EmbeddedFrame;
            this.WhereGroupBox.Location = new System.Drawing.Point(12, 12);
            this.WhereGroupBox.Name = "WhereGroupBox";
            this.WhereGroupBox.Size = new System.Drawing.Size(816, 182);
            this.WhereGroupBox.TabIndex = 0;
            this.WhereGroupBox.TabStop = false;
            this.WhereGroupBox.Text = "WHERE";
            // 
            // ConnectionListLabel
            // 
            this.ConnectionListLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line1;
            this.ConnectionListLabel.Location = new System.Drawing.Point(12, 32);
            this.ConnectionListLabel.Name = "ConnectionListLabel";
            this.ConnectionListLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Normal;
            this.ConnectionListLabel.Size = new System.Drawing.Size(467, 40);
            this.ConnectionListLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.TextBox;
            this.ConnectionListLabel.TabIndex = 2;
            this.ConnectionListLabel.TextChanged += (_,__) => { this.ConnectionListLabel.LabelLines = LabelLine.Line1; };
            // 
            // ColumnGridPanel
            // 
            this.ColumnGridPanel.Location = new System.Drawing.Point(12, 78);
            this.ColumnGridPanel.Name = "ColumnGridPanel";
            this.ColumnGridPanel.Size = new System.Drawing.Size(792, 92);
            this.ColumnGridPanel.TabIndex = 1;
            // 
            // ResultingSQLStringGroupBox
            // 
            this.ResultingSQLStringGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.ResultingSQLStringGroupBox.Controls.Add(this.RemoveButton);
            this.ResultingSQLStringGroupBox.Controls.Add(this.AddButton);
            this.ResultingSQLStringGroupBox.Controls.Add(this.AdvancedButton);
            this.ResultingSQLStringGroupBox.Controls.Add(this.StatementLabel);
            this.ResultingSQLStringGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.EmbeddedFrame;
            this.ResultingSQLStringGroupBox.Location = new System.Drawing.Point(12, 206);
            this.ResultingSQLStringGroupBox.Name = "ResultingSQLStringGroupBox";
            this.ResultingSQLStringGroupBox.Size = new System.Drawing.Size(816, 138);
            this.ResultingSQLStringGroupBox.TabIndex = 1;
            this.ResultingSQLStringGroupBox.TabStop = false;
            this.ResultingSQLStringGroupBox.Text = "Resulting Sql -String";
            // 
            // RemoveButton
            // 
            this.RemoveButton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("RemoveButton.IconDisabled")));
            this.RemoveButton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("RemoveButton.IconDown")));
            this.RemoveButton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("RemoveButton.IconNormal")));
            this.RemoveButton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("RemoveButton.IconOver")));
            this.RemoveButton.Location = new System.Drawing.Point(714, 108);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(90, 18);
            this.RemoveButton.TabIndex = 3;
            this.RemoveButton.Text = "Remove";
            this.RemoveButton.UseVisualStyleBackColor = false;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // AddButton
            // 
            this.AddButton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("AddButton.IconDisabled")));
            this.AddButton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("AddButton.IconDown")));
            this.AddButton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("AddButton.IconNormal")));
            this.AddButton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("AddButton.IconOver")));
            this.AddButton.Location = new System.Drawing.Point(618, 108);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(90, 18);
            this.AddButton.TabIndex = 2;
            this.AddButton.Text = "Add";
            this.AddButton.UseVisualStyleBackColor = false;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // AdvancedButton
            // 
            this.AdvancedButton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("AdvancedButton.IconDisabled")));
            this.AdvancedButton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("AdvancedButton.IconDown")));
            this.AdvancedButton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("AdvancedButton.IconNormal")));
            this.AdvancedButton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("AdvancedButton.IconOver")));
            this.AdvancedButton.Location = new System.Drawing.Point(522, 108);
            this.AdvancedButton.Name = "AdvancedButton";
            this.AdvancedButton.Size = new System.Drawing.Size(90, 18);
            this.AdvancedButton.TabIndex = 1;
            this.AdvancedButton.Text = "Advanced";
            this.AdvancedButton.UseVisualStyleBackColor = false;
            this.AdvancedButton.Click += new System.EventHandler(this.AdvancedButton_Click);
            // 
            // StatementLabel
            // 
            this.StatementLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.Line2;
            this.StatementLabel.Location = new System.Drawing.Point(12, 42);
            this.StatementLabel.Name = "StatementLabel";
            this.StatementLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Normal;
            this.StatementLabel.Size = new System.Drawing.Size(792, 60);
            this.StatementLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.TextBox;
            this.StatementLabel.TabIndex = 0;
            this.StatementLabel.Text = "StatementLabel";
            this.StatementLabel.TextChanged += (_, __) => { this.StatementLabel.LabelLines = LabelLine.Line1; };
            // 
            // WhereStatement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.Controls.Add(this.ResultingSQLStringGroupBox);
            this.Controls.Add(this.WhereGroupBox);
            this.Name = "WhereStatement";
            this.Size = new System.Drawing.Size(840, 354);
            this.WhereGroupBox.ResumeLayout(false);
            this.ResultingSQLStringGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
