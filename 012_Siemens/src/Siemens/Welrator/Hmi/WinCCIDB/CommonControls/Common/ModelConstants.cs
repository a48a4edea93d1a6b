namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Constants used by the models.
    /// </summary>
    /// <CodeQuality>
    /// Control,    2,  29-Nov-2016
    /// Reader,     0,  01until29-Nov-2016
    /// Writer,     0,  01until29-Nov-2016
    /// </CodeQuality>
    public sealed class ModelConstants
    {
        #region Keys for accessing In Memory data
        /// <summary>
        /// Link constant
        /// </summary>
        public const string Link = "Siemens.Automation.ObjectFrame.CoreDataContainer.LinkToProject";

        /// <summary>
        /// Provider constant
        /// </summary>
        public const string Provider = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Provider";

        /// <summary>
        /// Consumer constant
        /// </summary>
        public const string Consumer = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Consumer";

        /// <summary>
        /// Settings constant
        /// </summary>
        public const string Settings = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Settings";

        /// <summary>
        /// Provider settings link
        /// </summary>
        public const string SettingsProviderConnection = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SettingsData.SettingsToProviderConnectionData";

        /// <summary>
        /// Consumer settings link
        /// </summary>
        public const string SettingsConsumerConnection = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SettingsData.SettingsToConsumerConnectionData";

        /// <summary>
        /// Connection list constant
        /// </summary>
        public const string ConnectionList = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.ConnectionList";

        /// <summary>
        /// Connection constant
        /// </summary>
        public const string Connection = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConnectionListData.Connection";

        /// <summary>
        /// Connection provider constant
        /// </summary>
        public const string ProviderConnection = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConnectionData.ToProviderConnectionData";

        /// <summary>
        /// Connection consumer constant
        /// </summary>
        public const string ConsumerConnection = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConnectionData.ToConsumerConnectionData";

        /// <summary>
        /// Connection name constant
        /// </summary>
        public const string ConnectionName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IConnectionName.ConnectionName";

        /// <summary>
        /// Connection ServerType constant
        /// </summary>
        public const string ServerType = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerAttributesExt.ServerType";

        /// <summary>
        /// Connection ServerType constant
        /// </summary>
        public const string OPCDA = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerAttributesExt.ServerType##OPCDA";

        /// <summary>
        /// Connection ServerType constant
        /// </summary>
        public const string OPCUA = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerAttributesExt.ServerType##OPCUA";

        /// <summary>
        /// Schema name constant
        /// </summary>
        public const string SchemaName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISchemaName.Schema";

        /// <summary>
        /// Table name constant
        /// </summary>
        public const string TableName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITableName.Table";

        /// <summary>
        /// Column name constant
        /// </summary>
        public const string ColumnName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IColumnName.ColumnName";

        /// <summary>
        /// Column data type constant
        /// </summary>
        public const string DataType = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType";

        /// <summary>
        /// MaxEntries constant
        /// </summary>
        public const string MaxEntries = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IMaxEntries.MaxEntries";

        /// <summary>
        /// ColumnTimeStamp constant
        /// </summary>
        public const string ColumnForTimeStamp = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IColumnTimeStamp.ColumnForTimeStamp";

        /// <summary>
        /// ColumnTimeStamp constant
        /// </summary>
        public const string TimeStampColumnActive = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IColumnTimeStamp.Active";

        /// <summary>
        /// Column QualityValue constant
        /// </summary>
        public const string QualityColumnActive = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IColumnQualityValue.Active";

        /// <summary>
        /// Column QualityValue constant
        /// </summary>
        public const string ColumnForQualityValue = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IColumnQualityValue.ColumnQualityValue";

        /// <summary>
        /// EnableDefault constant
        /// </summary>
        internal const string EnableDefault = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISettingsData.EnableDefault";

        /// <summary>
        /// Core Attribute Name constant
        /// </summary>
        public const string CoreAttributeName = "Siemens.Automation.ObjectFrame.ICoreAttributes.Name";

        /// <summary>
        /// ConnectionInEdit constant
        /// </summary>
        public const string ConnectionInEdit = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISettingsData.ConnectionInEdit";

        /// <summary>
        /// SelectedConnections constant
        /// </summary>
        public const string SelectedConnections = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISettingsData.SelectedConnections";

        /// <summary>
        /// ActiveConsumer constant
        /// </summary>
        public const string ActiveConsumer = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IActiveConsumer.ActiveConsumer";

        /// <summary>
        /// IsOpcConnection constant
        /// </summary>
        public const string IsOpcConnection = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCConnection.IsOPCConnection";

        /// <summary>
        /// SettingsConsumerConnection constant
        /// </summary>
        public const string SettingsConsumerConnectionAttribute = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISettingsData.ConsumerConnectionType";

        /// <summary>
        /// SettingsProviderConnection constant
        /// </summary>
        public const string SettingsProviderConnectionAttribute = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISettingsData.ProviderConnectionType";

        /// <summary>
        /// SelectedIndex constant
        /// </summary>
        public const string SelectedIndex = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISelectedIndex.SelectedIndex";

        /// <summary>
        /// SelectedCsvFileName constant
        /// </summary>
        public const string SelectedCsvFileName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ICSVConsumerConnectionData.CsvFileName";

        /// <summary>
        /// IsUtfFileFormat constant
        /// </summary>
        public const string IsUtfFileFormat = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ICSVConsumerConnectionData.IsUtfFileFormat";

        /// <summary>
        /// IDBOPCServerType constant
        /// </summary>
        public const string IDBOPCServerType = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IIDBOPCServerType.IDBOPCServerType";
        #endregion
    }
}
