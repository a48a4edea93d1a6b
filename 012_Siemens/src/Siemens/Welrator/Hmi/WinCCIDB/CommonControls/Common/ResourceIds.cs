namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Resource Key to access the WinCCIDM Resources
    /// </summary>
    /// <CodeQuality>
    /// Control,    5,  04-Oct-2013
    /// Reader,     0,  08-Oct-2013
    /// Writer,     11, 05-Oct-2013
    /// </CodeQuality>
    public sealed class ResourceIds
    {
        /// <summary>
        /// Connection String Optimistic Design view XId of Side Panel
        /// </summary>
        public const string ComConnectionStringResX = "COM_ConnectionStringResX";

        /// <summary>
        /// Database Microsoft Sql Server view Id of Side Panel
        /// </summary>
        public const string DatabaseMicrosoftSqlServerResX = "DB_MicrosoftSQLServerResX";

        /// <summary>
        /// Database Oracle view Id of Side Panel
        /// </summary>
        public const string DatabaseOracleDatabaseResX = "DB_OracleDatabaseResX";

        /// <summary>
        /// Database Microsoft Access view Id of Side Panel
        /// </summary>
        public const string DatabaseMicrosoftAccessResX = "DB_MicrosoftAccessResX";

        /// <summary>
        /// Database Mysql view Id of Side Panel
        /// </summary>
        public const string DatabaseMysqlResX = "DB_MySQLResX";

        /// <summary>
        /// COM Schema
        /// </summary>
        public const string ComSchemaLabelResX = "COM_SchemaLabelResX";

        /// <summary>
        /// COM Table
        /// </summary>
        public const string ComTableLabelResX = "COM_TableLabelResX";

        /// <summary>
        /// COM Send Values After
        /// </summary>
        public const string ComSendValuesAfterResX = "COM_SendValuesAfterResX";

        /// <summary>
        /// COM Send Always All Values
        /// </summary>
        public const string ComSendAlwaysAllValuesResX = "COM_SendAlwaysAllValuesResX";

        /// <summary>
        /// COM Send Only Changed Values
        /// </summary>
        public const string ComSendOnlyChangedValuesResX = "COM_SendOnlyChangedValuesResX";

        /// <summary>
        /// COM Data Transfer Settings
        /// </summary>
        public const string ComDataTransferSettingsResX = "COM_DataTransferSettingsResX";

        /// <summary>
        /// COM Update rate:
        /// </summary>
        public const string ComUpdateRateColonLabelResX = "COM_UpdateRateColonLabelResX";

        /// <summary>
        /// COM Data type:
        /// </summary>
        public const string ComDataTypeColonResX = "COM_DataTypeColonResX";

        /// <summary>
        /// COM Confirmation Value:
        /// </summary>
        public const string ComConfirmationValueColonResX = "COM_ConfirmationValueColonResX";

        /// <summary>
        /// COM Trigger Value
        /// </summary>
        public const string ComTriggerValueLabelResX = "COM_TriggerValueLabelResX";
        /// <summary>
        /// COM Configure Trigger
        /// </summary>
        public const string ComConfigureTriggerResX = "COM_ConfigureTriggerResX";
    }
}
