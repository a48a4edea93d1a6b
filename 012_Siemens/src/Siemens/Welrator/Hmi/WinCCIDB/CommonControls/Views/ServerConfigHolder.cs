/*
 * Builds a user control for choosing a database type and entering a connection string, for either
 * a consumer or a provider, with headings for a static or a dynamic database. The constructor gets
 * the core object's property container and fills in an empty connection string from the stored
 * database type. It then tags the radio buttons and text box with property paths and passes the
 * control and container to a ViewAdapter. It also listens to the database-type property so the
 * lower group box heading follows the selected type, embeds a ServerConfiguration view for the
 * same core object, and sets the localized texts through UpdateUI. Dispose releases the adapter
 * and the nested view and removes the change handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Welrator.Hmi.WinCCIDB.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views
{
    /// <summary>
    /// View to show server configuration of variablemanagement.
    /// </summary>
    public partial class ServerConfigHolder : Siemens.Automation.UI.Controls.UserControl
    {
        #region Members

        /// <summary>
        /// Flag to indicate whether to instantiate a consumer or provider.
        /// </summary>
        private bool m_IsConsumer = false;

        /// <summary>
        /// Flag to indicate whether DB is Dynamic or Static
        /// </summary>
        private bool m_IsDynDB = false;
                
        /// <summary>
        /// Used to maintain a link between the widgets & properties. 
        /// This needs to be kept live as long as control needs the connections.
        /// </summary>
        private ViewAdapter m_ViewAdapter = null;

        /// <summary>
        /// Enhanced Database Options enum property adapter
        /// </summary>
        IPropertyAdapter m_DatabaseOptionsAdap = null;

        /// <summary>
        /// Server Configuration View
        /// </summary>
        private ServerConfiguration m_ServerConfig = null;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="isConsumer">Whether it is an OleDb consumer.</param>
        /// <param name="isDynDB">Whether the database is dynamic.</param>
        /// <param name="coreObject">CoreObject Instance</param>
        public ServerConfigHolder(bool isConsumer, bool isDynDB, ICoreObject coreObject)
        {
            // InitializeComponent must run first, because every control used below is created
            // there.
            InitializeComponent();

            #region Construct Member variables
            // Store whether the instance is a consumer/provider
            m_IsConsumer = isConsumer;

            // Store whether the instance is dynamic/static 
            m_IsDynDB = isDynDB;
          
            // When no container is found, the whole binding block is skipped: no tags, no
            // ViewAdapter and no change handler. m_DatabaseOptionsAdap then stays null, so the
            // configuration group box keeps its designer heading, although the nested view and the
            // localized texts are still set up.
            IPropertyContainer container = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObject);
            if (null != container)
            {
                // Initialize connection string
                // connection string will be initialize for first time so that its get write into object
                if (null != coreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false) &&
                    (string.IsNullOrEmpty((coreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false) as IDatabaseProviderConsumerData).ConnectionStr)))
                {
                    // The connection string is filled in only when the attribute set exists, its
                    // ConnectionStr is null or empty, and the container exposes that property. The
                    // value comes from SetConnectionString, called with the stored DatabaseEnum
                    // and the current empty string, and it is written through the property
                    // adapter, not through the attribute set.
                    if (null != container["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.ConnectionStr"])
                    {
                        // build connection string from database type
                        // store connection string into object.
                        container["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.ConnectionStr"].PropertyValue =
                       ServerConnectionManager.SingletonInstance.SetConnectionString((coreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false) as IDatabaseProviderConsumerData).DatabaseEnum,
                            (coreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false) as IDatabaseProviderConsumerData).ConnectionStr);
                    }
                }


                // Tag Initialization
                MSAccessRadioButton.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IDatabaseAttributesExt.DatabaseOption" + "##" + DatabaseOptions.MSAccess.ToString();
                // Each option tag joins the DatabaseOption property path and an option name with
                // "##". For example, the SQL Server button gets
                // "...IDatabaseAttributesExt.DatabaseOption##MSSQL", because an enum's ToString
                // returns its member name.
                MSSQLRadioButton.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IDatabaseAttributesExt.DatabaseOption" + "##" + DatabaseOptions.MSSQL.ToString();
                MySQLRadioButton.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IDatabaseAttributesExt.DatabaseOption" + "##" + DatabaseOptions.MySQL.ToString();
                OracleDBRadioButton.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IDatabaseAttributesExt.DatabaseOption" + "##" + DatabaseOptions.Oracle.ToString();
                // The text box is tagged with a separate HiddenPwdConnectionString path, not with
                // the ConnectionStr property filled in above.
                ConnStrTextBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IDatabaseAttributesExt.HiddenPwdConnectionString";

                // Create facades
                m_ViewAdapter = new ViewAdapter();
                // CreateFacades is called only after every tag is assigned. m_ViewAdapter is kept
                // in a field so it lives until Dispose, as its field comment requires.
                m_ViewAdapter.CreateFacades(this, container);

                // Store Tag(PropertyDefinition) Adapter Reference

                m_DatabaseOptionsAdap = container["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.DatabaseEnum"];

                // The container may not hold a DatabaseEnum adapter. In that case no handler is
                // attached and the group box heading is never refreshed from the model.
                if (null != m_DatabaseOptionsAdap)
                {
                    // Each change of the database type re-runs SetConfigurationGroupBoxHeader.
                    // This subscription is removed again in Dispose.
                    m_DatabaseOptionsAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(DatabaseOptionsAdap_PropertyChanged);
                }

            }

            #endregion Construct Member Variables

            #region User controls Initialization

            // The nested view is created for the same core object even when no container was
            // found.
            m_ServerConfig = new ServerConfiguration(coreObject);
            ServerConfigurationGroupBox.Controls.Add(m_ServerConfig);
            // The view sits 35 pixels down inside the group box, which leaves the top strip of the
            // box free.
            m_ServerConfig.Location = new Point(0, 35);
       
            #endregion User controls Initialization
            
            // Update UI
            UpdateUI();

        }

        #endregion Constructors
     
        #region Private Method


        /// <summary>
        /// Method to Update UI.
        /// </summary>
        private void UpdateUI()
        {
            // database selection button
            MSAccessRadioButton.MultiLanguageText = new MultiLanguageString(@"DB_MicrosoftAccessResX", @"Siemens.Welrator.Hmi.WinCCIDB.Common", @"Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            MSSQLRadioButton.MultiLanguageText = new MultiLanguageString(@"DB_MicrosoftSQLServerResX", @"Siemens.Welrator.Hmi.WinCCIDB.Common", @"Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            OracleDBRadioButton.MultiLanguageText = new MultiLanguageString(@"DB_OracleDatabaseResX", @"Siemens.Welrator.Hmi.WinCCIDB.Common", @"Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            // Every text here is given as a resource key plus the same two resource-location
            // strings. The MySQL button's designer text "MySQL ODBC" gets the key DB_MySQLResX
            // here.
            MySQLRadioButton.MultiLanguageText = new MultiLanguageString(@"DB_MySQLResX", @"Siemens.Welrator.Hmi.WinCCIDB.Common", @"Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

            ConnectionStringGroupBox.MultiLanguageText = new MultiLanguageString(@"COM_ConnectionStringResX", @"Siemens.Welrator.Hmi.WinCCIDB.Common", @"Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
           
            // Set Headings               
            if (m_IsConsumer == true)
            {
                // The type group box title depends only on m_IsConsumer, while the header label
                // depends on both flags. For example, a consumer with a static database gets
                // DB_OLEDBConsumersResX and DB_ConsumerConfigResX.
                DatabaseTypeGroupBox.MultiLanguageText = new MultiLanguageString(@"DB_OLEDBConsumersResX", @"Siemens.Welrator.Hmi.WinCCIDB.Common", @"Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
              
                if (m_IsDynDB == true)
                {
                    ConfigurationHeaderLabelResX.MultiLanguageText = new MultiLanguageString(@"DB_DyConsumerConfigResX", @"Siemens.Welrator.Hmi.WinCCIDB.Common", @"Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
                }
                else
                {
                    ConfigurationHeaderLabelResX.MultiLanguageText = new MultiLanguageString(@"DB_ConsumerConfigResX", @"Siemens.Welrator.Hmi.WinCCIDB.Common", @"Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
                }

            }
            else
            {
                // In the provider case, a dynamic provider gets DB_OLEDBProvidersResX together
                // with DB_DyProviderConfigResX.
                DatabaseTypeGroupBox.MultiLanguageText = new MultiLanguageString(@"DB_OLEDBProvidersResX", @"Siemens.Welrator.Hmi.WinCCIDB.Common", @"Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
              
                if (m_IsDynDB == true)
                {
                    ConfigurationHeaderLabelResX.MultiLanguageText = new MultiLanguageString(@"DB_DyProviderConfigResX", @"Siemens.Welrator.Hmi.WinCCIDB.Common", @"Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
                }
                else
                {
                    ConfigurationHeaderLabelResX.MultiLanguageText = new MultiLanguageString(@"DB_ProviderConfigResX", @"Siemens.Welrator.Hmi.WinCCIDB.Common", @"Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
                }

            }
          
            // The configuration group box heading is set last, from the current database type, and
            // the change handler updates it later.
            SetConfigurationGroupBoxHeader();
        }

        /// <summary>
        /// Method to set server configuration groupbox header according to database type
        /// </summary>
        private void SetConfigurationGroupBoxHeader()
        {
            // Does nothing when the constructor found no container or no DatabaseEnum adapter.
            if (null != m_DatabaseOptionsAdap)
            {
                // PropertyValue is unboxed directly to DatabaseOptions, so the adapter must hold a
                // value of that enum type. Each known option maps to the same resource key that
                // its radio button uses.
                switch ((DatabaseOptions)m_DatabaseOptionsAdap.PropertyValue)
                {
                    case DatabaseOptions.MSAccess:
                        {
                            ServerConfigurationGroupBox.MultiLanguageText = new MultiLanguageString(@"DB_MicrosoftAccessResX", @"Siemens.Welrator.Hmi.WinCCIDB.Common", @"Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
                        }
                        break;
                    case DatabaseOptions.MSSQL:
                        {
                            ServerConfigurationGroupBox.MultiLanguageText = new MultiLanguageString(@"DB_MicrosoftSQLServerResX", @"Siemens.Welrator.Hmi.WinCCIDB.Common", @"Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
                        }
                        break;
                    case DatabaseOptions.MySQL:
                        {
                            ServerConfigurationGroupBox.MultiLanguageText = new MultiLanguageString(@"DB_MySQLResX", @"Siemens.Welrator.Hmi.WinCCIDB.Common", @"Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
                        }
                        break;
                    case DatabaseOptions.Oracle:
                        {
                            ServerConfigurationGroupBox.MultiLanguageText = new MultiLanguageString(@"DB_OracleDatabaseResX", @"Siemens.Welrator.Hmi.WinCCIDB.Common", @"Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
                        }
                        break;

                    // Any other option value leaves the current heading as it is, which at first
                    // is the designer text.
                    default:
                        break;
                }
            }
        }

        #endregion Private Method

        /// <summary>
        /// Method to listen database option change event to update the server configuration groupbox header
        /// </summary>
        private void DatabaseOptionsAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Runs on every DatabaseEnum change, so the group box heading keeps following the
            // model value.
            SetConfigurationGroupBoxHeader();
        }

        #region protected Method
        /// <summary>
        /// Cleanup all used resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();

                // The adapter is released here, so the links between the controls and the
                // properties end with this control.
                if (null != m_ViewAdapter)
                {
                    m_ViewAdapter.Dispose();
                }
                if (null != m_ServerConfig)
                {
                    m_ServerConfig.Dispose();
                }

                if (null != m_DatabaseOptionsAdap)
                {
                    // Unsubscribing with a new delegate works because two delegates are equal when
                    // they wrap the same method on the same instance. Removing the handler keeps
                    // the adapter from calling into this control after disposal.
                    m_DatabaseOptionsAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(DatabaseOptionsAdap_PropertyChanged);
                }
            }
            // base.Dispose runs whether or not disposing is true, after this class's own cleanup.
            base.Dispose(disposing);
        }
        #endregion protected Method
    }
}
