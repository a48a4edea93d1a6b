using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views
{
    /// <summary>
    /// This class represents the control control available for archive connection and snapshot connection.
    /// It enables to select the attributes for value and timestamp.
    /// </summary>
    /// <remarks> This class contains methods to update the grid and open combo box for new dialog or edit an entry.
    /// This class also includes structures and members of the class with their definitions.
    /// </remarks>
    public partial class ColumnBrowser : Siemens.Automation.UI.Controls.UserControl
    {
        #region Private Fields

        /// <summary>
        /// internal Data table field.
        /// </summary>
        private DataTable m_ColumnData;

        /// <summary>
        ///  internal IcoreObject field.
        /// </summary>
        private ICoreObject m_CoreObject;

        /// <summary>
        /// internal Iworkingcontext field.
        /// </summary>
        private IWorkingContext m_WorkingContext;

        /// <summary>
        /// internal ViewAdapter field.
        /// </summary>
        private ViewAdapter m_ViewAdapter;

        /// <summary>
        /// internal Grid field.
        /// </summary>
        private Grid m_ColumnGrid;

        /// <summary>
        ///  internal IpropertyAdapter field for Name.
        /// </summary>
        private IPropertyAdapter m_ConnectionNameAdapter;

        /// <summary>
        /// internal IpropertyAdapter field for column name.
        /// </summary>
        private IPropertyAdapter m_ColumnNameAdap;

        /// <summary>
        /// internal IpropertyAdapter field for datatype.
        /// </summary>
        private IPropertyAdapter m_DataTypeAdap;

        /// <summary>
        /// internal Ipropertyadapter for selected row.
        /// </summary>
        private IPropertyAdapter m_SelectedRowAdap;

        /// <summary>
        /// internal string field for selected row values.
        /// </summary>
        private string m_SelectedRowvalue;

        /// <summary>
        /// For Tr UTF-8 property. If user changes this property then view should be regenerated.
        /// </summary>
        private IPropertyAdapter m_IsutfFileFormatAdap;

        /// <summary>
        /// Grid creator used to build and update the column grid.
        /// </summary>
        private CommonGrid m_GridCreator;

        /// <summary>
        /// m_CsvColumnsLocalAdap.
        /// </summary>
        private CsvColumnsComboAdapter m_CsvColumnsLocalAdap;

        #endregion

        #region Public Constructor

        /// <summary>
        /// Initializes a new instance of the ColumnBrowser class.
        /// </summary>
        /// <param name="columnData"> Init the local m_ColumnData.</param>
        /// <param name="coreObject">Used to retrieve CoreObject attributes.</param>
        /// <param name="workingContext">To set the working context.</param>
        /// <param name="dataTypeList">The data type list.</param>
        public ColumnBrowser(DataTable columnData, ICoreObject coreObject, IWorkingContext workingContext, string[] dataTypeList)
        {
            // Three constructors share the same order: the designer controls must exist before the
            // grid is added to ColumnGridPanel and before facades bind to the text and combo
            // boxes, so InitializeComponent always runs first.
            InitializeComponent();
            m_CoreObject = coreObject;
            m_WorkingContext = workingContext;
            // The false flag is passed for every connection that is not a CSV consumer; only the
            // consumer constructor passes true for CSV sources.
            m_GridCreator = new CommonGrid(m_WorkingContext, false);
            // UpdateGrid returns false when no view name is found or when grid creation throws,
            // and in that case the grid is never added to the panel and no selection handler is
            // attached.
            if (UpdateGrid(columnData))
            {
                ColumnGridPanel.Controls.Add(m_ColumnGrid);
                m_ColumnGrid.Dock = DockStyle.Fill;
                m_ColumnGrid.Body.SelectionManager.Select += new SelectedEventHandler(this.ColumnGrid_SelectionChanged);
                // Multi-row selection is set after the Select handler is attached, so the handler
                // must cope with a selection event that carries more than one row.
                m_ColumnGrid.Body.SelectionManager.SelectionMode = Siemens.Automation.UI.Controls.Grid.SelectionMode.MultiRow;
            }

            #region    Adapters creation for Controls

            if (coreObject != null)
            {
                IPropertyAdapter dataTypeAdap = null;
                IPropertyAdapter tableComboAdap = null;
                // When the core object has no property container, every adapter below stays null,
                // and the data type combo is then bound to a null data type adapter.
                IPropertyContainer iicoreObjectPropertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObject);
                if (iicoreObjectPropertyContainer != null)
                {
                    tableComboAdap = iicoreObjectPropertyContainer[ModelConstants.TableName];
                    ColumnNameTextBox.Tag = ModelConstants.ColumnName;
                    dataTypeAdap = iicoreObjectPropertyContainer[ModelConstants.DataType];

                    #region All adapters instatiation
                    m_ConnectionNameAdapter = iicoreObjectPropertyContainer[ModelConstants.CoreAttributeName];
                    m_SelectedRowAdap = iicoreObjectPropertyContainer[ModelConstants.SelectedIndex];

                    m_ViewAdapter = new ViewAdapter();
                    // The view adapter creates facades for this control from the container;
                    // Dispose releases it, so it must be created only once per instance.
                    m_ViewAdapter.CreateFacades(this, iicoreObjectPropertyContainer);
                    #endregion
                }

                ComboBoxFacade dataTypeComboBoxFacade = new ComboBoxFacade(DataTypeComboBox);
                // This constructor binds the data type combo to a fixed list, while the overload
                // that takes a connection string provider builds the list from that provider.
                dataTypeComboBoxFacade.Adapter = new ConnectionDataTypeAdapter(dataTypeAdap, dataTypeList);

                // Passing a null table adapter is allowed; TimeStampControlBinding then falls back
                // to the table attribute of the consumer configuration.
                this.TimeStampControlBinding(coreObject, tableComboAdap);
            }

            #endregion

            #region    Append Event Handlers for All Data Bound Controls.

            // Nothing is subscribed when the container lacks a selected index attribute; Dispose
            // checks for null before unsubscribing for the same reason.
            if (m_SelectedRowAdap != null)
            {
                m_SelectedRowAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(SelectedRowAdap_PropertyChanged);
            }

            // check for column grid and informs that grid can be dragged or dropped
            if (m_ColumnGrid != null && m_ColumnGrid.Body != null)
            {
                m_ColumnGrid.Body.GridDragDrop.AllowDrag = true;
                m_ColumnGrid.Body.BaseControl.AllowDrop = true;
                m_ColumnGrid.Body.GridDragDrop.BeginDrag += new GridBeginDragEventArgs(this.GridDragDrop_BeginDrag);
            }
            #endregion

            // Captions are set last so that the resource texts replace the designer placeholder
            // keys such as "DB_ColumnsResX".
            UpdateUI();
        }

        /// <summary>
        /// Initializes a new instance of the ColumnBrowser class.
        /// </summary>
        /// <param name="columnData"> Init the local m_ColumnData.</param>
        /// <param name="coreObject">Used to retrieve CoreObject attributes.</param>
        /// <param name="workingContext">To set the working context.</param>
        /// <param name="connStrProvider">provider connection.</param>
        public ColumnBrowser(DataTable columnData, ICoreObject coreObject, IWorkingContext workingContext, ICoreObject connStrProvider)
        {
            InitializeComponent();
            m_CoreObject = coreObject;
            m_WorkingContext = workingContext;
            m_GridCreator = new CommonGrid(m_WorkingContext, false);

            if (UpdateGrid(columnData))
            {
                ColumnGridPanel.Controls.Add(m_ColumnGrid);
                m_ColumnGrid.Dock = DockStyle.Fill;
                m_ColumnGrid.Body.SelectionManager.Select += new SelectedEventHandler(this.ColumnGrid_SelectionChanged);
                m_ColumnGrid.Body.SelectionManager.SelectionMode = Siemens.Automation.UI.Controls.Grid.SelectionMode.MultiRow;
            }

            #region    Adapters creation for Controls

            if (coreObject != null)
            {
                IPropertyAdapter dataTypeAdap = null;
                IPropertyAdapter tableComboAdap = null;
                IPropertyContainer iicoreObjectPropertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObject);
                if (iicoreObjectPropertyContainer != null)
                {
                    tableComboAdap = iicoreObjectPropertyContainer[ModelConstants.TableName];
                    ColumnNameTextBox.Tag = ModelConstants.ColumnName;
                    dataTypeAdap = iicoreObjectPropertyContainer[ModelConstants.DataType];

                    #region All Adapters Instatiation
                    m_ConnectionNameAdapter = iicoreObjectPropertyContainer[ModelConstants.CoreAttributeName];
                    m_SelectedRowAdap = iicoreObjectPropertyContainer[ModelConstants.SelectedIndex];

                    m_ViewAdapter = new ViewAdapter();
                    m_ViewAdapter.CreateFacades(this, iicoreObjectPropertyContainer);
                    #endregion
                }

                ComboBoxFacade dataTypemboBoxFacade = new ComboBoxFacade(DataTypeComboBox);
                // The two null arguments leave the table and timestamp inputs of
                // DataTypeComboAdapter unset, so the types come only from connStrProvider and the
                // data type attribute.
                dataTypemboBoxFacade.Adapter = new DataTypeComboAdapter(connStrProvider, null, dataTypeAdap, null);

                this.TimeStampControlBinding(coreObject, tableComboAdap);
            }

            #endregion

            #region    Append Event Handlers for All Data Bound Controls.

            if (m_SelectedRowAdap != null)
            {
                m_SelectedRowAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(SelectedRowAdap_PropertyChanged);
            }

            // check for column grid and informs that grid can be dragged or dropped
            if (m_ColumnGrid != null && m_ColumnGrid.Body != null)
            {
                m_ColumnGrid.Body.GridDragDrop.AllowDrag = true;
                m_ColumnGrid.Body.BaseControl.AllowDrop = true;
                m_ColumnGrid.Body.GridDragDrop.BeginDrag += new GridBeginDragEventArgs(this.GridDragDrop_BeginDrag);
            }

            #endregion

            UpdateUI();
        }

        /// <summary>
        /// Consumer Connection constructor.
        /// Initializes a new instance of the ColumnBrowser class.
        /// </summary>
        /// <param name="columnData"> Init the local m_ColumnData.</param>
        /// <param name="coreObject">Used to retrieve CoreObject attributes.</param>
        /// <param name="workingContext">To set the working context.</param>
        /// <param name="columnAdap"> Init the local m_ColumnNameAdap.</param>
        /// <param name="dataTypeAdap"> Init the local m_DataTypeAdap.</param>
        /// <param name="tableAdap"> Used in DataTypeComboAdapter passed as paramter.</param>
        /// <param name ="dataTypeList">when tableAdap is null it will return persistd datatype eg VT_Double.</param>
        /// <param name ="providerConsObj">provide connection of sister connection implementing IGenericDB interface.</param>
        public ColumnBrowser(DataTable columnData, ICoreObject coreObject, IWorkingContext workingContext, IPropertyAdapter columnAdap, IPropertyAdapter dataTypeAdap, IPropertyAdapter tableAdap, string[] dataTypeList, ICoreObject providerConsObj)
        {
            InitializeComponent();
            // The table is stored before UpdateGrid runs; UpdateGrid may still replace it with a
            // rebuilt two-column table.
            this.m_ColumnData = columnData;
            this.m_CoreObject = coreObject;
            this.m_WorkingContext = workingContext;
            // With a null core object or working context this constructor builds nothing: no grid,
            // no adapters, no bindings and no captions.
            if (coreObject != null && workingContext != null)
            {
                // Types are compared by full name, so only an exact CSVConsumerConnectionData
                // matches; a derived type falls into the else branch.
                if (coreObject.GetObjectType().FullName == typeof(CSVConsumerConnectionData).FullName)
                {
                    m_GridCreator = new CommonGrid(m_WorkingContext, true);
                    IPropertyContainer cosObjectPropertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(CommonHelper.SingletonInstance.ConsumerConfigFromConsumerConnection(coreObject));
                    if (cosObjectPropertyContainer != null)
                    {
                        // Stored so that rewriting the CSV file in the double-click handler can
                        // choose UTF-8 instead of ASCII.
                        m_IsutfFileFormatAdap = cosObjectPropertyContainer[ModelConstants.IsUtfFileFormat];
                    }
                }
                else
                {
                    m_GridCreator = new CommonGrid(m_WorkingContext, false);
                }

                // passed adapter init to local adapter
                m_ColumnNameAdap = columnAdap;
                // These adapters receive the column name and data type whenever a grid row is
                // selected; either one may be null, and then that write is skipped.
                m_DataTypeAdap = dataTypeAdap;

                // populates grid based on passed datatable
                if (UpdateGrid(columnData))
                {
                    ColumnGridPanel.Controls.Add(m_ColumnGrid);
                    m_ColumnGrid.Dock = DockStyle.Fill;

                    // subscribe grid event
                    m_ColumnGrid.Body.SelectionManager.Select += new SelectedEventHandler(this.ColumnGrid_SelectionChanged);

                    m_ColumnGrid.Body.SelectionManager.SelectionMode = Siemens.Automation.UI.Controls.Grid.SelectionMode.MultiRow;
                }

                // get container from core object to bind facade
                IPropertyContainer iPropertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObject);
                if (iPropertyContainer != null)
                {
                    m_ConnectionNameAdapter = iPropertyContainer[ModelConstants.CoreAttributeName];
                    m_SelectedRowAdap = iPropertyContainer[ModelConstants.SelectedIndex];
                }

                ComboBoxFacade dataTypeComboBoxFacade = new ComboBoxFacade(DataTypeComboBox);
                // The provider-based list is used only when a table adapter is given and no
                // explicit list is passed; in every other case the passed list is used, even if it
                // is null.
                if (tableAdap != null && dataTypeList == null)
                {
                    dataTypeComboBoxFacade.Adapter = new DataTypeComboAdapter(providerConsObj, null, dataTypeAdap, null);
                }
                else
                {
                    dataTypeComboBoxFacade.Adapter = new ConnectionDataTypeAdapter(m_DataTypeAdap, dataTypeList);
                }

                // control bind to adapter
                TextBoxFacade columnNameFacade = new TextBoxFacade(ColumnNameTextBox);
                // The column name text box is bound directly to the caller's adapter here, whereas
                // the other constructors only tag the box with the attribute id.
                columnNameFacade.Adapter = m_ColumnNameAdap;

                TimeStampControlBinding(coreObject, tableAdap);

                // subscribe data for grid
                if (m_SelectedRowAdap != null)
                {
                    m_SelectedRowAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(SelectedRowAdap_PropertyChanged);
                }

                // check for column grid and informs that grid can be dragged or dropped
                if ((m_ColumnGrid != null) && (m_ColumnGrid.Body != null))
                {
                    m_ColumnGrid.Body.GridDragDrop.AllowDrag = true;
                    m_ColumnGrid.Body.BaseControl.AllowDrop = true;
                    m_ColumnGrid.Body.GridDragDrop.BeginDrag += new GridBeginDragEventArgs(this.GridDragDrop_BeginDrag);
                    // Adding a column by double-click is wired only for CSV consumer connections,
                    // because the handler writes to the CSV file on disk.
                    if (coreObject.GetObjectType().FullName == typeof(CSVConsumerConnectionData).FullName)
                    {
                        m_ColumnGrid.Body.GridMouseDoubleClick += new MouseDoubleClickEventHandler(ColumnGridBody_GridMouseDoubleClick);
                    }
                }

                this.UpdateUI();
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// This methods handles Binding of Time Controls.
        /// </summary>
        /// <param name="coreObject">Used to retrieve CoreObject attributes.</param>
        /// <param name="tableComboAdap">Adapter of the table attribute.</param>
        private void TimeStampControlBinding(ICoreObject coreObject, IPropertyAdapter tableComboAdap)
        {
            // The consumer configuration may be null; the condition below then hides the timestamp
            // controls instead of binding them.
            ICoreObject consumerCoreObject = CommonHelper.SingletonInstance.ConsumerConfigFromConsumerConnection(coreObject);

            // The type name check is a case-insensitive substring test in a fixed culture, so any
            // type whose full name contains "consumer" passes it, and the configuration must also
            // carry the IColumnTimeStamp attribute set.
            if (coreObject.GetObjectType().FullName.ToLower(CultureInfo.CreateSpecificCulture(CommonConstants.EnusCultureInfo)).Contains("Consumer".ToLower(CultureInfo.CreateSpecificCulture(CommonConstants.EnusCultureInfo)))
                && consumerCoreObject != null && consumerCoreObject.GetAttributeSet(typeof(IColumnTimeStamp), false) != null)
            {
                IPropertyContainer consumerConnnProp = CommonHelper.SingletonInstance.RetrievePropertyContainer(consumerCoreObject);
                if (consumerConnnProp != null)
                {
                    // An adapter passed in by the caller takes precedence; the consumer's own
                    // table attribute is used only as a fallback.
                    if (tableComboAdap == null && consumerConnnProp[ModelConstants.TableName] != null)
                    {
                        tableComboAdap = consumerConnnProp[ModelConstants.TableName];
                    }

                    #region Adapters Creation for Time Controls
                    // This facade is later overridden by activeChkBoxFacade, which wraps the same
                    // check box with an adapter that depends on the timestamp column.
                    CheckBoxFacade activeCheckBoxFacade = new CheckBoxFacade(ActiveCheckBox);
                    activeCheckBoxFacade.Adapter = consumerConnnProp[ModelConstants.TimeStampColumnActive];
                    IPropertyAdapter timecolComboAdap = consumerConnnProp[ModelConstants.ColumnForTimeStamp];
                    IPropertyAdapter activeCheckBoxAdap = consumerConnnProp[ModelConstants.TimeStampColumnActive];
                    #endregion

                    ComboBoxFacade timestampColComboFacade = new ComboBoxFacade(TimeStampColumnsComboBox);
                    CheckBoxFacade activeChkBoxFacade = new CheckBoxFacade(ActiveCheckBox);

                    if (consumerCoreObject.GetObjectType().FullName != typeof(CSVConsumerData).FullName)
                    {
                        // Database consumers list the timestamp columns from the selected table,
                        // so the combo adapter needs the table adapter.
                        ColumnsComboAdapter tscolComboAdapter = new ColumnsComboAdapter(consumerCoreObject, tableComboAdap, timecolComboAdap, activeCheckBoxAdap, true);
                        timestampColComboFacade.Adapter = tscolComboAdapter;
                        activeChkBoxFacade.Adapter = new ActiveAdapter(tscolComboAdapter, activeCheckBoxAdap, tableComboAdap);
                    }
                    else
                    {
                        IPropertyAdapter csvFileNameAdap = consumerConnnProp[ModelConstants.SelectedCsvFileName];
                        // CSV consumers take the columns from the file named by the file name
                        // attribute; the adapter is kept in a field so it can be refreshed after a
                        // column is appended to the file.
                        m_CsvColumnsLocalAdap = new CsvColumnsComboAdapter(consumerCoreObject, timecolComboAdap, activeCheckBoxAdap, csvFileNameAdap);
                        CsvColumnTimeStampActiveAdapter csvTimeStampAdap = new CsvColumnTimeStampActiveAdapter(consumerCoreObject, activeCheckBoxAdap, csvFileNameAdap);
                        timestampColComboFacade.Adapter = m_CsvColumnsLocalAdap;
                        activeChkBoxFacade.Adapter = csvTimeStampAdap;
                    }
                }
            }
            else
            {
                // Connections without timestamp support hide the whole timestamp row: the label,
                // the combo box and the Active check box.
                this.TimeStampLabel.Visible = false;
                this.TimeStampColumnsComboBox.Visible = false;
                this.ActiveCheckBox.Visible = false;
            }
        }

        /// <summary>
        /// This method populates combo box based on the user defined filter.
        /// </summary>
        /// <param name="filterValue">Used for filtering values.</param>
        /// <returns>returns a boolean value based on the validation condition.</returns>
        private bool PopulateGrid(string filterValue)
        {
            // Returns true only when a view name exists and no ArgumentException or
            // OutOfMemoryException was thrown; a null context or core object also gives false.
            string viewName = string.Empty;
            try
            {
                // Check the null object to generate grid
                if ((m_WorkingContext != null) && (m_CoreObject != null))
                {
                    // Local variable used to identify the view
                    viewName = CommonHelper.GetViewName(m_CoreObject);

                    // check weather view is active or not.
                    if (!string.IsNullOrEmpty(viewName))
                    {
                        if (string.IsNullOrEmpty(filterValue))
                        {
                            if (m_ColumnGrid != null && m_ColumnGrid.Body != null)
                            {
                                // The existing grid is updated in place so that the handlers
                                // attached to its body stay connected.
                                m_GridCreator.UpdateGrid(m_ColumnGrid, m_ColumnData, m_WorkingContext, m_CoreObject, true);  // method to update the grid using grid creator
                            }
                            else
                            {
                                // The grid is created here only on the first unfiltered call;
                                // filtered calls never create it.
                                m_ColumnGrid = m_GridCreator.CreateGrid(m_ColumnData, m_WorkingContext, m_CoreObject, viewName, true);  // Initializes the grid
                            }
                        }
                        else
                        {
                            // Builds a prefix match. For example, the filter ab'c gives
                            // "[ColumnNameColumn] LIKE 'ab''c*'", which matches names that start
                            // with ab'c.
                            string filterColumnStr = "[" + CommonConstants.ColumnNameColumn + "] LIKE '" + EscapeLikeValue(filterValue) + "*'";   // filter the column starting with entry
                            DataView dataView = new DataView(m_ColumnData);
                            // An invalid filter expression throws here and is absorbed by the
                            // ArgumentException handler, which leaves the grid as it was.
                            dataView.RowFilter = filterColumnStr;
                            if (m_ColumnGrid != null && m_ColumnGrid.Body != null)
                            {
                                // ToTable copies the matching rows, so the grid shows a snapshot
                                // and m_ColumnData is not changed by filtering.
                                m_GridCreator.UpdateGrid(m_ColumnGrid, dataView.ToTable(), m_WorkingContext, m_CoreObject, true);
                            }
                        }

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (ArgumentException)
            {
                viewName = string.Empty;
            }
            catch (OutOfMemoryException)
            {
                viewName = string.Empty;
            }

            return false;
        }

        /// <summary>
        /// Escapes a value so that it is matched literally inside a LIKE pattern of a row filter.
        /// </summary>
        /// <param name="value">The value to escape.</param>
        /// <returns>The escaped value.</returns>
        private static string EscapeLikeValue(string value)
        {
            // Throws on a null value; PopulateGrid calls this only after IsNullOrEmpty has
            // returned false.
            StringBuilder escaped = new StringBuilder(value.Length);
            foreach (char character in value)
            {
                // In a DataView LIKE pattern, * and % are wildcards and brackets are special, so
                // each is wrapped in brackets to match literally. For example, a*b becomes a[*]b.
                if (character == '*' || character == '%' || character == '[' || character == ']')
                {
                    escaped.Append('[').Append(character).Append(']');
                }
                else if (character == '\'')
                {
                    // A single quote would end the string literal of the filter, so it is doubled.
                    // For example, O'Neil becomes O''Neil.
                    escaped.Append("''");
                }
                else
                {
                    escaped.Append(character);
                }
            }

            return escaped.ToString();
        }

        /// <summary>
        /// This methods is used to update the UI.
        /// </summary>
        private void UpdateUI()
        {
            ColumnBrowserGroupBox.MultiLanguageText = new MultiLanguageString("DB_ColumnsResX", CommonConstants.CommonAssembly, CommonConstants.CommonResources);
            ColumnsFilterLabel.MultiLanguageText = new MultiLanguageString("DB_FilterResX", CommonConstants.CommonAssembly, CommonConstants.CommonResources);
            DataTypeLabel.MultiLanguageText = new MultiLanguageString(ResourceIds.ComDataTypeColonResX, CommonConstants.CommonAssembly, CommonConstants.CommonResources);
            ColumnForDataValueLabel.MultiLanguageText = new MultiLanguageString(CommonConstants.COM_ColumnForDataValueResX, CommonConstants.CommonAssembly, CommonConstants.CommonResources);
            TimeStampLabel.MultiLanguageText = new MultiLanguageString(CommonConstants.COM_ColumnForTimeStampColonResX, CommonConstants.CommonAssembly, CommonConstants.CommonResources);
            ActiveCheckBox.MultiLanguageText = new MultiLanguageString(CommonConstants.COM_ActiveLabelResX, CommonConstants.CommonAssembly, CommonConstants.CommonResources);
        }

        #endregion

        #region Public Method

        /// <summary>
        /// This method updates the grid with datatable passed.
        /// </summary>
        /// <param name="columnsDataTable">Define local DataTable.</param>
        /// <returns>returns true/false.</returns>
        public bool UpdateGrid(DataTable columnsDataTable)
        {
            // A null table is rejected before any state changes, so the constructors fail here
            // instead of building an empty grid.
            if (columnsDataTable == null)
            {
                throw new ArgumentNullException(nameof(columnsDataTable));
            }

            // A table that does not already have the expected browser layout is treated as a
            // schema: each of its columns becomes one row of name and CLR type name.
            if (!columnsDataTable.Columns.Contains(CommonConstants.ColumnNameColumn) || !columnsDataTable.Columns.Contains(CommonConstants.DataTypeColumn) || columnsDataTable.Columns.Count != CommonConstants.NoOfColumnsColumnBrowser)
            {
                // create new data table
                m_ColumnData = new DataTable();
                m_ColumnData.Columns.Add(CommonConstants.ColumnNameColumn);
                m_ColumnData.Columns.Add(CommonConstants.DataTypeColumn);

                // The captions are resource keys; the grid creator is expected to resolve them to
                // localized headers.
                m_ColumnData.Columns[CommonConstants.ColumnNameColumn].Caption = CommonConstants.COM_ColumnNameLabelResX;
                m_ColumnData.Columns[CommonConstants.DataTypeColumn].Caption = CommonConstants.COM_DataTypeResX;

                // to avoid editing
                m_ColumnData.Columns[CommonConstants.ColumnNameColumn].ReadOnly = true;
                m_ColumnData.Columns[CommonConstants.DataTypeColumn].ReadOnly = true;

                // fill table with previous value
                foreach (DataColumn column in columnsDataTable.Columns)
                {
                    // For example, an Int32 column named Level becomes the row ("Level",
                    // "System.Int32").
                    m_ColumnData.Rows.Add(column.ColumnName, column.DataType.ToString());
                }
            }
            else
            {
                m_ColumnData = columnsDataTable;
            }

            // A fixed locale keeps the LIKE filter and case comparisons independent of the user's
            // culture.
            m_ColumnData.Locale = CultureInfo.CreateSpecificCulture(CommonConstants.EnusCultureInfo);

            // populate grid based on the provided datatable
            return this.PopulateGrid(string.Empty);
        }

        /// <summary>
        /// Adds a new column to the csv file when the add-new-column row of the grid is double clicked.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">GridMouseEventArgs.</param>
        private void ColumnGridBody_GridMouseDoubleClick(object sender, GridMouseEventArgs e)
        {
            try
            {
                string columnNameStr = string.Empty;
                string datatypeName = string.Empty;

                // check null
                if (e.RowIdentifier != null && e.RowIdentifier is IPropertyContainer)
                {
                    IPropertyContainer iPropertyContainer = (IPropertyContainer)e.RowIdentifier;
                    if (iPropertyContainer[CommonConstants.ColumnNameColumn] != null)
                    {
                        // The clicked row is identified by its name and data type; a click outside
                        // a row leaves both values empty.
                        columnNameStr = Convert.ToString(iPropertyContainer[CommonConstants.ColumnNameColumn].PropertyValue, Thread.CurrentThread.CurrentCulture);
                    }

                    if (iPropertyContainer[CommonConstants.DataTypeColumn] != null)
                    {
                        datatypeName = Convert.ToString(iPropertyContainer[CommonConstants.DataTypeColumn].PropertyValue, Thread.CurrentThread.CurrentCulture);
                    }
                }

                // new dialog should not come up when user clicks on <Default Column> in grid
                if (!columnNameStr.Equals(CommonConstants.DefaultColumn) && string.IsNullOrEmpty(datatypeName))
                {
                    // The dialog is created before the file check, but it is shown only when the
                    // CSV file exists.
                    AddNewColumn dialog = new AddNewColumn();

                    // Get attributes from core object.
                    ICoreObject consCoreObj = CommonHelper.SingletonInstance.ConsumerConfigFromConsumerConnection(m_CoreObject);

                    // Both attribute sets are required because the folder comes from one set and
                    // the file name from the other.
                    if (consCoreObj != null && consCoreObj.GetAttributeSet(typeof(ICSVConsumerData), false) != null && consCoreObj.GetAttributeSet(typeof(ICSVConsumerConnectionData), false) != null)
                    {
                        // fetch path and csv file.
                        string pathStr = ((consCoreObj.GetAttributeSet(typeof(ICSVConsumerData), false) as ICSVConsumerData).CSVPath
                            + CommonConstants.BackSlash + (consCoreObj.GetAttributeSet(typeof(ICSVConsumerConnectionData), false) as ICSVConsumerConnectionData).CsvFileName);

                        // open dialog
                        if (File.Exists(pathStr) && dialog.ShowDialog() == DialogResult.OK)
                        {
                            // All lines are read into memory before the same path is opened for
                            // overwrite; the file is truncated when the writer opens.
                            string[] csvData = File.ReadAllLines(pathStr);

                            // identify separator
                            FileSeparator fileSeparator = new FileSeparator();
                            string fileSeparatorStr = CommonConstants.COMMA.ToString(CommonConstants.FormatProviderCultureInfo);
                            // The comma assigned on the line above is always overwritten by the
                            // detected separator.
                            fileSeparatorStr = fileSeparator.FindSeparator().ToString(CommonConstants.FormatProviderCultureInfo);

                            Encoding encoding;
                            // UTF-8 is used only when the consumer's UTF-8 flag is set; otherwise
                            // ASCII is used, and non-ASCII characters already in the file are
                            // written as '?'.
                            if (m_IsutfFileFormatAdap != null && Convert.ToBoolean(m_IsutfFileFormatAdap.PropertyValue, CommonConstants.FormatProviderCultureInfo))
                            {
                                encoding = Encoding.UTF8;
                            }
                            else
                            {
                                encoding = Encoding.ASCII;
                            }

                            using (StreamWriter streamWriter = new StreamWriter(pathStr, false, encoding))
                            {
                                // write existing lines with updated column header.
                                for (int rowCounter = 0; rowCounter < csvData.Length; rowCounter++)
                                {
                                    // Only the header line receives the new column name. For
                                    // example, with ";" the header "Time;Value" becomes
                                    // "Time;Value;Pressure" and the data line "1;2" becomes
                                    // "1;2;", leaving an empty field.
                                    if (rowCounter == 0)
                                    {
                                        // separator should be as per csv file requirements. EG for English its "," for DE its ";".
                                        streamWriter.WriteLine(csvData[rowCounter] + fileSeparatorStr + dialog.ColumnName);
                                    }
                                    else
                                    {
                                        streamWriter.WriteLine(csvData[rowCounter] + fileSeparatorStr);
                                    }
                                }

                                // if blank csv add newline.
                                if (csvData.Length == 0)
                                {
                                    streamWriter.WriteLine(dialog.ColumnName);
                                }

                                // Guarantee m_CsvColumnsLocalAdap is refreshed when the csv file is changed.
                                streamWriter.Close();
                                if (m_CsvColumnsLocalAdap != null)
                                {
                                    // The writer is closed before the refresh, so the rewritten
                                    // content is in the file when the columns are read again.
                                    m_CsvColumnsLocalAdap.Refresh();
                                }

                                // update datatable.
                                if (m_ColumnData != null)
                                {
                                    // update datatable with added column.
                                    m_ColumnData.Rows.RemoveAt(m_ColumnData.Rows.Count - 1);
                                    // New CSV columns are always typed as string.
                                    m_ColumnData.Rows.Add(dialog.ColumnName, "System.String");
                                    m_ColumnData.Rows.Add(Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_AddNewColumnResX, string.Empty);

                                    // populate grid again.
                                    this.PopulateGrid(string.Empty);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Only the listed I/O, data and format exceptions are shown to the user; any other
                // exception is rethrown unchanged.
                if (exception is ArgumentException ||
                          exception is IOException ||
                          exception is DataException ||
                          exception is UnauthorizedAccessException ||
                          exception is SecurityException ||
                          exception is InvalidCastException ||
                          exception is InvalidOperationException ||
                          exception is NotSupportedException ||
                          exception is FormatException)
                {
                    Siemens.Automation.UI.Controls.MessageBox.Show(exception.Message, string.Empty, Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_Message_ErrorResX);
                }
                else
                {
                    throw;
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// This event updates UI on selecting the item in grid.
        /// </summary>
        /// <param name="sender">sender that has fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void ColumnGrid_SelectionChanged(object sender, SelectEventArgs e)
        {
            // IsDisposed is read before the null check, so a null grid throws here rather than
            // being skipped.
            if (!m_ColumnGrid.IsDisposed && m_ColumnGrid != null)
            {
                IPropertyContainer selectedRowPropertyContainer = CommonGrid.SelectedRow(e);

                if (selectedRowPropertyContainer != null && m_CoreObject != null)
                {
                    IServiceProvider coreObjectIserviceProvider = (IServiceProvider)m_CoreObject;

                    // IPropertyContainer for col browser
                    IPropertyContainer columnBrowserPropertyContainer = coreObjectIserviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                    // Every lookup is checked for null first, because the selected row or the
                    // container may lack either attribute.
                    if (columnBrowserPropertyContainer != null && m_ConnectionNameAdapter != null && selectedRowPropertyContainer[CommonConstants.ColumnNameColumn] != null && selectedRowPropertyContainer[CommonConstants.ColumnNameColumn].PropertyValue != null
                        && selectedRowPropertyContainer[CommonConstants.DataTypeColumn] != null && selectedRowPropertyContainer[CommonConstants.DataTypeColumn].PropertyValue != null)
                    {
                        // fetch data type from grid to put into column browser container
                        string dataTypeClr = Convert.ToString(selectedRowPropertyContainer[CommonConstants.DataTypeColumn].PropertyValue, Thread.CurrentThread.CurrentCulture);
                        this.m_SelectedRowvalue = Convert.ToString(selectedRowPropertyContainer[CommonConstants.ColumnNameColumn].PropertyValue, CommonConstants.FormatProviderCultureInfo);

                        // continue if variable are valid here column<DefaultColumn> is default
                        if (this.m_SelectedRowvalue != CommonConstants.DefaultColumn && !string.IsNullOrEmpty(dataTypeClr)
                            && columnBrowserPropertyContainer[ModelConstants.ColumnName] != null
                            && columnBrowserPropertyContainer[ModelConstants.DataType] != null)
                        {
                            // assign value to db property container
                            m_ConnectionNameAdapter.PropertyValue
                                = columnBrowserPropertyContainer[ModelConstants.ColumnName].PropertyValue
                                = m_SelectedRowvalue;

                            // get canonical data type
                            CanonicalDataType canonicalDataType = ServerConnectionManager.SingletonInstance.ClrtoCanonicalDataType(dataTypeClr);

                            // get datatype in string format
                            columnBrowserPropertyContainer[ModelConstants.DataType].PropertyValue
                                = ServerConnectionManager.SingletonInstance.DataTypeString(canonicalDataType);

                            // to avoid invalid data field to connection
                            if (m_DataTypeAdap != null && m_ColumnNameAdap != null
                                && columnBrowserPropertyContainer[ModelConstants.ColumnName].PropertyValue != null && columnBrowserPropertyContainer[ModelConstants.DataType].PropertyValue != null)
                            {
                                // assign value to db property container
                                m_DataTypeAdap.PropertyValue = columnBrowserPropertyContainer[ModelConstants.DataType].PropertyValue;
                                // The caller's adapters are updated last and copy the values just
                                // stored in the container, so both stay in sync.
                                m_ColumnNameAdap.PropertyValue = columnBrowserPropertyContainer[ModelConstants.ColumnName].PropertyValue;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is event updates the grid based on search result in filter .
        /// </summary>
        /// <param name="sender">sender that has fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void ColumnsFilterTextBox_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke; an empty filter restores the full table.
            PopulateGrid(ColumnsFilterTextBox.Text);
        }

        /// <summary>
        /// This event updates selected row in ColumnBrowser.
        /// </summary>
        /// <param name="sender">sender that has fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void ColumnNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // The same handler is attached to DataTypeComboBox.TextChanged; the focus test below
            // keeps programmatic text changes from writing back.
            if (m_ConnectionNameAdapter != null && this.Visible)
            {
                // used to validate the events
                if ((DataTypeComboBox.Focused) || (ColumnNameTextBox.Focused))
                {
                    // validate the selected datatype and xml data
                    if ((m_ColumnGrid != null) && (ServerConnectionManager.SingletonInstance.DataTypeList().Contains(DataTypeComboBox.Text)))
                    {
                        // check selected value with selected value from grid
                        if (!(Convert.ToString(m_ConnectionNameAdapter.PropertyValue, CultureInfo.CreateSpecificCulture(CommonConstants.EnusCultureInfo)) == ColumnNameTextBox.Text.Trim()))
                        {
                            // update the adapter if match not found
                            m_ConnectionNameAdapter.PropertyValue = ColumnNameTextBox.Text.Trim();
                        }
                    }
                    else
                    {
                        // update the adapter with blank string
                        m_ConnectionNameAdapter.PropertyValue = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// This event updates the selected row value to the grid.
        /// </summary>
        /// <param name="sender">sender that has fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void SelectedRowAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            if (m_CoreObject != null)
            {
                IPropertyContainer coreObjectPropertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);

                // check whether coming from OPCProxy Connection. then return
                if (coreObjectPropertyContainer != null && coreObjectPropertyContainer[ModelConstants.IsOpcConnection] != null
                    && coreObjectPropertyContainer[ModelConstants.IsOpcConnection].PropertyValue != null
                    && Convert.ToBoolean(coreObjectPropertyContainer[ModelConstants.IsOpcConnection].PropertyValue, CommonConstants.FormatProviderCultureInfo))
                {
                    return;
                }
            }

            CommonHelper.SingletonInstance.OnDropGridSelection(m_GridCreator, this.m_SelectedRowAdap, this.m_ColumnGrid);
        }

        /// <summary>
        /// It allows the column grid to child control.
        /// </summary>
        /// <param name="sender">object of sender.</param>
        /// <param name="e">BeginDrag event.</param>
        private void GridDragDrop_BeginDrag(object sender, BeginDragEventArgs e)
        {
            // Dragging is offered only for free text editor consumer connections, and never for
            // the default column row.
            if (CommonHelper.SingletonInstance.IsFreeTextEditorConConn(m_CoreObject) && m_SelectedRowvalue != CommonConstants.DefaultColumn)
            {
                // used for nested and ado filter
                if (ColumnNameTextBox != null && !string.IsNullOrEmpty(ColumnNameTextBox.Text))
                {
                    // The grid's own drag is started with no effect so that the text box supplies
                    // the dragged column name with a copy effect.
                    this.m_ColumnGrid.DoDragDrop(ColumnNameTextBox.Text, DragDropEffects.None);
                    this.ColumnNameTextBox.DoDragDrop(ColumnNameTextBox.Text, DragDropEffects.Copy | DragDropEffects.Scroll);
                }
            }
        }
        #endregion

        /// <summary>
        /// A Dispose method.
        /// </summary>
        /// <param name="disposing">boolean variable.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created controls always set components, so cleanup runs only when
            // disposing; the handlers are removed before the grid is disposed.
            if (disposing && (this.components != null))
            {
                if (m_ViewAdapter != null)
                {
                    m_ViewAdapter.Dispose();
                }

                if (m_ColumnGrid != null)
                {
                    if (m_ColumnGrid.Body != null)
                    {
                        if (m_ColumnGrid.Body.SelectionManager != null)
                        {
                            m_ColumnGrid.Body.SelectionManager.Select -= new SelectedEventHandler(this.ColumnGrid_SelectionChanged);
                        }

                        if (m_ColumnGrid.Body.GridDragDrop != null)
                        {
                            m_ColumnGrid.Body.GridDragDrop.BeginDrag -= new GridBeginDragEventArgs(this.GridDragDrop_BeginDrag);
                        }

                        // This is removed even when it was never added; removing a handler that is
                        // not attached has no effect.
                        m_ColumnGrid.Body.GridMouseDoubleClick -= new MouseDoubleClickEventHandler(this.ColumnGridBody_GridMouseDoubleClick);
                    }

                    m_ColumnGrid.Dispose();
                }

                if (m_SelectedRowAdap != null)
                {
                    m_SelectedRowAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(SelectedRowAdap_PropertyChanged);
                }

                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
