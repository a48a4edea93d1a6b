using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;


namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views
{
    public partial class ColumnMapping : Siemens.Automation.UI.Controls.UserControl
    {
        private ColumnBrowser m_ColumnBrowser;
        private ViewAdapter m_ViewAdapter;
        private IPropertyAdapter m_TableAdap;
        private IDatabaseProviderConsumerData m_ProviderConfig;

        /// <summary>
        /// Constructor for ColumnMapping. 
        /// Common constructor for Daim DB Connection View, DB Job, Database connection and 
        /// Alarm Providers. Has the functionality to view and edit 
        /// providers config and map columns to them.
        /// </summary>
        /// <param name="coreObject">ICoreObject having attribute</param>
        /// <param name="workingContext">IWorkingContext that stores information about the context of the running operation.</param>
        /// <param name="resourceId">Indicates resourceId for GroupBox Headers.</param>
        public ColumnMapping(ICoreObject coreObject, IWorkingContext workingContext, string resourceId, bool isConsumer)
        {
            InitializeComponent();

            // A null core object yields only the schema and table group box with no column
            // browser, no table adapter and no grid updates.
            if(null != coreObject)
            {
                //Find the current core config object
                ICoreObject coreConfigObj = null;
                DatabaseOptions databaseType = DatabaseOptions.MSAccess;

                if (isConsumer)
                {
                    coreConfigObj = CommonHelper.SingletonInstance.ConsumerConfigFromConsumerConnection(coreObject);

                    // This container comes from the consumer config object, as in the second
                    // constructor.
                    IPropertyContainer consumerConfigPropContainer =
                        CommonHelper.SingletonInstance.RetrievePropertyContainer(coreConfigObj);
                    if (null != consumerConfigPropContainer)
                    {
                        //Fetch Table name properties from property container
                        IPropertyAdapter schemaAdap =
                            consumerConfigPropContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISchemaName.Schema"];
                        m_TableAdap = consumerConfigPropContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITableName.Table"];

                        //Facade for Schema combo
                        ComboBoxFacade schemaComboFacade = new ComboBoxFacade(this.SchemaComboBox);
                        // Consumer combos get their own adapters bound to the consumer config, so
                        // schema and table choices are written to that config rather than to the
                        // connection.
                        schemaComboFacade.Adapter = new SchemaComboAdapter(coreConfigObj, schemaAdap, null);

                        //Facade for Table combo
                        ComboBoxFacade tableComboFacade = new ComboBoxFacade(this.TableComboBox);
                        tableComboFacade.Adapter = new TableComboAdapter(coreConfigObj, schemaAdap, m_TableAdap, null);
                    }
                }
                else
                {
                    //Fetch connection object
                    ICoreObject coreConnObj = coreObject.GetParent();

                    if (null != coreConnObj)
                    {
                        IPropertyContainer propContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreConnObj);
                        if (null != propContainer)
                        {
                            //Assign Schema and Table Tag in View UI
                            SchemaComboBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISchemaName.Schema";
                            TableComboBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITableName.Table";

                            //Facades for Schema and Table combos
                            m_ViewAdapter = new ViewAdapter();
                            // CreateFacades is given the combo Tags set just above, so the Tags
                            // must be assigned before this call.
                            m_ViewAdapter.CreateFacades(this, propContainer);

                            m_TableAdap = propContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITableName.Table"];
                        }
                    }
                    //Required in case ofalarm configs
                    coreConfigObj = CommonHelper.SingletonInstance.ProviderConfigFromProviderConnection(coreObject);
                }
                
                // The handler is attached only when a table adapter was found; Dispose detaches it
                // under the same null check, so both must stay paired or the adapter keeps this
                // control alive.
                if(null != m_TableAdap)
                {
                    //Assign change listener for column grid updation based on schema and table combo.
                    m_TableAdap.PropertyChanged += Table_PropertyChanged;
                }

                //Fetch database type
                if (null != coreConfigObj)
                {
                    m_ProviderConfig =
                        coreConfigObj.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false)
                        as IDatabaseProviderConsumerData;

                    if (null != m_ProviderConfig)
                    {
                        databaseType = m_ProviderConfig.DatabaseEnum;
                    }
                }
                //Create a column browser with empty table
                DataTable dtTable = new DataTable();
                dtTable.Locale = CultureInfo.CreateSpecificCulture("en-US");
                // The browser starts with an empty table and is filled later by UpdateColumnsGrid;
                // it is placed 12 pixels below the connection group box, so with the designer
                // values it begins at Y = 36 + 72 + 12 = 120.
                m_ColumnBrowser = new ColumnBrowser(dtTable, coreObject, workingContext, coreConfigObj);
                this.Controls.Add(m_ColumnBrowser);
                // UpdateUI runs after this and may shift the browser up by the header height, so
                // the browser must exist before UpdateUI is called.
                m_ColumnBrowser.Location = new Point(ConnectionGroupBox.Location.X,
                    ConnectionGroupBox.Location.Y + ConnectionGroupBox.Height + 12);
            }

            //Disable Schema and Table combos in case of DAIM DB Connection
            if(!isConsumer)
            {
                // Outside the consumer case the schema and table are not edited here, so both
                // combos are shown read-only.
                this.SchemaComboBox.Enabled = this.TableComboBox.Enabled = false;
            }

            //Based on resource id, update the UI.
            this.UpdateUI(resourceId);
        }

        /// <summary>
        /// Constructor for ColumnMapping. 
        /// Common constructor for DB Connection, DB Job, Database connection tags and 
        /// Alarm Message Mapping. Has the functionality to browse the database 
        /// for mapping columns to user given properties.
        /// </summary>
        /// <param name="coreObject">ICoreObject having attribute</param>
        /// <param name="workingContext">IWorkingContext that stores information about the context of the running operation.</param>
        /// <param name="resourceId">Indicates resourceId for GroupBox Headers.</param>
        /// <param name="columnAdap">PropertyAdapter for the entry for which the column is mapped.</param>
        /// <param name="dataTypeAdap">PropertyAdapter for the entry for which the datatype of column needs to be mapped.</param>
        public ColumnMapping(ICoreObject coreObject, IWorkingContext workingContext, string resourceId,
            IPropertyAdapter columnAdap, IPropertyAdapter dataTypeAdap, bool isConsumer)
        {
            InitializeComponent();

            ICoreObject coreConn = null;
            if (null != coreObject)
            {
                //Find the current core config object
                ICoreObject coreConfigObj = null;
                DatabaseOptions databaseType = DatabaseOptions.MSAccess;

                if (isConsumer)
                {
                    coreConfigObj = CommonHelper.SingletonInstance.ConsumerConfigFromConsumerConnection(coreObject);

                    IPropertyContainer consumerConfigPropContainer =
                        CommonHelper.SingletonInstance.RetrievePropertyContainer(coreConfigObj);
                    if (null != consumerConfigPropContainer)
                    {
                        //Fetch Table name properties from property container
                        IPropertyAdapter schemaAdap =
                            consumerConfigPropContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISchemaName.Schema"];
                        m_TableAdap = consumerConfigPropContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITableName.Table"];

                        //Facade for Schema combo
                        ComboBoxFacade schemaComboFacade = new ComboBoxFacade(this.SchemaComboBox);
                        schemaComboFacade.Adapter = new SchemaComboAdapter(coreConfigObj, schemaAdap, null);

                        //Facade for Table combo
                        ComboBoxFacade tableComboFacade = new ComboBoxFacade(this.TableComboBox);
                        tableComboFacade.Adapter = new TableComboAdapter(coreConfigObj, schemaAdap, m_TableAdap, null);
                    }
                }
                else
                {
                    //Fetch connection object
                    ICoreObject coreConnObj = coreObject.GetParent();

                    if (null != coreConnObj)
                    {
                        //Retrieve connection object of type ICoreObject
                        coreConn = coreConnObj.GetParent();

                        // The property container comes from the parent, while coreConn holds the
                        // grandparent.
                        IPropertyContainer propContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreConnObj);
                        if (null != propContainer)
                        {
                            //Assign Schema and Table Tag in View UI
                            SchemaComboBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISchemaName.Schema";
                            TableComboBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITableName.Table";

                            //Facades for Schema and Table combos
                            m_ViewAdapter = new ViewAdapter();
                            m_ViewAdapter.CreateFacades(this, propContainer);
                            
                            m_TableAdap = propContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITableName.Table"];
                        }
                    }
                    //Required in case ofalarm configs
                    coreConfigObj = CommonHelper.SingletonInstance.ProviderConfigFromProviderConnection(coreObject);
                }

                if (null != m_TableAdap)
                {
                    //Assign change listener for column grid updation based on schema and table combo.
                    m_TableAdap.PropertyChanged += Table_PropertyChanged;
                }

                //Fetch database type
                if (null != coreConfigObj)
                {
                    m_ProviderConfig =
                        coreConfigObj.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false)
                        as IDatabaseProviderConsumerData;

                    if (null != m_ProviderConfig)
                    {
                        databaseType = m_ProviderConfig.DatabaseEnum;
                    }
                }
                //Create a column browser with empty table
                DataTable dtTable = new DataTable();
                dtTable.Locale = CultureInfo.CreateSpecificCulture("en-US");
                // Unlike the first constructor, this browser also gets the column, data type and
                // table adapters, so a column chosen in the grid can be written back to the mapped
                // entry.
                m_ColumnBrowser = new ColumnBrowser(dtTable, coreObject, workingContext, columnAdap, dataTypeAdap, 
                    m_TableAdap, null, coreConfigObj);
                this.Controls.Add(m_ColumnBrowser);
                m_ColumnBrowser.Location = new Point(ConnectionGroupBox.Location.X, 
                    ConnectionGroupBox.Location.Y + ConnectionGroupBox.Height + 12); 
            }

            //Disable Schema and Table combos in case of DAIM DB Connection
            if (!isConsumer)
            {
                this.SchemaComboBox.Enabled = this.TableComboBox.Enabled = false;
            }

            //Based on resource id, update the UI.
            this.UpdateUI(resourceId);
        }

        /// <summary>
        /// Updates the grid with columns from the database based on Schema and Table name 
        /// passed in the propertyadapter.
        /// </summary>
        private void UpdateColumnsGrid()
        {
            if (null != m_ProviderConfig)
            {
                //Fetch the DatabaseSchema table from the database
                string connectionString =
                        m_ProviderConfig.ConnectionStr;
                DatabaseOptions databaseType = m_ProviderConfig.DatabaseEnum;
                DataTable dtTable = new DataTable();
                dtTable.Locale = CultureInfo.CreateSpecificCulture("en-US");

                // With no provider config, no table adapter or no table value, the grid is left as
                // it is rather than cleared, so it keeps whatever columns it last showed.
                if (null != m_TableAdap && null != m_TableAdap.PropertyValue)
                {
                    try
                    {
                        // The lookup uses the provider's stored connection string and database
                        // type, so a change of connection only shows up after the next table
                        // change or load.
                        dtTable =
                            ServerConnectionManager.SingletonInstance.ColumnsList(databaseType, connectionString, m_TableAdap.PropertyValue.ToString(), true);
                        // A null result leaves the previous grid contents in place instead of
                        // emptying the grid.
                        if (null != dtTable)
                        {
                            m_ColumnBrowser.UpdateGrid(dtTable);
                        }
                    }
                    catch (IdbcsException)
                    {
                        // A connection failure while reading columns is swallowed here, so opening
                        // the panel against an unreachable database leaves the grid unchanged
                        // instead of raising an error.
                        dtTable = null;
                    }
                }
            }            
        }

        private void UpdateUI(string resourceId)
        {
            //If resourceId is empty
            if (string.IsNullOrEmpty(resourceId))
            {
                //Make Provider Header Label on top invisible
                this.ProviderHeaderLabelResX.Visible = false;

                //Adjust the locations of Connection Groupbox and Column browser
                this.ConnectionGroupBox.Location = new Point(this.ConnectionGroupBox.Location.X,
                    this.ConnectionGroupBox.Location.Y - this.ProviderHeaderLabelResX.Size.Height);
                // The browser exists only when a core object was passed; without one only the
                // group box moves up.
                if (null != this.m_ColumnBrowser)
                {
                    this.m_ColumnBrowser.Location = new Point(this.m_ColumnBrowser.Location.X,
                        this.m_ColumnBrowser.Location.Y - this.ProviderHeaderLabelResX.Size.Height);
                }
            }
            else
            {
                //Set the resource for Header Label on top
                ProviderHeaderLabelResX.MultiLanguageText =
                    new MultiLanguageString(resourceId, "Siemens.Welrator.Hmi.WinCCIDB.Common",
                        "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            }
            
            //Update the resources for Schema and Table combos
            SchemaLabel.MultiLanguageText =
                    new MultiLanguageString("COM_SchemaLabelResX",
                        "Siemens.Welrator.Hmi.WinCCIDB.Common",
                        "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            TableLabel.MultiLanguageText =
                    new MultiLanguageString("COM_TableLabelResX",
                        "Siemens.Welrator.Hmi.WinCCIDB.Common",
                        "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

            //Update the group box header
            ConnectionGroupBox.MultiLanguageText =
                    new MultiLanguageString("DB_ConnectionConfigLabelResX",
                        "Siemens.Welrator.Hmi.WinCCIDB.Common",
                        "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
        }

        /// <summary>
        /// Any change to the table property reloads the grid, so the columns always follow the
        /// table currently stored in the model.
        /// </summary>
        private void Table_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            UpdateColumnsGrid();
        }

        /// <summary>
        /// The grid is filled on Load rather than in the constructor, so the database is queried
        /// only once the control is shown, not when it is built.
        /// </summary>
        private void ColumnMapping_Load(object sender, EventArgs e)
        {
            //Update the Columns grid based on table selected
            UpdateColumnsGrid();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The view adapter, column browser and table handler are released below on every call,
            // including the finalizer path where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            //Dispose View and Data Adapters
            if(null != m_ViewAdapter)
            {
                m_ViewAdapter.Dispose();
            }
            if(null != m_ColumnBrowser)
            {
                m_ColumnBrowser.Dispose();
            }
            if(null != m_TableAdap)
            {
                // Detaching here stops a later table change from reaching this control after it
                // has been disposed.
                m_TableAdap.PropertyChanged -= Table_PropertyChanged;
            }

            base.Dispose(disposing);
        }
    }
}
