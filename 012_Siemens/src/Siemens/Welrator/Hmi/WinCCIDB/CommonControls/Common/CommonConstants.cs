using System.Globalization;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// This class holds all constants used in common flows
    /// </summary>
    /// <CodeQuality>
    /// Control,    4,  29-Nov-2016
    /// Reader,     4,  01until29-Nov-2016
    /// Writer,     0,  01until29-Nov-2016
    /// </CodeQuality>
    public sealed class CommonConstants
    {
        /// <summary>
        /// String holding project path
        /// </summary>
        private static string s_ProjectPath = null;

        /// <summary>
        /// Seperator to associate key value to radio button
        /// </summary>
        public const string RadioButtonEnumSeparator = "##";

        /// <summary>
        /// Where Condition string constant
        /// </summary>
        public const string WhereCondition = " (Where)";

        /// <summary>
        /// Culture info string for ENUS
        /// </summary>
        public const string EnusCultureInfo = "en-US";

        /// <summary>
        /// Prevents instances of the constants class
        /// </summary>
        private CommonConstants()
        {
        }

        /// <summary>
        /// Gets Project path
        /// </summary>
        /// <returns>Project path</returns>
        public static string ProjectPath
        {
            get
            {
                // Null until some caller assigns a path, so readers must handle null before using
                // the value.
                return s_ProjectPath;
            }
            // Plain field write with no locking; concurrent writers are not ordered against each
            // other.
            set
            {
                // Accepts null or any string without checks; the field is static, so the last
                // write applies to every user of this class in the process.
                s_ProjectPath = value;
            }
        }

        /// <summary>
        /// Gets the format provider culture info
        /// </summary>
        public static CultureInfo FormatProviderCultureInfo
        {
            get
            {
                // CreateSpecificCulture builds a new CultureInfo on every read, so each caller
                // gets its own instance. Formatting with it does not depend on the machine
                // culture, e.g. 1234.5 always formats as "1234.5" with a period as the decimal
                // separator.
                return CultureInfo.CreateSpecificCulture(CommonConstants.EnusCultureInfo);
            }
        }

        #region String constants - currently indexed according to alphabetical order

        /// <summary>
        /// String constant to construct valid fault exception message
        /// </summary>
        public const string FailedTryingtoOpenView = "Failed trying to open the {0}: View 'ViewId={1}' could not be found. Check meta definition for the editor.";

        /// <summary>
        /// String constant for command must contain command object exception message
        /// </summary>
        public const string CommandMustContainCommandObject = "Command '{0}' must contain a command object of type '{1}'.";

        /// <summary>
        /// updateUI constant
        /// </summary>
        public const string Updateui = "updateUI";

        /// <summary>
        /// SideNavigationPanel Command
        /// </summary>
        public const string ApplicationGotoNavigation = "Application.GotoNavigation";

        /// <summary>
        /// Command to load DB setting
        /// </summary>
        public const string LoadSettingSection = "Load.SettingSection";

        /// <summary>
        /// Command to activate link configuration
        /// </summary>
        public const string ActivateConnectionMapping = "Activate.ConnectionMapping";

        /// <summary>
        /// String constant to assembly common
        /// </summary>
        public const string CommonAssembly = "Siemens.Welrator.Hmi.WinCCIDB.Common";

        /// <summary>
        /// String constant to the resources of assembly common
        /// </summary>
        public const string CommonResources = "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources";

        /// <summary>
        /// String const for property developed.
        /// </summary>
        public const string ColumnName = "Column Name";

        /// <summary>
        /// String configuration value for Database config
        /// </summary>
        public const string Database = "Database";

        /// <summary>
        /// String configuration value for Name config
        /// </summary>
        public const string Name = "Name";

        /// <summary>
        /// String configuration value for schemaName
        /// </summary>
        public const string Schemaname = "SCHEMA_NAME";

        /// <summary>
        /// String constant for Data Type column name
        /// </summary>
        public const string DataType = "Data Type";

        /// <summary>
        /// String constant for Procedure_name column name
        /// </summary>
        public const string ProcedureName = "procedure_name";

        /// <summary>
        /// Constant for ToString method returns command
        /// </summary>
        public const string Command = "command";

        /// <summary>
        /// String constant for ToString method returns "OpcUaServerUrl"
        /// </summary>
        public const string OpcUaServerUrl = "OpcUaServerUrl";

        /// <summary>
        /// Navigation Command.Opens the editor constant.
        /// </summary>
        public const string ApplicationEditObject = "Application.EditObject";

        /// <summary>
        /// Name of the editor frame group
        /// </summary>
        public const string EditorFrameGroup = "EditorFrameGroup";
        
        /// <summary>
        /// String constant for comparing conversion from any version to 7.5 version
        /// </summary>
        public const string CurrentVersion = "7.5";

        /// <summary>
        /// To add deep copy context for context menu command
        /// </summary>
        public const string WorkingContext = "workingContext";

        /// <summary>
        /// Input String property key
        /// </summary>
        public const string InputString = "InputString";

        /// <summary>
        /// Command to drag objects on the DnD region.
        /// </summary>
        public const string MyCommandDragObject = "MyCommand.DragObject";

        /// <summary>
        /// Constant for columnsDataTable
        /// </summary>
        public const string ColumnsDataTable = "columnsDataTable";

        /// <summary>
        /// Constant for CoreObject
        /// </summary>
        public const string CoreObject = "CoreObject";

        #region Provider Mapping Views ID

        /// <summary>
        /// Database Consumer Mapping View
        /// </summary>
        public const string DatabaseConsumerMappingView = "Siemens.Welrator.Hmi.WinCCIDB.Database.DBConsumerMappingView";

        /// <summary>
        /// Database Provider Mapping View
        /// </summary>
        public const string DatabaseProviderMappingView = "Siemens.Welrator.Hmi.WinCCIDB.Database.DBProviderMappingView";

        /// <summary>
        /// Database Consumer Table View
        /// </summary>
        public const string DynDatabaseConsumerTableView = "Siemens.Welrator.Hmi.WinCCIDB.DyDatabase.ConsumerTableView";

        /// <summary>
        /// Dynamic Database Provider Table View
        /// </summary>
        public const string DynDatabaseProviderTableView = "Siemens.Welrator.Hmi.WinCCIDB.DyDatabase.ProviderTableView";

        /// <summary>
        /// WinccOledb Provider Connection View
        /// </summary>
        public const string WinccOledbProviderConnectionView = "Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.ProviderConnectionView";

        /// <summary>
        /// CSV Consumer Mapping View
        /// </summary>
        public const string CsvConsumerMappingView = "Siemens.Welrator.Hmi.WinCCIDB.CSV.ConsumerConnectionView";

        /// <summary>
        /// WinccUAConsumer MappingTableView
        /// </summary>
        public const string WinccuaConsumerMappingTableView = "Siemens.Welrator.Hmi.WinCCIDB.WinCCUA.ConsumerMappingTableView";

        /// <summary>
        /// WinccUAProvider MappingTableView
        /// </summary>
        public const string WinccuaProviderMappingTableView = "Siemens.Welrator.Hmi.WinCCIDB.WinCCUA.ProviderMappingTableView";

        #endregion

        /// <summary>
        /// Process History Provider Connection View
        /// </summary>
        public const string PHProviderConnectionView = "Siemens.Welrator.Hmi.WinCCIDB.PH.ProviderPHTagPropertiesView";

        /// <summary>
        /// Process History Consumer Connection View
        /// </summary>
        public const string PHConsumerConnectionView = "Siemens.Welrator.Hmi.WinCCIDB.PH.ConsumerPHTagPropertiesView";

        /// <summary>
        /// Process History Provider Tag Browser View
        /// </summary>
        public const string PHTagBrowserProviderConnectionView = "Siemens.Welrator.Hmi.WinCCIDB.PH.ProviderPHTagBrowserView";

        /// <summary>
        /// Process History Consumer Tag Browser View
        /// </summary>
        public const string PHTagBrowserConsumerConnectionView = "Siemens.Welrator.Hmi.WinCCIDB.PH.ConsumerPHTagBrowserView";

        /// <summary>
        /// OPCUA Provider Connection View
        /// </summary>
        public const string OPCUAProviderConnectionView = "Siemens.Welrator.Hmi.WinCCIDB.OPCUA.ProviderConnectionView";

        /// <summary>
        /// OPCUA Consumer Connection View
        /// </summary>
        public const string OPCUAConsumerConnectionView = "Siemens.Welrator.Hmi.WinCCIDB.OPCUA.ConsumerConnectionView";

        /// <summary>
        /// Connection Data String constant
        /// </summary>
        public const string ConnectionData = "ConnectionData";

        /// <summary>
        /// Alternate constant for IColumnTimeStamp interface
        /// </summary>
        public const string ColumnTimeStamp = "IColumnTimeStamp";

        /// <summary>
        /// Enum to hold string from IErrorMessage interface
        /// </summary>
        public const string ErrorMessage = "IErrorMessage";

        /// <summary>
        /// Enum to hold string from IDoInsert Interface
        /// </summary>
        public const string DoInsert = "IDoInsert";

        /// <summary>
        /// Pressing F1 on properties of the consumer in settings section or . 
        /// Pressing F1 on properties of  settings section of the consumer.
        /// </summary>
        public const string SettingsConstant = "ConsumerSettings";

        /// <summary>
        /// Handle attach event
        /// </summary>
        public const string Attach = "Attach";

        /// <summary>
        /// Handle post attach event
        /// </summary>
        public const string PostAttach = "PostAttach";

        /// <summary>
        /// Handle clone event
        /// </summary>
        public const string Clone = "Clone";

        /// <summary>
        /// Class Name constant
        /// </summary>
        public const string ClassName = "get ClassName";

        /// <summary>
        /// WorkingContext constant
        /// </summary>
        public const string GetWorkingContext = "get WorkingContext";

        /// <summary>
        /// "Class AbstractAccessControlProviderMockDlc"
        /// </summary>
        public const string AbstractAccessControlProviderMockDlc = "Class AbstractAccessControlProviderMockDlc";

        /// <summary>
        /// Detach already called constant to be displayed as exception
        /// </summary>
        public const string DetachAlreadyCalled = "Detach already called";

        /// <summary>
        /// This constant is string for "First Byte".
        /// </summary>
        public const string FirstByte = "First Byte";

        /// <summary>
        /// Constant Defaultcolumn
        /// </summary>
        public const string DefaultColumn = "<Default Column>";

        /// <summary>
        /// Constant Tag.
        /// </summary>
        public const string Tag = "Tag";

        /// <summary>
        /// Tag Icon constant used in columd header dictionary
        /// </summary>
        public const string TagIcon = "TagIcon";

        /// <summary>
        /// This constant stands for Readable
        /// </summary>
        public const string Readable = "Readable";

        /// <summary>
        /// This constant is propertyContainer.
        /// </summary>
        public const string PropertyContainer = "PropertyContainer";

        /// <summary>
        /// This constant is "Access rights".
        /// </summary>
        public const string AccessRights = "Access rights";

        /// <summary>
        /// "Tag Type" constant displayed in tag column.
        /// </summary>
        public const string TagType = "Tag Type";

        /// <summary>
        /// Constant for "Tag ID".
        /// </summary>
        public const string TagCID = "Tag ID";

        /// <summary>
        /// Constant for "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IItemID.ItemID".
        /// </summary>
        public const string ModelDataItemId = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IItemID.ItemID";

        /// <summary>
        /// Opc Datatype Column name constant
        /// </summary>
        public const string OpcDatatype = "Datatype";

        /// <summary>
        /// Ph Datatype Column name constant
        /// </summary>
        public const string PhDatatype = "Datatype";

        /// <summary>
        /// Visual Basic Datatype for Opc and Ph
        /// </summary>
        public const string Vtbstr = "OLE/Binary Automation string (VT_BSTR)";

        /// <summary>
        /// .Net datatype for Blob fields
        /// </summary>
        public const string BlobDataType = "System.Byte[]";

        /// <summary>
        /// OPCDA provider connection view constant
        /// </summary>
        public const string OpcDataAccessProviderConnectionView = "Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.ProviderConnectionView";

        /// <summary>
        /// OPCDA consumer connection view constant
        /// </summary>
        public const string OpcDataAccessConsumerConnectionView = "Siemens.Welrator.Hmi.WinCCIDB.OPCDataAccess.ConsumerConnectionView";

        /// <summary>
        /// OPCXML provider connection view constant
        /// </summary>
        public const string OpcXmlProviderConnectionView = "Siemens.Welrator.Hmi.WinCCIDB.OPCXML.ProviderConnectionView";

        /// <summary>
        /// OPCXML consumer connection view constant
        /// </summary>
        public const string OpcXmlConsumerConnectionView = "Siemens.Welrator.Hmi.WinCCIDB.OPCXML.ConsumerConnectionView";

        /// <summary>
        /// Dynamic Database Provider Opc Items View
        /// </summary>
        public const string DynDatabaseOpcItemsView = "Siemens.Welrator.Hmi.WinCCIDB.DyDatabase.OPCItemsView";
        /// <summary>
        /// WinCCUA Provider OpcItems View
        /// </summary>
        public const string WinccuaProviderOpcItemsView = "Siemens.Welrator.Hmi.WinCCIDB.WinCCUA.ProviderOPCItemsView";

        /// <summary>
        /// OPCDA Consumer Data
        /// </summary>
        public const string OpcdaConsumerData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDAConsumerData";

        /// <summary>
        /// OPCDA Settings Data
        /// </summary>
        public const string OpcdaSettingsData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCDASettingsData";

        /// <summary>
        /// OPCUA Provider Data
        /// </summary>
        public const string OPCUAProviderData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCUAProviderData";

        /// <summary>
        /// OPCUA Consumer Data
        /// </summary>
        public const string OPCUAConsumerData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCUAConsumerData";

        /// <summary>
        /// OPCUA Settings Data
        /// </summary>
        public const string OPCUASettingsData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCUASettingsData";

        /// <summary>
        /// OPCXML Consumer Data
        /// </summary>
        public const string OpcXmlConsumerData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCXMLConsumerData";

        /// <summary>
        /// OPCXML Settings Data
        /// </summary>
        public const string OpcXmlSettingsData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCXMLSettingsData";

        /// <summary>
        /// PH Consumer Data
        /// </summary>
        public const string PHConsumerData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.PHConsumerData";

        /// <summary>
        /// PH Provider Data
        /// </summary>
        public const string PHProviderData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.PHProviderData";

        /// <summary>
        /// PH Settings Data
        /// </summary>
        public const string PHSettingsData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.PHSettingsData";

        /// <summary>
        /// Constant Tag.
        /// </summary>
        public const string ProcessArchive = "Tag";

        /// <summary>
        /// Name of the dragging browsable resolver resource key
        /// </summary>
        public const string DragingBrowsableObjectResolver =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.DragingBrowsableObjectResolver";

        /// <summary>
        /// Trigger Provider
        /// </summary>
        public const string TriggerProviderDialog = "TriggerProviderDialog";

        /// <summary>
        /// Id for collaboration session, set by Export Diag command
        /// </summary>
        public const string Somesession = "somesession";

        /// <summary>
        /// Static clipboard service constant
        /// </summary>
        public const string ClipboardService = "Siemens.Automation.CommonServices.ClipboardService.Clipboard";

        /// <summary>
        /// Parameter Constant 
        /// </summary>
        public const string Parameter = "Parameter";

        #region Common Database interface constant

        /// <summary>
        /// Enum resource key for command set enum
        /// </summary>
        internal const string CommandSetEnum = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseConsumerData.CommandSetEnum";

        #endregion

        #region SettingPanel Constants

        /// <summary>
        /// Direct Link Connection Name property constant
        /// </summary>
        public const string ConnectionName = "Connection Name";

        /// <summary>
        /// Database Consumer Connection Data constant
        /// </summary>
        public const string DatabaseConsumerConnectionData = "DatabaseConsumerConnectionData";

        /// <summary>
        /// Dynamic Database Consumer Connection Data constant
        /// </summary>
        public const string DynDatabaseConsumerConnectionData = "DyDatabaseConsumerConnectionData";

        /// <summary>
        /// WinccUA Consumer Connection Data constant
        /// </summary>
        public const string WinccuaConsumerConnectionData = "WinccUAConsumerConnectionData";

        /// <summary>
        /// Csv Consumer Connection Data constant
        /// </summary>
        public const string CsvConsumerConnectionData = "CSVConsumerConnectionData";

        /// <summary>
        /// Excel Consumer Connection Data constant
        /// </summary>
        public const string ExcelConsumerConnectionData = "ExcelConsumerConnectionData";

        /// <summary>
        /// Oledb Provider Connection Data constant
        /// </summary>
        public const string DatabaseProviderConnectionData = "DatabaseProviderConnectionData";

        /// <summary>
        /// Dynamic Database Provider Connection Data constant
        /// </summary>
        public const string DynDatabaseProviderConnectionData = "DyDatabaseProviderConnectionData";

        /// <summary>
        /// WinccUA Provider Connection Data constant
        /// </summary>
        public const string WinccuaProviderConnectionData = "WinCCUAProviderConnectionData";

        /// <summary>
        /// WinccOledb Provider Connection Data constant
        /// </summary>
        public const string WinccOledbProviderConnectionData = "WinCCOLEDBProviderConnectionData";

        /// <summary>
        /// Database Consumer Command Set Connection Data constant
        /// </summary>
        public const string DatabaseConsumerCommandSetConnectionData = "DatabaseConsumerCommandSetConnectionData";

        /// <summary>
        /// SendReceive Provider Connection Data constant
        /// </summary>
        public const string SendReceiveProviderConnectionData = "SendReceiveProviderConnectionData";

        /// <summary>
        /// SendReceive Consumer Connection Data constant
        /// </summary>
        public const string SendReceiveConsumerConnectionData = "SendReceiveConsumerConnectionData";

        /// <summary>
        /// OpcXml Consumer Connection Data
        /// </summary>
        public const string IdbOpcServerConsumerConnectionData = "IDBOPCServerConsumerConnectionData";

        /// <summary>
        /// OpcDa Consumer Link Settings constant
        /// </summary>
        public const string OpcdaConsumerConnectionData = "OPCDAConsumerConnectionData";

        /// <summary>
        /// OpcXml Adr Consumer Link Settings constant
        /// </summary>
        public const string OpcXmlConsumerConnectionData = "OPCXMLConsumerConnectionData";

        /// <summary>
        /// OpcDa Provider Connection Data
        /// </summary>
        public const string OpcdaProviderConnectionData = "OPCDAProviderConnectionData";

        /// <summary>
        /// OpcXml Provider Connection Data
        /// </summary>
        public const string OpcXmlProviderConnectionData = "OPCXMLProviderConnectionData";

        /// <summary>
        /// Freetext Editor Consumer Connection Data
        /// </summary>
        public const string FreeTextEditorConsumerConnectionData = "FreeTextEditorConsumerConnectionData";

        /// <summary>
        /// Process History Provider Connection Data Prototype Constant 
        /// </summary>
        public const string PHProviderConnectionData = "PHProviderConnectionData";

        /// <summary>
        /// Process History Consumer Connection Data Prototype Constant
        /// </summary>
        public const string PHConsumerConnectionData = "PHConsumerConnectionData";

        /// <summary>
        /// OPCUA Consumer Connection Data Prototype constant
        /// </summary>
        public const string OPCUAConsumerConnectionData = "OPCUAConsumerConnectionData";

        /// <summary>
        /// OPCUA Provider Connection Data Prototype constant
        /// </summary>
        public const string OPCUAProviderConnectionData = "OPCUAProviderConnectionData";
        #endregion

        /// <summary>
        /// Constant Grid.
        /// </summary>
        public const string Grid = "Grid";

        /// <summary>
        /// Constant DataTable.
        /// </summary>
        public const string DataTable = "DataTable";

        /// <summary>
        /// Column name and data type columns of the column browser's table, and their count.
        /// </summary>
        public const string ColumnNameColumn = "Column Name";
        public const string DataTypeColumn = "Data Type";
        public const int NoOfColumnsColumnBrowser = 2;

        /// <summary>
        /// Path and list separators.
        /// </summary>
        public const string BackSlash = "\\";
        public const char COMMA = ',';

        /// <summary>
        /// Resource ids of the column browser's labels.
        /// </summary>
        public const string COM_ActiveLabelResX = "COM_ActiveLabelResX";
        public const string COM_ColumnForDataValueResX = "COM_ColumnForDataValueResX";
        public const string COM_ColumnForTimeStampColonResX = "COM_ColumnForTimeStampColonResX";
        public const string COM_ColumnNameLabelResX = "COM_ColumnNameLabelResX";
        public const string COM_DataTypeResX = "COM_DataTypeResX";

        #endregion
    }
}
