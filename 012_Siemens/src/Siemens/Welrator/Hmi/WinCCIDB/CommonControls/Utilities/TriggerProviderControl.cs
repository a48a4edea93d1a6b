/*
 * Provides the editing surface for a trigger: a choice of OPC server and node, a browser of that
 * server's items, a table of chosen trigger items with aliases and test values, and a script
 * condition checked through a hidden script control. The host sets the public properties before
 * the control loads, and TriggerProvider_Load then pushes them into the controls through UpdateUI,
 * which also builds the grid. Item clicks in the browser arrive through OpcItemClickCallback,
 * which stores the selection that the Add and Apply buttons then use. m_TriggerItemsTable is the
 * shared store: every change rebuilds the grid from a copy without the AccessType column. A change
 * of server or node clears the table and settings through ResetUI, after an optional confirmation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.RefreshService;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;

using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.Common.PropertyAttributes;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.BrowsableGrid;

using MessageBox = Siemens.Automation.UI.Controls.MessageBox;
using MessageBoxButtons = Siemens.Automation.UI.Controls.MessageBoxButtons;
using MessageBoxIcon = Siemens.Automation.UI.Controls.MessageBoxIcon;
using TextBox = Siemens.Automation.UI.Controls.TextBox;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    /// <summary>
    /// Opc Settings Ui
    /// </summary>
    [ComVisible(false)]
    internal partial class TriggerProviderControl : Siemens.Automation.UI.Controls.UserControl
    {
        #region "Variables"
        /// <summary>
        /// Backing store for the grid. Its columns are created in the constructor in the order
        /// ItemId, Alias, Datatype, TestValue, ConfValue, AccessType. Several methods read fields
        /// by position (ItemArray[0], [1], [3]), so that order must not change.
        /// </summary>
        private DataTable m_TriggerItemsTable = new DataTable("TriggerItems");
        /// <summary>
        /// Last accepted server name. The change handlers compare new text against this value and
        /// m_NodeName to decide whether anything changed and whether to ask before discarding
        /// settings.
        /// </summary>
        private string m_ServerName;
        private string m_NodeName;
        private string m_TranSecItemName;
        private string m_TriggerExpression;
        private ScriptingLanguage m_ScriptLang;
        /// <summary>
        /// Item id and data type text of the last item clicked in the browser. OpcItemClickCallback
        /// sets them, and the Add and Apply buttons use them.
        /// </summary>
        private string m_SelOpcItemId;
        private string m_SelOpcItemDataType;
        /// <summary>
        /// Access right of that item: 1, 2 or 3 from the callback's mapping, or 0 when the access
        /// text was not recognized.
        /// </summary>
        private int m_SelItemAccessRight = 0;
        /// <summary>
        /// Property container of the single selected grid row, or null. Remove deletes the row with
        /// this row's alias, or the first table row when this is null.
        /// </summary>
        private IPropertyContainer m_SelectedGridRow;

        private TextBoxFacade m_OpcServerTextBoxFacade = null;
        private TextBoxFacade m_NodeNameTextBoxFacade = null;
        /// <summary>
        /// The node-name and CLSID adapters are both handed to the server-name adapter, whose
        /// PropertyChanged event drives m_OPCServerNameAdap_PropertyChanged.
        /// </summary>
        private TPNodeNameTextBoxAdapter m_NodeNameAdap = null;
        private TPNodeNameTextBoxAdapter m_ClsidAdap = null;
        private TPOPCServerAdapter m_OpcServerNameAdap = null;

        private const int m_Readable = 1;
        private const int m_Writable = 2;
        private const int m_ReadWrite = 3;

        /// <summary>
        /// Column names that also serve as property keys when TriggerProvider_EndEdit reads an
        /// edited grid row, so the grid's property names must match these strings.
        /// </summary>
        private const string m_ItemId = "Item ID";
        private const string m_Alias = "Alias";
        private const string m_Datatype = "Datatype";
        private const string m_TestValue = "Test Value";
        private const string m_ConfValue = "Confirmation Value";
        /// <summary>
        /// This column stays in the table only. Every grid refresh works on a copy with this column
        /// removed.
        /// </summary>
        private const string m_AccessType = "AccessType";

        /// <summary>
        /// Operator texts for the current language, indexed by the combo box's selected index. The
        /// radio-button handlers and UpdateUI set it.
        /// </summary>
        private string[] m_LogicalPatternArray;

        private Siemens.Automation.UI.Controls.Grid.Grid m_GridOpcItems;
        private IWorkingContext m_WorkingContext;
        private ICoreObject m_CoreObject;

        /// <summary>
        /// The host sets this callback. CheckOkButtonCriteria passes it whether the server-name box
        /// has text; when it is null, no notification is sent.
        /// </summary>
        public OkbuttonStateChangeCallback m_OkButtonStateChangeInvoke = null;
        #endregion

        public delegate void OkbuttonStateChangeCallback(bool enableOk);

        #region "Properties"
        /// <summary>
        /// A table assigned from outside skips the column setup in the constructor, yet the methods
        /// here expect the AccessType column and the positional column order.
        /// </summary>
        internal DataTable TriggerItemsTable { get => m_TriggerItemsTable; set => m_TriggerItemsTable = value; }

        public string ServerName
        {
            get => m_ServerName;
            set => m_ServerName = value;
        }

        public string NodeName
        {
            get => m_NodeName;
            set => m_NodeName = value;
        }

        /// <summary>
        /// Reads and writes go straight to the CLSID adapter, not to a field. The getter returns an
        /// empty string only when that adapter is missing.
        /// </summary>
        public string ClsId
        {

            get
            {
                if (m_ClsidAdap == null)
                {
                    return string.Empty;
                }

                return m_ClsidAdap.PropertyValue.ToString();
            }
            set
            {
                if (m_ClsidAdap != null)
                {
                    m_ClsidAdap.PropertyValue = value;
                }
            }
        }



        public string TransSecItem
        {
            get => m_TranSecItemName;
            set => m_TranSecItemName = value;
        }

        /// <summary>
        /// The condition box's TextChanged handler keeps this in step with the box, and ResetUI
        /// clears it.
        /// </summary>
        public string TriggerExpression
        {
            get => m_TriggerExpression;
            set => m_TriggerExpression = value;
        }
        /// <summary>
        /// Read at load to set the script engine language and to choose which radio button is
        /// checked, so it must be set before the control loads to take effect.
        /// </summary>
        public ScriptingLanguage ScriptLanguage
        {
            get => m_ScriptLang;
            set => m_ScriptLang = value;
        }

        #endregion

        #region "Constructors"
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="coreObject"></param>
        /// <param name="workingContext"></param>
        public TriggerProviderControl(ICoreObject coreObject,
            IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            m_CoreObject = coreObject;
            
            // Must run before the steps below, which add to OPCDApanel and wrap the text boxes
            // created here.
            InitializeComponent();

            // The browser starts with an empty server, node and CLSID. UpdateOpcdaItemBrowser
            // points it at a server later.
            opcItemBrowser = new OpcdaItemBrowser("", "", "", coreObject, workingContext);
            OPCDApanel.Controls.Add(opcItemBrowser);
            opcItemBrowser.Dock = DockStyle.Fill;
            // Each item click in the browser then updates the pending selection and the Add and
            // Apply buttons through OpcItemClickCallback.
            opcItemBrowser.OpcRegisterCallBack(OpcItemClickCallback);

            // Create new Adapter objects to bind the model data with the GUI controls
            m_NodeNameAdap = new TPNodeNameTextBoxAdapter();
            m_ClsidAdap = new TPNodeNameTextBoxAdapter();

            // The server adapter holds references to the node and CLSID adapters, and its change
            // event is handled by m_OPCServerNameAdap_PropertyChanged.
            m_OpcServerNameAdap = new TPOPCServerAdapter(m_NodeNameAdap , m_ClsidAdap);
            m_OpcServerNameAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(m_OPCServerNameAdap_PropertyChanged);
            
            // Create a facade of the respective control and add the property container.
            m_OpcServerTextBoxFacade = new TextBoxFacade(this.ServerNametextBox);
            // The facade ties the server-name box to the adapter whose PropertyChanged is
            // subscribed above. The node box is bound the same way to its own adapter.
            m_OpcServerTextBoxFacade.Adapter = m_OpcServerNameAdap;

            m_NodeNameTextBoxFacade = new TextBoxFacade(this.NodeNametextBox);
            m_NodeNameTextBoxFacade.Adapter = m_NodeNameAdap;

            // create a system class Table with structure for storing grid data.
            m_TriggerItemsTable.Columns.AddRange(new DataColumn[] {new DataColumn(m_ItemId),
                                                                   new DataColumn(m_Alias),
                                                                   new DataColumn(m_Datatype),
                                                                   new DataColumn(m_TestValue),
                                                                   new DataColumn(m_ConfValue),
                                                                   new DataColumn(m_AccessType)});

            // Update the TriggerItemsTable caption with trigger provider Resx
            m_TriggerItemsTable.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            // Only five captions are set. The AccessType column keeps its column name as its
            // caption, and the grid never shows it.
            m_TriggerItemsTable.Columns[m_ItemId].Caption = "COM_TagIDLabelResX";
            m_TriggerItemsTable.Columns[m_Alias].Caption = "TP_AliaslabelResX";
            m_TriggerItemsTable.Columns[m_Datatype].Caption = "COM_DataTypeResX";
            m_TriggerItemsTable.Columns[m_TestValue].Caption = "TP_TestValuelabelResX";
            m_TriggerItemsTable.Columns[m_ConfValue].Caption = "COM_ConfirmationValueResX";
        }
        #endregion

        #region "Control Events"

        /// <summary>
        /// Runs after the host has set the public properties. It sets the hidden script engine to
        /// the stored language, resets it, sets the Remove state for the current rows and then
        /// fills the UI through UpdateUI.
        /// </summary>
        private void TriggerProvider_Load(object sender, EventArgs e)
        {
            axScriptControl.Language = m_ScriptLang.ToString();
            axScriptControl.Reset();
            axScriptControl.AllowUI = true;
            RemoveButtonStatusCheck();
            UpdateUI();
        }

        /// <summary>
        /// Reacts to a new server name from the adapter. Nothing happens when the server and node
        /// text both equal the stored pair. When a server was already stored, the user is asked
        /// whether to discard the current settings; answering No puts the old server text back and
        /// keeps everything else. Otherwise the settings are reset, the new pair is stored and
        /// shown, and the browser is reloaded for it.
        /// </summary>
        private void m_OPCServerNameAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            var PropertyValue = Convert.ToString(m_OpcServerNameAdap.PropertyValue, CultureInfo.CreateSpecificCulture("en-US"));
            string tempNodeName = NodeNametextBox.Text;
            if ((m_ServerName == PropertyValue) && (m_NodeName == tempNodeName))
                    return;

            if (!String.IsNullOrEmpty(m_ServerName))
            {
                var result = MessageBox.Show(Resources.TP_WarningDiscardDoneSettings, string.Empty,
                    Resources.TP_TriggerproviderResx, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result.MessageBoxDialogResult == MessageBoxDialogResult.No)
                {
                    // Only the box is restored here; the stored fields were never changed, so the
                    // old configuration stays intact.
                    ServerNametextBox.Text = m_ServerName;
                    return;
                }
            }
            // ResetUI also blanks the fields and text boxes, which is why the new server and node
            // are written back after it.
            ResetUI();
            
            m_ServerName = PropertyValue;
            m_NodeName = tempNodeName;
            ServerNametextBox.Text = m_ServerName;
            NodeNametextBox.Text = m_NodeName;

            // The CLSID comes from its adapter, or is empty when there is no adapter.
            string clsId = (m_ClsidAdap != null) ?
            Convert.ToString(m_ClsidAdap.PropertyValue, CommonConstants.FormatProviderCultureInfo) : string.Empty;

            // OK becomes enabled when the server box now holds a non-empty name.
            CheckOkButtonCriteria();
            opcItemBrowser.UpdateOpcdaItemBrowser(m_ServerName, m_NodeName, clsId, m_CoreObject,m_WorkingContext);
        }
        /// <summary>
        /// Follows the same flow as the server handler, but runs when focus leaves the node box. It
        /// reads the server from its box and the node from the sender.
        /// </summary>
        private void NodeNametextBox_Leave(object sender, EventArgs e)
        {
            var serverName = ServerNametextBox.Text;
            var nodeName = ((TextBox)sender).Text;

            if ((m_ServerName == serverName) && (m_NodeName == nodeName))
                return;

            // The prompt is shown only when a server and a node were both stored before, and it is
            // skipped when the stored node is "localhost" and the box was cleared. Example: stored
            // node "localhost" and new text "" skip the dialog, so the settings are reset and the
            // empty node is stored.
            if (!(string.IsNullOrEmpty(m_ServerName) || string.IsNullOrEmpty(m_NodeName)))
            {
                if ((m_NodeName != "localhost") || (!string.IsNullOrEmpty(nodeName)) )
                {
                    if ((nodeName != "localhost") || (!string.IsNullOrEmpty(m_NodeName)))
                    {
                        var result = MessageBox.Show(Resources.TP_WarningDiscardDoneSettings, string.Empty, Resources.TP_TriggerproviderResx, MessageBoxButtons.YesNo);
                        if (result.MessageBoxDialogResult == MessageBoxDialogResult.No)
                        {
                            // Answering No restores the old node text and leaves all stored
                            // settings as they were.
                            NodeNametextBox.Text = m_NodeName;
                            return;
                        }
                    }
                }
            }
            ResetUI();

            m_ServerName = serverName;
            m_NodeName = nodeName;
            ServerNametextBox.Text = m_ServerName;
            NodeNametextBox.Text = m_NodeName;

            // Unlike the server handler, this path calls ToString on the adapter value directly.
            string clsId = (m_ClsidAdap != null) ? m_ClsidAdap.PropertyValue.ToString() : string.Empty;
            opcItemBrowser.UpdateOpcdaItemBrowser(m_ServerName, m_NodeName, clsId, m_CoreObject, m_WorkingContext);
        }

        /// <summary>
        /// Stores the typed transaction-security item when focus leaves the box. No other check is
        /// made.
        /// </summary>
        private void TransactionSecuritytextBox_Leave(object sender, EventArgs e)
        {
            string transSecItem = ((TextBox)sender).Text;
            if (m_TranSecItemName == transSecItem)
                return;

            m_TranSecItemName = transSecItem;
        }

        /// <summary>
        /// Copies the edited grid row's five values into the table row at the same index. Grid row
        /// i and table row i correspond because the grid is always rebuilt from a copy of the table
        /// in the same row order. The AccessType value is not in the grid, so it keeps what Add
        /// set.
        /// </summary>
        private void TriggerProvider_EndEdit(object sender, EditEventArgs e)
        {
            var service = e.RowIdentifiers as IServiceProvider;
            var iRow = service?.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            // Scans the grid rows for the one the event identifies, so that its index can address
            // the table row.
            for (int Row = 0; Row < m_GridOpcItems.Bodies[0].Rows.Count; Row++)
            {
                if (m_GridOpcItems.Bodies[0].Rows[Row] == m_GridOpcItems.Bodies[0].Rows[e.RowIdentifiers])
                {
                    m_TriggerItemsTable.Rows[Row][m_ItemId] = iRow[m_ItemId].PropertyValue;
                    m_TriggerItemsTable.Rows[Row][m_Alias] = iRow[m_Alias].PropertyValue;
                    m_TriggerItemsTable.Rows[Row][m_Datatype] = iRow[m_Datatype].PropertyValue;
                    m_TriggerItemsTable.Rows[Row][m_TestValue] = iRow[m_TestValue].PropertyValue;
                    m_TriggerItemsTable.Rows[Row][m_ConfValue] = iRow[m_ConfValue].PropertyValue;
                }
            }
        }

        /// <summary>
        /// Only a selection of exactly one area is used; any other selection leaves the previous
        /// m_SelectedGridRow in place.
        /// </summary>
        private void SelectionManager_Select(object sender, SelectEventArgs e)
        {
            if (e.SelectedAreas.Count != 1)
            {
                return;
            }
            BrowsableItem iRow = null;
            SelectionDescription description = e.SelectedAreas.SelectionAreaList[0] as SelectionDescription;
            System.Collections.IDictionaryEnumerator enumerator = description.SelectedRowsHash.GetEnumerator();
            // The last key enumerated from SelectedRowsHash is kept, so with several selected rows
            // the chosen one depends on the hash table's enumeration order.
            while (enumerator.MoveNext())
            {
                iRow = enumerator.Key as BrowsableItem;
            }
            // Becomes null when no BrowsableItem was found, which makes Remove fall back to the
            // first table row.
            m_SelectedGridRow = iRow?.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
        }

        private void ApplyItembutton_Click(object sender, EventArgs e)
        {
            // Uses the last browsed item as the transaction-security item, both in the box and in
            // the stored field.
            TransactionSecuritytextBox.Text = m_SelOpcItemId;
            m_TranSecItemName = m_SelOpcItemId;
            // Apply stays disabled until the browser reports another click on an item that is not
            // read-only.
            ApplyItembutton.Enabled = false;
            CheckOkButtonCriteria();
        }

        private void ValidateScriptbutton_Click(object sender, EventArgs e)
        {
            // When ValidateScript throws IdbcsException, which happens when Eval fails, validate
            // stays false. The exception's message is then passed to the failure dialog as its
            // second argument.
            bool validate = false;
            string description = string.Empty;
            try
            {
                validate = ValidateScript();
            }
            catch (IdbcsException idbcse)
            {
                description = idbcse.Message;
            }

            if (validate)
                MessageBox.Show(Resources.TP_ValidateSuccess, description,
                    Resources.TP_ValidateScriptMsgBox, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(Resources.TP_ValidateFailure, description,
                    Resources.TP_ValidateScriptMsgBox, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void AddItembutton_Click(object sender, EventArgs e)
        {
            // Same Item ID can not be used for Trigger provider Item
            foreach (DataRow dr in m_TriggerItemsTable.Rows)
            {
                // Column 0 is the Item ID. An item that is already in the table is ignored, and
                // the table and buttons stay as they are.
                string testItemID = Convert.ToString(dr.ItemArray[0], CommonConstants.FormatProviderCultureInfo);
                if (testItemID == m_SelOpcItemId)
                    return;
            }

            // Create New Alias with TPVar
            string newAlias = "TPVar";
            string variable = null;
            bool aliasFound = false;
            int count;
            // Tries TPVar0, TPVar1, and so on up to the row count, and stops at the first alias no
            // row uses. Example: aliases TPVar0 and TPVar2 give TPVar1. Aliases TPVar0 and TPVar1
            // run the loop out, so count ends at 2 and gives TPVar2. An empty table gives TPVar0.
            for (count = 0; count < m_TriggerItemsTable.Rows.Count; count++)
            {
                variable = newAlias + count;
                aliasFound = false;
                foreach (DataRow dr in m_TriggerItemsTable.Rows)
                {
                    string aliasTemp = Convert.ToString(dr.ItemArray[1], CommonConstants.FormatProviderCultureInfo);
                    if (aliasTemp == variable)
                    {
                        aliasFound = true;
                        break;
                    }
                }
                if (!aliasFound)
                    break;
            }
            // Rebuilt from count because, when the loop runs out, the variable still holds the
            // last alias it tested, not the next one.
            variable = newAlias + count;

            // read write 
            string readWriteString = (m_SelItemAccessRight == m_Readable) ? "<Read Only>" : string.Empty;
            var conDatatype = ServerConnectionManager.SingletonInstance.DataTypeInteger(m_SelOpcItemDataType);
            // The item's data type text is turned into a CanonicalDataType through the connection
            // manager, then into a test-value literal.
            string triggerValue = GetTriggerValue((CanonicalDataType)conDatatype);

            // Add Row in m_TriggerItemsTable
            m_TriggerItemsTable.Rows.Add(m_SelOpcItemId, variable, m_SelOpcItemDataType, triggerValue, readWriteString, m_SelItemAccessRight);
            // Remove the AccessType Column from temp table
            DataTable tempTable = m_TriggerItemsTable.Copy();
            tempTable.Columns.Remove(m_AccessType);
            CommonGrid.UpdateGrid(m_GridOpcItems, tempTable , m_WorkingContext);

            // Add stays disabled until the next browser click, so the same selection cannot be
            // added twice in a row.
            AddItembutton.Enabled = false;
            RemoveButtonStatusCheck();
            CheckOkButtonCriteria();
        }

        private void RemoveItembutton_Click(object sender, EventArgs e)
        {
            // The OK state depends only on the server box, so calling this before the removal
            // gives the same result as calling it after.
            CheckOkButtonCriteria();
            // Handling of all deleting operation
            if (m_SelectedGridRow == null)
            {
                // With no selected grid row, the first table row is removed. An empty table leaves
                // nothing to do.
                if (m_TriggerItemsTable.Rows.Count == 0)
                    return;

                DataRow itemrow = m_TriggerItemsTable.Rows[0];
                m_TriggerItemsTable.Rows.Remove(itemrow);
                DataTable tempTable = m_TriggerItemsTable.Copy();
                tempTable.Columns.Remove(m_AccessType);
                CommonGrid.UpdateGrid(m_GridOpcItems, tempTable, m_WorkingContext);
                RemoveButtonStatusCheck();
                return;
            }

            // Handling of Single Item deleting operation
            string selectedAlias = null;
            // Get the Alias value of selected item
            selectedAlias = m_SelectedGridRow[m_Alias].PropertyValue as string;
            // Removes the first row whose alias equals the selected row's alias. The loop ends
            // right after the removal, so the enumeration never continues over the changed row
            // collection.
            foreach (DataRow dr in m_TriggerItemsTable.Rows)
            {
                if (selectedAlias == Convert.ToString(dr.ItemArray[1], CommonConstants.FormatProviderCultureInfo))
                {
                    m_TriggerItemsTable.Rows.Remove(dr);
                    DataTable updateTable = m_TriggerItemsTable.Copy();
                    updateTable.Columns.Remove(m_AccessType); 
                    CommonGrid.UpdateGrid(m_GridOpcItems, updateTable, m_WorkingContext);
                    break;
                }
            }
            // Disables Remove once the last row is gone.
            RemoveButtonStatusCheck();
        }
        private void Body_GridMouseDoubleClick(object sender, GridMouseEventArgs e)
        {
            if ((m_GridOpcItems != null) &&
                (m_GridOpcItems.Bodies != null) &&
                m_GridOpcItems.Bodies.Count > 0)
            {
                // Puts the double-clicked cell into edit mode. When the edit ends,
                // TriggerProvider_EndEdit copies the values back into the table.
                m_GridOpcItems.Bodies[0].EditCell(e.ColumnIdentifier, e.RowIdentifier, EditModes.MouseEvent);
            }
        }

        //To check whether there is any row present in the grid
        private void RemoveButtonStatusCheck()
        {
            // Handling of Remove Button
            if (m_TriggerItemsTable != null)
            {
                // Remove is usable only while the table has rows. A null table leaves the button
                // state unchanged.
                if (m_TriggerItemsTable.Rows.Count > 0)
                {
                    RemoveItembutton.Enabled = true;
                }
                else
                {
                    RemoveItembutton.Enabled = false;
                }
            }
        }

        private void VBScriptRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The VBScript list matches the JScript list entry by entry (= and ==, <> and !=, AND
            // and &&), so a combo index picks the same operation in either language. Keep it in
            // the same order as the copy in UpdateUI.
            m_LogicalPatternArray = new string[] { "=", "<",
                ">", "<=", ">=",
                "<>", "+", "-", "*",
                "/", "AND", "OR", "NOT"};

            m_ScriptLang = ScriptingLanguage.VBScript;
            // The engine language follows the radio button, so ValidateScript evaluates in the
            // chosen syntax.
            axScriptControl.Language = m_ScriptLang.ToString();
        }

        private void JScriptRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            m_LogicalPatternArray = new string[] { "==", "<",
                ">", "<=", ">=",
                "!=", "+", "-", "*",
                "/", "&&", "||", "!" };
            m_ScriptLang = ScriptingLanguage.JScript;
            axScriptControl.Language = m_ScriptLang.ToString();
        }

        private void LogicalPatterncomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo items come from a resource string, while the inserted text comes from
            // m_LogicalPatternArray, so both lists must be in the same order. An index outside the
            // 13-entry array is ignored. Example: index 10 appends AND under VBScript and && under
            // JScript.
            int selectedIndex = LogicalPatterncomboBox.SelectedIndex;
            if (m_LogicalPatternArray == null || selectedIndex < 0 || selectedIndex >= m_LogicalPatternArray.Length)
                return;
            TriggerConditiontextBox.AppendText(m_LogicalPatternArray[selectedIndex]);
        }

        private void TriggerConditiontextBox_TextChanged(object sender, EventArgs e)
        {
            // A condition made only of whitespace counts as empty. The language radios stay
            // enabled only while the condition is empty, so the language cannot change under an
            // expression written for the other one.
            bool isTriggerTextEmpty = (string.IsNullOrEmpty(TriggerConditiontextBox.Text.Trim()));
            VBScriptRadioButton.Enabled = isTriggerTextEmpty;
            JScriptRadioButton.Enabled = isTriggerTextEmpty;
            ValidateScriptbutton.Enabled = !isTriggerTextEmpty;
            // The raw text, not the trimmed text, is stored as the expression.
            m_TriggerExpression = TriggerConditiontextBox.Text;
            CheckOkButtonCriteria();
        }
        #endregion

        #region "Functions"
        /// <summary>
        /// Fills the UI from the stored fields: localized texts, the operator list, the grid,
        /// button states, text boxes, the browser, the language and the expression.
        /// </summary>
        private void UpdateUI()
        {
            OPCSettingsgroupBox.MultiLanguageText = Resources.TP_OPCSettingsGroupBoxResX;
            OPCServerNamelabel.MultiLanguageText = Resources.TP_OPCServerNamelabelResX;
            NodeNamelabel.MultiLanguageText = Resources.OPCDA_NodeNameLabelResX;
            TransactionSecruitylabel.MultiLanguageText = Resources.COM_ItemForTransactionSecurityResX;
            ApplyItembutton.MultiLanguageText = Resources.TP_ApplyItembuttonResX;

            TriggerConfiggroupBox.MultiLanguageText = Resources.TP_TriggerConfiggroupBoxResX;
            AddItembutton.MultiLanguageText = Resources.TP_AddItembuttonResX;
            RemoveItembutton.MultiLanguageText = Resources.TP_RemoveItembuttonResX;

            TriggerConditiongroupBox.MultiLanguageText = Resources.TP_TriggerConditiongroupBoxResX;
            VBScriptRadioButton.MultiLanguageText = Resources.TP_VBScriptradioResX;
            JScriptRadioButton.MultiLanguageText = Resources.TP_JScriptradioResX;

            LogicalPatterlabel.MultiLanguageText = Resources.TP_LogicalPatterlabelResX;
            ValidateScriptbutton.MultiLanguageText = Resources.TP_ValidateScriptbuttonResX;

            TriggerConditiontextBox.Text = string.Empty;
            
            LogicalPatterncomboBox.Items.Clear();
            // The combo entries come from one comma-separated resource string, so a comma inside
            // an entry would split it into two items.
            string[] logicalPatternArray = Resources.TP_LogicalPatternsResX.Split (',');

            foreach (string pattern in logicalPatternArray) {
                LogicalPatterncomboBox.Items.Add(pattern);
            }

            // Remove the AccessType Column from temp table
            DataTable tempTable;
            tempTable = m_TriggerItemsTable.Copy();
            tempTable.Columns.Remove(m_AccessType);        

            // The grid is built from the copy, so it shows five columns while the table keeps the
            // access right.
            m_GridOpcItems = CommonGrid.CreateGrid(tempTable, m_WorkingContext);
            // Events are wired only when the grid, its body, its first body and the selection
            // manager all exist. Otherwise the grid is not shown, and edits, selection and
            // double-clicks are not tracked.
            if ((m_GridOpcItems != null) && (m_GridOpcItems.BaseControl != null) &&
                  (m_GridOpcItems.Body != null) && (m_GridOpcItems.Bodies.Count > 0) &&
                  (m_GridOpcItems.Bodies[0] != null) && (m_GridOpcItems.Body.SelectionManager != null))
            {
                TriggerItemsPanel.Controls.Add(m_GridOpcItems.BaseControl);
                m_GridOpcItems.BaseControl.Dock = DockStyle.Fill;               
                m_GridOpcItems.Body.GridMouseDoubleClick += new MouseDoubleClickEventHandler(Body_GridMouseDoubleClick);
                m_GridOpcItems.Bodies[0].EndEdit += new EditEventHandler(TriggerProvider_EndEdit);
                m_GridOpcItems.Body.SelectionManager.Select += new SelectedEventHandler(SelectionManager_Select);
            }

            // These buttons start disabled. A browser click enables Add and Apply, and a non-empty
            // condition enables Validate.
            ApplyItembutton.Enabled = false;
            AddItembutton.Enabled = false;
            ValidateScriptbutton.Enabled = false;

            ServerNametextBox.Text = m_ServerName;
            NodeNametextBox.Text = m_NodeName;
            TransactionSecuritytextBox.Text = m_TranSecItemName;
            
            // The browser is loaded only when a server is already stored, using the CLSID from the
            // CLSID adapter.
            if (!string.IsNullOrEmpty(m_ServerName))
            {
                opcItemBrowser.UpdateOpcdaItemBrowser(m_ServerName, m_NodeName, ClsId, m_CoreObject, m_WorkingContext);
            }
            
            // Any language other than VBScript selects JScript. Checking a radio button can also
            // run its CheckedChanged handler, which sets the same array and the engine language.
            if (m_ScriptLang == ScriptingLanguage.VBScript)
            {
                VBScriptRadioButton.Checked = true;
                m_LogicalPatternArray = new string[] {"=", "<",
                ">", "<=", ">=",
                "<>", "+", "-", "*",
                "/", "AND", "OR", "NOT"};
            }
            else
            {
                m_LogicalPatternArray = new string[] {"==", "<",
                ">", "<=", ">=",
                "!=", "+", "-", "*",
                "/", "&&", "||", "!" };
                JScriptRadioButton.Checked = true;
            }

            // Restores the stored expression. A non-empty expression locks the language choice and
            // enables Validate, the same state its TextChanged handler sets.
            TriggerConditiontextBox.Text = m_TriggerExpression;
            if (!string.IsNullOrEmpty(m_TriggerExpression))
            {
                VBScriptRadioButton.Enabled = false;
                JScriptRadioButton.Enabled = false;
                ValidateScriptbutton.Enabled = true;
            }
        }

        /// <summary>
        /// Clears everything tied to the current server: the table rows and grid, the button
        /// states, and the stored server, node, transaction item and expression along with their
        /// boxes. It also clears the condition text and the combo box, and points the browser at no
        /// server. Callers that switch servers write the new server and node back afterwards.
        /// </summary>
        private void ResetUI()
        {
            // Clear the Grid data table
            m_TriggerItemsTable.Rows.Clear();
            // Remove the AccessType Column from temp table
            DataTable tempTable;
            tempTable = m_TriggerItemsTable.Copy();
            tempTable.Columns.Remove(m_AccessType);
            CommonGrid.UpdateGrid(m_GridOpcItems, tempTable, m_WorkingContext);

            ApplyItembutton.Enabled = false;
            AddItembutton.Enabled = false;
            ValidateScriptbutton.Enabled = false;

            m_ServerName = string.Empty;
            m_NodeName = string.Empty;
            m_TranSecItemName = string.Empty;
            m_TriggerExpression = string.Empty;
            ServerNametextBox.Text = string.Empty;
            NodeNametextBox.Text = string.Empty;
            TransactionSecuritytextBox.Text = string.Empty;
            
            // Clearing a condition that held text also re-enables the language radios through the
            // TextChanged handler.
            TriggerConditiontextBox.Text = string.Empty;
            LogicalPatterncomboBox.ResetText();
            opcItemBrowser.UpdateOpcdaItemBrowser("", "", "", m_CoreObject, m_WorkingContext);
        }

        /// <summary>
        /// Checks the condition by running it in the script engine with each alias bound to its
        /// test value. It returns false for a blank condition, for an assignment the engine
        /// rejects, or for a result that does not convert to Boolean, and otherwise returns the
        /// Boolean result. Errors from evaluating the condition itself are rethrown wrapped in
        /// IdbcsException.
        /// </summary>
        private bool ValidateScript()
        {
            // Reset discards the code and variables from earlier runs, so aliases of removed rows
            // are no longer defined.
            axScriptControl.Reset();

            //Empty Trigger Condition
            if (string.IsNullOrEmpty(TriggerConditiontextBox.Text.Trim()))
            {
                return false;
            }

            
            // Trigger Provider variables added as  Variable = Value
            foreach (DataRow dr in m_TriggerItemsTable.Rows)
            {
                // Column 1 holds the alias and column 3 the test value. A row missing either one
                // is not defined, so a condition that uses that alias fails in Eval.
                string variable = Convert.ToString(dr.ItemArray[1], CommonConstants.FormatProviderCultureInfo);
                string triggerValue = Convert.ToString(dr.ItemArray[3], CommonConstants.FormatProviderCultureInfo);
                if ( (!string.IsNullOrEmpty(variable)) && (!string.IsNullOrEmpty(triggerValue)))
                {
                    StringBuilder aliasBuilder = new StringBuilder();
                    aliasBuilder.Append(variable);
                    aliasBuilder.Append(" = ");
                    aliasBuilder.Append(triggerValue);

                    try
                    {
                        // Example: alias TPVar0 with test value true gives the statement "TPVar0 =
                        // true", which gives the variable that value before the condition is
                        // evaluated.
                        axScriptControl.ExecuteStatement(aliasBuilder.ToString());
                    }
                    catch (COMException )
                    {
                        return false;
                    }
                }
            }

            object resultScript = null;
            try
            {
                // The whole condition text is evaluated as one expression in the language set on
                // the engine.
                resultScript = axScriptControl.Eval(TriggerConditiontextBox.Text);
            }
            catch (Exception ex)
            {
                throw new IdbcsException(string.Empty, ex);
            }

            //True condition
            var valuedb = false;
            try
            {
                // Example: "TPVar0 = true" in VBScript evaluates to True, so validation succeeds.
                // A numeric result converts to true when it is not zero, and a text result such as
                // "abc" raises FormatException, which gives false.
                valuedb = System.Convert.ToBoolean(resultScript, CommonConstants.FormatProviderCultureInfo);
            }
            catch (System.InvalidCastException)
            {
                // Not a simple type.
                return false;
            }
            catch (System.FormatException)
            {
                // Text that does not read as a boolean.
                return false;
            }

            return valuedb;
        }

        private string GetTriggerValue(CanonicalDataType datatype)
        {
            // Maps a canonical data type to the literal stored as the test value, which
            // ValidateScript later assigns to the alias. String and date types get a quoted
            // literal so it reads as a string in the script. Types with no literal here yield an
            // empty value, and validation skips such rows.
            string returnstring = string.Empty;
            switch (datatype)
            {
                case CanonicalDataType.Vtempty:
                    returnstring = string.Empty;
                    break;
                case CanonicalDataType.Vtnull:
                    returnstring = string.Empty;
                    break;
                case CanonicalDataType.Vti2:
                    returnstring = "22";
                    break;
                case CanonicalDataType.Vti4:
                    returnstring = "22444";
                    break;
                case CanonicalDataType.Vtr4:
                    returnstring = "123.444";
                    break;
                case CanonicalDataType.Vtr8:
                    returnstring = "3555.4994";
                    break;
                case CanonicalDataType.Vtcy:
                    returnstring = "23.99";
                    break;
                case CanonicalDataType.Vtdate:
                    returnstring = "\"03.02.1978\"";
                    break;
                case CanonicalDataType.Vtbstr:
                    returnstring = "\"TestValue\"";
                    break;
                case CanonicalDataType.Vtdispatch:
                    returnstring = string.Empty;
                    break;
                case CanonicalDataType.Vterror:
                    returnstring = string.Empty;
                    break;
                case CanonicalDataType.Vtbool:
                    returnstring = "true";
                    break;
                case CanonicalDataType.Vtvariant:
                    returnstring = "Variant";
                    break;
                case CanonicalDataType.Vtunknown:
                    returnstring = string.Empty;
                    break;
                case CanonicalDataType.Vtdecimal:
                    returnstring = "-55";
                    break;
                case CanonicalDataType.Unknown:
                    returnstring = string.Empty;
                    break;
                case CanonicalDataType.Vti1:
                    returnstring = "-55";
                    break;
                case CanonicalDataType.Vtui1:
                    returnstring = "55";
                    break;
                case CanonicalDataType.Vtui2:
                    returnstring = "66";
                    break;
                case CanonicalDataType.Vtui4:
                    returnstring = "77";
                    break;
                case CanonicalDataType.Vti8:
                    returnstring = "-55";
                    break;
                case CanonicalDataType.Vtui8:
                    returnstring = "335";
                    break;
                case CanonicalDataType.Vtint:
                    returnstring = "-5553";
                    break;
                case CanonicalDataType.Vtuint:
                    returnstring = "66434";
                    break;
                default:
                    returnstring = string.Empty;
                    break;
            }
            return returnstring;
        }

        /// <summary>
        /// Callback function for OpcdaItemBrowser
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="accessRights"></param>
        /// <param name="dataType"></param>
        /// <param name="array"></param>
        public void OpcItemClickCallback(string itemId, string accessRights, string dataType, bool array)
        {
            // Called by the browser on each item click. It stores the id and data type for later
            // use by Add and Apply.
            m_SelOpcItemId = itemId;
            m_SelOpcItemDataType = dataType;
            // Maps the browser's access text to 1, 2 or 3; any other text gives 0.
            switch (accessRights)
            {
                case "readable":
                    m_SelItemAccessRight = m_Readable;
                    break;
                case "writable":
                    m_SelItemAccessRight = m_Writable;
                    break;
                case "readWritable":
                    m_SelItemAccessRight = m_ReadWrite;
                    break;
                default:
                    m_SelItemAccessRight = 0;
                    break;
            }

            // Add is enabled for every clicked item, and Apply for every item that is not
            // read-only (1). Only Apply, UpdateUI and ResetUI turn Apply off again, so a later
            // click on a read-only item leaves its current state.
            AddItembutton.Enabled = true;
            if (m_SelItemAccessRight != m_Readable)
                ApplyItembutton.Enabled = true;
        }

        private void CheckOkButtonCriteria()
        {
            // Does nothing when the host has not registered a callback.
            if (m_OkButtonStateChangeInvoke == null)
            {
                return;
            }

            // Only the server box decides the OK state: text enables it and an empty box disables
            // it. The node and the trigger items play no part.
            if (!string.IsNullOrEmpty(ServerNametextBox.Text))
            {
                m_OkButtonStateChangeInvoke(true);
            }
            else
            {
                m_OkButtonStateChangeInvoke(false);
            }
        }
        #endregion

        #region "Dispose"

        /// <summary>
        /// Clean up the window data.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_OpcServerNameAdap != null)
                {
                    // Detaching with a new delegate instance works because delegate removal
                    // matches on target and method, so the handler attached in the constructor is
                    // removed.
                    m_OpcServerNameAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(m_OPCServerNameAdap_PropertyChanged);
                }

                // The grid handlers are detached only when the grid, its body and its bodies
                // exist. Each handler is removed under the same kind of check used when it was
                // attached.
                if ((m_GridOpcItems != null) && 
                    (m_GridOpcItems.Body != null) && 
                    (m_GridOpcItems.Bodies != null)) 
                {
                    if (m_GridOpcItems.Bodies.Count > 0)
                    {
                        m_GridOpcItems.Bodies[0].EndEdit -= new EditEventHandler(TriggerProvider_EndEdit);
                    }
                    if (m_GridOpcItems.Body.SelectionManager != null)
                    {
                        m_GridOpcItems.Body.SelectionManager.Select -= new SelectedEventHandler(SelectionManager_Select);
                    }
                    m_GridOpcItems.Body.GridMouseDoubleClick -= new MouseDoubleClickEventHandler(Body_GridMouseDoubleClick);
                    
                    // The grid is disposed here because this control created it in UpdateUI.
                    m_GridOpcItems.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
