/*
 * Builds the OPC DA mapping view: text, combo and check box controls for one item's ID, data type
 * and array flag, plus an item browser docked in a panel. The constructor connects the designer
 * controls to property adapters of the given core object. It reads server name, node name and
 * CLSID from the parent object's settings container and hands them to the browser. Changes to the
 * server or node name re-read all three values and refresh the browser. When the browser reports
 * an item, the item ID, data type and array flag are written back through the adapters. Dispose
 * removes the handlers that the constructor added.
 */
using System;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;

using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views
{
    /// <summary>
    ///OpcDAConnectionMapping adds the item browser and controls to the OPC Mapping Window.
    /// </summary>
    public partial class OpcdaConnectionMapping : Siemens.Automation.UI.Controls.UserControl
    {
        #region variables
        /// <summary>
        /// variable to store the Core object 
        /// </summary>
        private ICoreObject m_CoreObject = null;
 
        /// <summary>
        /// variable to store the OPCDA item browser control 
        /// </summary>
        private OpcdaItemBrowser m_ItemBrowser = null;     

        /// <summary>
        /// non-ui related variables
        /// </summary>
        private ICoreObject m_SettingsCoreObject = null;
        /// <summary>
        /// Passed unchanged to the item browser, both when it is created and on every refresh.
        /// </summary>
        private IWorkingContext m_WorkingContext = null;

        /// <summary>
        /// Adapters supplied by the caller. The callback writes to them directly; the text box and
        /// the combo box are bound to them through facades.
        /// </summary>
        private IPropertyAdapter m_ItemAdapter = null;
        private IPropertyAdapter m_DataTypeAdapter = null;

        /// <summary>
        /// variable to store the OPC DA Property Container 
        /// </summary>
        private IPropertyContainer m_PropertyContainer = null;

        /// <summary>
        /// variable to store the OPC DA mapping settings Property Container 
        /// </summary>
        private IPropertyContainer m_SettingsPropertyContainer = null;

        /// <summary>
        /// variable to store the OPC DA UI Container 
        /// </summary>
        private ViewAdapter m_ViewAdapter = null;

        #endregion

        #region properties

        /// <summary>
        /// OpcdaOpcServerConfigAdapter
        /// </summary>
        private IPropertyAdapter m_OpcdaOpcServerConfigAdapter = null;

        /// <summary>
        /// ClassidConfigAdapter
        /// </summary>
        private IPropertyAdapter m_ClassidConfigAdapter = null;

        /// <summary>
        /// OpcdaNodeNameConfigAdapter
        /// </summary>
        private IPropertyAdapter m_OpcdaNodeNameConfigAdapter = null;

        /// <summary>
        /// Kept in fields, unlike the item and data type facades, which are only locals in the
        /// constructor.
        /// </summary>
        private CheckBoxFacade m_ArrayCheckBoxFacade = null;

        private ArrayTypeCheckBoxAdapter m_ArrayTypeAdapter = null;

        /// <summary>
        /// The three connection strings start empty and stay empty when their settings adapter
        /// cannot be found, so the browser is then created with empty values.
        /// </summary>
        private string m_OpcServerName = string.Empty;

        private string m_OpcServerClassId = string.Empty;

        private string m_OpcdaNodeName = string.Empty;
        #endregion

        #region constants
        //item can be an array
        internal const string OpcItemArrayType = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IArrayType.ArrayType";

        /// <summary>
        /// Same key strings as WhereOpcServerName, WhereOpcServerClassId and WhereOpcServerNodeName
        /// in WhereStatementItems; they are used to index the parent's settings container.
        /// </summary>
        internal const string OpcServerName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.OPCServer";
        internal const string OpcServerClassId = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.CLSID";

        internal const string OpcNodeName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.NodeName";

        #endregion

        #region Constructors
        /// <summary>
        /// constructor to initiate class opcdaConnectionMapping
        /// </summary>
        /// <param name="coreObject">coreobject</param>
        public OpcdaConnectionMapping(ICoreObject coreObject, IWorkingContext workingContext, IPropertyAdapter nameAdapter, IPropertyAdapter datatypeAdapter)
        {
            //initialize the winform
            this.InitializeComponent();

            // InitializeComponent has already run, so the designer controls exist before the
            // facades below wrap them.
            this.m_CoreObject = coreObject;
          
            this.m_WorkingContext = workingContext;

            this.m_ItemAdapter = nameAdapter;
            this.m_DataTypeAdapter = datatypeAdapter;

            // With a null core object no facades or view adapter are created, and the settings
            // lookup below is skipped too, because the settings object is the core object's
            // parent.
            if (this.m_CoreObject != null)
            {
                // Server settings are read from the parent object, not from the mapped item
                // itself.
                this.m_SettingsCoreObject = this.m_CoreObject.GetParent();
                this.m_PropertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(this.m_CoreObject);

                if (this.m_PropertyContainer != null)
                {
                    this.m_ViewAdapter = new ViewAdapter();
                    // The view adapter builds facades for this control from the item's container
                    // and is the only one of them released explicitly in Dispose.
                    this.m_ViewAdapter.CreateFacades(this, this.m_PropertyContainer);

                    // Item (Name)
                    TextBoxFacade itemFacade = new TextBoxFacade(this.ColumnNameTextBox);
                    itemFacade.Adapter = this.m_ItemAdapter;

                    // DataType (ListBox)
                    ComboBoxFacade dataTypeFacade = new ComboBoxFacade(this.DataTypeComboBox);
                    // The combo box gets the caller's data type adapter wrapped together with the
                    // list from ServerConnectionManager's DataTypeList.
                    dataTypeFacade.Adapter = new ConnectionDataTypeAdapter(datatypeAdapter, ServerConnectionManager.SingletonInstance.DataTypeList());

                    //Array checkbox
                    m_ArrayCheckBoxFacade = new CheckBoxFacade(this.ArrayDataTypeCheckBox);
                    // The check box is bound to the ArrayType entry of the item's container, the
                    // same entry that the selection callback sets to true or false.
                    m_ArrayTypeAdapter = new ArrayTypeCheckBoxAdapter(this.m_PropertyContainer[OpcItemArrayType]);
                    m_ArrayCheckBoxFacade.Adapter = m_ArrayTypeAdapter;

                }

            }

            // Update UI
            this.UpdateUI();

           
            if (this.m_SettingsCoreObject != null)
            {
                this.m_SettingsPropertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(this.m_SettingsCoreObject);
                // This checks the settings container it is about to index, so the three adapters
                // stay null when the settings container is null.
                if (this.m_SettingsPropertyContainer != null)
                {
                    this.m_OpcdaOpcServerConfigAdapter = this.m_SettingsPropertyContainer[OpcServerName];
                    this.m_OpcdaNodeNameConfigAdapter = this.m_SettingsPropertyContainer[OpcNodeName];
                    this.m_ClassidConfigAdapter = this.m_SettingsPropertyContainer[OpcServerClassId];
                }
                
            }

            // Only the server name and node name adapters get a change handler; the CLSID is
            // re-read whenever either of them fires.
            if (this.m_OpcdaOpcServerConfigAdapter != null)
            {
                this.m_OpcServerName = this.m_OpcdaOpcServerConfigAdapter.PropertyValue.ToString();
                this.m_OpcdaOpcServerConfigAdapter.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(this.OPCDAServerName_PropertyChanged);

            }

            if (this.m_OpcdaNodeNameConfigAdapter != null)
            {
                this.m_OpcdaNodeName = this.m_OpcdaNodeNameConfigAdapter.PropertyValue.ToString();
                this.m_OpcdaNodeNameConfigAdapter.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(this.OPCDAServerName_PropertyChanged);
            }

            if (this.m_ClassidConfigAdapter != null)
            {
                this.m_OpcServerClassId = this.m_ClassidConfigAdapter.PropertyValue.ToString();
            }

            if (this.m_ItemBrowser == null)
            {
                // Created after the settings have been read, so the browser starts with the
                // current server name, node name and CLSID.
                this.m_ItemBrowser = new OpcdaItemBrowser(this.m_OpcServerName, this.m_OpcdaNodeName, this.m_OpcServerClassId, this.m_CoreObject, m_WorkingContext);
                // The browser reports a chosen item back to this view through this callback.
                this.m_ItemBrowser.OpcRegisterCallBack(OpcItemSelectedCallbackFunc);
                // Docking fills the panel's 792 by 215 area that the designer defined.
                this.OPCDAItemBrowserPanel.Controls.Add(this.m_ItemBrowser);
                this.m_ItemBrowser.Dock = DockStyle.Fill;
            }

            // register evenhandler
            this.ColumnNameTextBox.TextChanged += new EventHandler(this.ColumnNameTextBox_TextChanged);     
                                   
        }

        /// <summary>
        /// OPCDAServerName_PropertyChanged
        /// </summary>
        private void OPCDAServerName_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Handles changes to the server name and to the node name alike. It re-reads all three
            // settings and passes them to the browser, together with the same core object and
            // working context as in the constructor.
            this.m_OpcServerName = this.m_OpcdaOpcServerConfigAdapter.PropertyValue.ToString();
            this.m_OpcdaNodeName = this.m_OpcdaNodeNameConfigAdapter.PropertyValue.ToString();
            // The CLSID falls back to an empty string when its adapter is missing.
            this.m_OpcServerClassId = this.m_ClassidConfigAdapter != null? this.m_ClassidConfigAdapter.PropertyValue.ToString() : string.Empty;
            //update the item browser
            this.m_ItemBrowser.UpdateOpcdaItemBrowser(this.m_OpcServerName, this.m_OpcdaNodeName, this.m_OpcServerClassId, this.m_CoreObject, this.m_WorkingContext);
        }

        /// <summary>
        /// OpcItemSelectedCallbackFunc
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="accessRights"></param>
        /// <param name="argDataType"></param>
        /// <param name="arrayDataType"></param>
        public void OpcItemSelectedCallbackFunc(string serverName, string accessRights, string argDataType, bool arrayDataType)
        {
            // Stays empty unless the browser supplies a data type. When none is supplied, the else
            // branch writes this empty value to the data type adapter.
            string dataType = string.Empty;
            //name
            if (!(string.IsNullOrEmpty(serverName) || serverName.Length == 0))
            {
                if (!(string.IsNullOrEmpty(accessRights) || accessRights.Equals("writable")))
                {
                    this.m_ItemAdapter.PropertyValue = serverName;
                }
               
            }
            else
            {
                // An empty item name clears the item ID adapter.
                this.m_ItemAdapter.PropertyValue = string.Empty;
            }
            // data type
            if (!(string.IsNullOrEmpty(argDataType) || argDataType.Length == 0))
            {
                dataType = argDataType;
                if (!(string.IsNullOrEmpty(accessRights) || accessRights.Equals("writable")))
                {
                    ConsumerConnectionSelectedItem(argDataType, arrayDataType);                    
                }
            }
            else
            {
                // Example: for serverName "" and argDataType "", the item ID and data type both
                // become empty and ArrayType is set to false.
                this.m_DataTypeAdapter.PropertyValue = dataType;
                this.m_PropertyContainer[OpcItemArrayType].PropertyValue = false;
            }

        }

        /// <summary>
        /// Copies the browser's array flag into the ArrayType property, then writes the data type
        /// to the data type adapter.
        /// </summary>
        private void ConsumerConnectionSelectedItem(string dataType, bool arrayDataType)
        {
            if (arrayDataType)
            {
                this.m_PropertyContainer[OpcItemArrayType].PropertyValue = true;
            }
            else
            {
                this.m_PropertyContainer[OpcItemArrayType].PropertyValue = false;
            }

            this.m_DataTypeAdapter.PropertyValue = dataType;

        }

        /// <summary>
        /// Update UI
        /// </summary>
        private void UpdateUI()
        {
            // Connection related
            this.DataValuesGroupBox.MultiLanguageText = new MultiLanguageString("OPCDA_ConfigProviderOPCItemLabelResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            // Each text is looked up by resource name in the Siemens.Welrator.Hmi.WinCCIDB.Common
            // resources.
            this.OPCItemBrowserGroupBox.MultiLanguageText = new MultiLanguageString("OPCDA_OPCItemBrowserGroupBoxResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.ItemIDLabel.MultiLanguageText = new MultiLanguageString("COM_TagIDColonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.DataTypeLabel.MultiLanguageText = new MultiLanguageString("COM_DataTypeColonResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            this.ArrayDataTypeCheckBox.MultiLanguageText = new MultiLanguageString("COM_ArrayResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");                   

        }

        /// <summary>
        /// Updates core attribute name
        /// </summary>
        private void ColumnNameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // The container is null when the core object was null or its lookup failed. In that
            // case the edit is not mirrored into the Name attribute.
            if (this.m_PropertyContainer != null)
            {
                this.m_PropertyContainer["Siemens.Automation.ObjectFrame.ICoreAttributes.Name"].PropertyValue = this.ColumnNameTextBox.Text;
            }
        }

        #endregion

        #region Helpers
        /// <summary>
        /// Must undo each subscription made in the constructor. Each removal is guarded, because
        /// the settings adapters may never have been assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // unregister eventhandlers
                if (this.m_OpcdaOpcServerConfigAdapter != null)
                {
                    this.m_OpcdaOpcServerConfigAdapter.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(this.OPCDAServerName_PropertyChanged);
                }

                if (this.m_OpcdaNodeNameConfigAdapter != null)
                {
                    this.m_OpcdaNodeNameConfigAdapter.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(this.OPCDAServerName_PropertyChanged);
                }

                if (this.ColumnNameTextBox != null)
                {
                    this.ColumnNameTextBox.TextChanged -= new EventHandler(this.ColumnNameTextBox_TextChanged);
                }

                // release resources
                if (this.m_ViewAdapter != null)
                {
                    // Null when the constructor found no core object or no property container.
                    this.m_ViewAdapter.Dispose();
                }

                if (this.components != null)
                {
                    this.components.Dispose();
                }

            }
            // Runs on both the disposing and the finalizer path.
            base.Dispose(disposing);
        }
        #endregion

    }
    

}
