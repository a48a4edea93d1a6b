namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// This class holds all constants used in database modules
    /// </summary>
    /// <CodeQuality>
    /// Control,    2,  29-Nov-2016
    /// Reader,     2,  1nov until29-Nov-2016
    /// Writer,     0,  01until29-Nov-2016
    /// </CodeQuality>
    public sealed class DatabaseConstants
    {
        #region String constants - currently indexed according to alphabetical order

        /// <summary>
        /// "parent_column" string constant
        /// </summary>
        public const string ParentColumn = "parent_column";

        /// <summary>
        /// "ODBC" string constant
        /// </summary>
        public const string Odbc = "ODBC";

        /// <summary>
        /// "MSDAORA" string constant
        /// </summary>
        public const string MsdaOra = "MSDAORA";

        /// <summary>
        /// "Master" string constant
        /// </summary>
        public const string Master = "Master";

        /// <summary>
        /// "MSDAORA.1"
        /// </summary>
        public const string OracleMicrosoftProvider = "MSDAORA.1";

        /// <summary>
        /// "mdb"
        /// </summary>
        public const string Mdb = "mdb";

        /// <summary>
        /// "PERSIST SECURITY INFO"
        /// </summary>
        public const string PersistSecurityInfo = "PERSIST SECURITY INFO";

        /// <summary>
        /// "DRIVER"
        /// </summary>
        public const string Driver = "DRIVER";

        /// <summary>
        /// "INTEGRATED SECURITY"
        /// </summary>
        public const string IntegratedSecurity = "INTEGRATED SECURITY";

        /// <summary>
        /// "PROVIDER"
        /// </summary>
        public const string ProviderCaps = "PROVIDER";

        /// <summary>
        /// "Test" string constant
        /// </summary>
        public const string Test = "Test";

        /// <summary>
        /// "SHOW" string constant
        /// </summary>
        public const string Show = "SHOW";

        /// <summary>
        /// "Procedures" string constant
        /// </summary>
        public const string Procedures = "Procedures";
        /// <summary>
        /// "SCHEMAS" string constant
        /// </summary>
        public const string Schemas = "SCHEMAS";
        /// <summary>
        /// "tables" string constant
        /// </summary>
        public const string Tables = "tables";
        /// <summary>
        /// "MSYS" string constant
        /// </summary>
        public const string Msys = "MSYS";
        /// <summary>
        /// "Database" string constant
        /// </summary>
        public const string Database = "Database";
        /// <summary>
        /// "DATABASE" string constant
        /// </summary>
        public const string DatabaseCaps = "DATABASE";

        /// <summary>
        /// "DATA SOURCE" string constant
        /// </summary>
        public const string DataSource = "DATA SOURCE";

        /// <summary>
        /// "INITIAL CATALOG" string constant
        /// </summary>
        public const string InitialCatalog = "INITIAL CATALOG";

        /// <summary>
        /// "CATALOG_NAME" string constant
        /// </summary>
        public const string CatalogName = "CATALOG_NAME";

        /// <summary>
        /// "Provider" string constant
        /// </summary>
        public const string Provider = "Provider";

        /// <summary>
        /// "Consumer" string constant
        /// </summary>
        public const string Consumer = "Consumer";

        /// <summary>
        /// "Microsoft Sans Serif" string constant
        /// </summary>
        public const string MicrosoftSansSerif = "Microsoft Sans Serif";

        /// <summary>
        /// "DBType" string constant
        /// </summary>
        public const string Dbtype = "DBType";

        /// <summary>
        /// "DB1" string constant
        /// </summary>
        public const string Db1 = "DB1";

        /// <summary>
        /// "DB2" string constant
        /// </summary>
        public const string Db2 = "DB2";

        /// <summary>
        /// "DB3" string constant
        /// </summary>
        public const string Db3 = "DB3";

        /// <summary>
        /// "Table" string constant
        /// </summary>
        public const string Table = "Table";

        /// <summary>
        /// "Schema" string constant
        /// </summary>
        public const string Schema = "Schema";

        /// <summary>
        /// "StoredProcedure" string constant
        /// </summary>
        public const string StoredProcedure = "StoredProcedure";

        /// <summary>
        /// "InsertStatement" string constant
        /// </summary>
        public const string InsertStatement = "InsertStatement";

        /// <summary>
        /// "ProcedureType" string constant
        /// </summary>
        public const string ProcedureType = "ProcedureType";

        /// <summary>
        /// "Stored Procedure" string constant
        /// </summary>
        public const string StoredSpaceProcedure = "Stored Procedure";

        /// <summary>
        /// "schemaname" string constant
        /// </summary>
        public const string SchemaName = "schemaname";

        /// <summary>
        /// "procedure_name" string constant
        /// </summary>
        public const string ProcedureName = "procedure_name";

        /// <summary>
        /// "table_name" string constant
        /// </summary>
        public const string TableUnderscoreName = "table_name";

        /// <summary>
        /// "ProgID" string constant
        /// </summary>
        public const string ProgId = "ProgID";

        /// <summary>
        /// "Type" string constant
        /// </summary>
        public const string Type = "Type";

        /// <summary>
        /// "Name" string constant
        /// </summary>
        public const string Name = "Name";

        /// <summary>
        /// "ProviderDBString" string constant
        /// </summary>
        public const string ProviderDbstr = "ProviderDBString";

        /// <summary>
        /// "User" string constant
        /// </summary>
        public const string User = "User";
        /// <summary>
        /// "USER" string constant
        /// </summary>
        public const string UserCaps = "USER";
        /// <summary>
        /// "PASSWORD" string constant
        /// </summary>
        public const string PasswordCaps = "PASSWORD";
        /// <summary>
        /// "Password" string constant
        /// </summary>
        public const string Password = "Password";
        /// <summary>
        /// "Server" string constant
        /// </summary>
        public const string Server = "SERVER";

        /// <summary>
        /// "USER ID" string constant
        /// </summary>
        public const string UserIdcaps = "USER ID";

        /// <summary>
        /// "SITBPDB.IDBProvider" string constant
        /// </summary>
        public const string SitbpDbidbProvider = "SITBPDB.IDBProvider";

        /// <summary>
        /// "ConfigDBP" string constant
        /// </summary>
        public const string ConfigDbp = "ConfigDBP";

        /// <summary>
        /// "ConfigProviderDB" string constant
        /// </summary>
        public const string ConfigProviderDbp = "ConfigProviderDB";

        /// <summary>
        /// "ConfigDBC" string constant
        /// </summary>
        public const string ConfigDbc = "ConfigDBC";

        /// <summary>
        /// "Description" string constant
        /// </summary>
        public const string Description = "Description";

        /// <summary>
        /// "ConfigConsumerDB1" string constant
        /// </summary>
        public const string ConfigConsumerDb1 = "ConfigConsumerDB1";

        /// <summary>
        /// "ConfigConsumerDB2" string constant
        /// </summary>
        public const string ConfigConsumerDb2 = "ConfigConsumerDB2";

        /// <summary>
        /// "ConfigConsumerDB3" string constant
        /// </summary>
        public const string ConfigConsumerDb3 = "ConfigConsumerDB3";

        /// <summary>
        /// "SITBCDB1.IDBConsumer" string constant
        /// </summary>
        public const string SitbcDb1IdbConsumer = "SITBCDB1.IDBConsumer";

        /// <summary>
        /// "SITBCDB2.IDBConsumer" string constant
        /// </summary>
        public const string SitbcDb2IdbConsumer = "SITBCDB2.IDBConsumer";

        /// <summary>
        /// "SITBCDB3.IDBConsumer" string constant
        /// </summary>
        public const string SitbcDb3IdbConsumer = "SITBCDB3.IDBConsumer";

        /// <summary>
        /// "DATABASE_NAME" string constant
        /// </summary>
        public const string DatabaseName = "DATABASE_NAME";

        /// <summary>
        /// "MS Access files (*.mdb,*.accdb)|*.mdb;*.accdb" string constant
        /// </summary>
        public const string MsaccessFilesFilter = "MS Access files (*.mdb,*.accdb)|*.mdb;*.accdb";
        /// <summary>
        /// "Admin" string constant
        /// </summary>
        public const string Admin = "Admin";
        /// <summary>
        /// "MSSQL" string constant
        /// </summary>
        public const string Mssql = "MSSQL";
        /// <summary>
        /// "MSAccess" string constant
        /// </summary>
        public const string Msaccess = "MSAccess";
        /// <summary>
        /// "Oracle" string constant
        /// </summary>
        public const string Oracle = "Oracle";
        /// <summary>
        /// "MySQL" string constant
        /// </summary>
        public const string Mysql = "MySQL";
        /// <summary>
        /// "Parent" string constant
        /// </summary>
        public const string Parent = "Parent";

        #region Database Provider 
        /// <summary>
        /// Trigger Schema Name property
        /// </summary>
        public const string TriggerSchema = "TriggerSchema";

        /// <summary>
        /// Trigger Value Property
        /// </summary>
        public const string TriggerValue = "TriggerValue";

        /// <summary>
        /// Trigger Confirmation Property
        /// </summary>
        public const string TriggerConfirmation = "TriggerConfirmation";

        /// <summary>
        /// Send All Rows Flag
        /// </summary>
        public const string SendAllRows = "SendAllRows";

        /// <summary>
        /// True
        /// </summary>
        public const string True = "True";
        /// <summary>
        /// Table name property
        /// </summary>
        public const string TableName = "TableName";
        /// <summary>
        /// Property value UpdateByChange
        /// </summary>
        public const string UpdatebyChange = "UpdatebyChange";
        /// <summary>
        /// Property value UpdateAlways
        /// </summary>
        public const string UpdateAlways = "UpdateAlways";
        /// <summary>
        /// Property value UpdateByEvent
        /// </summary>
        public const string UpdatebyEvent = "UpdatebyEvent";

        /// <summary>
        /// Trigger column property name
        /// </summary>
        public const string TriggerColumn = "TriggerColumn";
        /// <summary>
        /// Trigger data Type 
        /// </summary>
        public const string TriggerDataType = "TriggerDataType";

        /// <summary>
        /// Group DB Setting constant
        /// </summary>
        public const string GroupDbsetting = "GroupDBSetting";

        /// <summary>
        /// Update Time constant
        /// </summary>
        public const string UpdateTime = "UpdateTime";

        /// <summary>
        /// Trigger Table string
        /// </summary>
        public const string TriggerTable = "TriggerTable";

        /// <summary>
        /// Constant for 'Data Type'
        /// </summary>
        public const string DataSpaceType = "Data Type";
        #endregion

        #region Database Consumer
        /// <summary>
        /// Group DB Consumer Setting constant
        /// </summary>
        public const string GroupDbconsumerSetting = "GroupDBConsumerSetting";

        /// <summary>
        /// Max Entries Stop const
        /// </summary>
        public const string MaxEntriesStop = "MaxEntriesStop";

        /// <summary>
        /// Max Entries constant
        /// </summary>
        public const string MaxEntries = "MaxEntries";

        /// <summary>
        /// File Suffix constant
        /// </summary>
        public const string FileSuffix = "FileSuffix";

        /// <summary>
        /// Archive File Name constant
        /// </summary>
        public const string ArchiveFileName = "ArchiveFileName";

        /// <summary>
        /// Use Dedicated File Name constant
        /// </summary>
        public const string UseDedicatedFileName = "UseDedicatedFileName";

        /// <summary>
        /// Archive Path constant
        /// </summary>
        public const string ArchivePath = "ArchivePath";

        /// <summary>
        /// Dedicated file name type constant
        /// </summary>
        public const string DedicatedFileNameType = "DedicatedFileNameType";

        /// <summary>
        /// Time stamp column constant
        /// </summary>
        public const string TimeStampColumn = "TimeStampColumn";

        /// <summary>
        /// Time stamp column active constant
        /// </summary>
        public const string TimeStampColumnActive = "TimeStampColumnActive";

        /// <summary>
        /// Time stamp active constant
        /// </summary>
        public const string TimeStampActive = "TimeStampActive";

        #region DB1 Properties
        /// <summary>
        /// "DataDescConsumerDB1" string constant
        /// </summary>
        public const string DataDescConsumerDb1 = "DataDescConsumerDB1";

        /// <summary>
        /// "active1" string constant
        /// </summary>
        public const string Active1 = "active1";

        /// <summary>
        /// "IndexColumn" string constant
        /// </summary>
        public const string IndexColumn = "IndexColumn";

        /// <summary>
        /// "IndexValue" string constant
        /// </summary>
        public const string IndexValue = "IndexValue";
        #endregion

        #region DB2 Properties
        /// <summary>
        /// "active2" string constant
        /// </summary>
        public const string Active2 = "active2";

        /// <summary>
        /// "IndexColumn2" string constant
        /// </summary>
        public const string IndexColumn2 = "IndexColumn2";

        /// <summary>
        /// "IndexValue2" string constant
        /// </summary>
        public const string IndexValue2 = "IndexValue2";
        #endregion

        #region DB3 Properties
        /// <summary>
        /// "active3" string constant
        /// </summary>
        public const string Active3 = "active3";

        /// <summary>
        /// "IndexColumn3" string constant
        /// </summary>
        public const string IndexColumn3 = "IndexColumn3";

        /// <summary>
        /// "IndexValue3" string constant
        /// </summary>
        public const string IndexValue3 = "IndexValue3";
        #endregion

        #region DataColumn properties
        /// <summary>
        /// "DataColumn" string constant
        /// </summary>
        public const string DataColumn = "DataColumn";

        /// <summary>
        /// "DataType" string constant
        /// </summary>
        public const string DataType = "DataType";

        /// <summary>
        /// "QualityColumn" string constant
        /// </summary>
        public const string QualityColumn = "QualityColumn";

        /// <summary>
        /// "active4" string constant
        /// </summary>
        public const string Active4 = "active4";

        /// <summary>
        /// "active5" string constant
        /// </summary>
        public const string Active5 = "active5";

        /// <summary>
        /// Constant for "Column Name"
        /// </summary>
        public const string ColumnSpaceName = "Column Name";

        #endregion

        #region Not Assigned
        /// <summary>
        /// "DataDescProviderDB" string constant
        /// </summary>
        public const string DataDescProviderDbp = "DataDescProviderDB";

        /// <summary>
        /// "DataDescConsumerDB2" string constant
        /// </summary>
        public const string DataDescConsumerDb2 = "DataDescConsumerDB2";
        /// <summary>
        /// "TagFileNameConn" string constant
        /// </summary>
        public const string TagFileNameConn = "TagFileNameConn";
        /// <summary>
        /// "active" string constant
        /// </summary>
        public const string Active = "active";

        /// <summary>
        /// "LIKE" string constant
        /// </summary>
        public const string Like = "LIKE";

        /// <summary>
        /// "DataDescConsumerDB3" string constant
        /// </summary>
        public const string DataDescConsumerDb3 = "DataDescConsumerDB3";
        #endregion
        #endregion

        #region Database Parameter columns
        /// <summary>
        /// "ParamNum" string constant
        /// </summary>
        public const string ParamNum = "ParamNum";

        /// <summary>
        /// "CharacterLength" string constant
        /// </summary>
        public const string CharacterLength = "CharacterLength";

        /// <summary>
        /// "Precision" string constant
        /// </summary>
        public const string Precision = "Precision";

        /// <summary>
        /// "adoDataType" string constant
        /// </summary>
        public const string AdoDataType = "adoDataType";

        /// <summary>
        /// "ScaleSet" string constant
        /// </summary>
        public const string ScaleSet = "ScaleSet";

        /// <summary>
        /// "Ordinal Position" string constant
        /// </summary>
        public const string OrdinalPosition = "Ordinal Position";

        /// <summary>
        /// "Parameter" string constant
        /// </summary>
        public const string Parameter = "Parameter";
        #endregion

        #region Database string constant
        /// <summary>
        /// string constant => "System.String"
        /// </summary>
        public const string SystemString = "System.String";

        /// <summary>
        /// string constant => "Character Maximum Length"
        /// </summary>
        public const string CharacterMaximumLength = "Character Maximum Length";

        /// <summary>
        /// string constant => "Character Octet Length"
        /// </summary>
        public const string CharacterOctetLength = "Character Octet Length";

        /// <summary>
        /// string constant => "Numeric Precision"
        /// </summary>
        public const string NumericPrecision = "Numeric Precision";

        /// <summary>
        /// string constant => "Numeric Scale"
        /// </summary>
        public const string NumericScale = "Numeric Scale";

        /// <summary>
        /// Microsoft Access Database Provider for Accdb
        /// </summary>
        public const string MsaccessAccdbProvider = "Microsoft.ACE.OLEDB.12.0";

        /// <summary>
        /// Microsoft Access Database Provider for Mdb
        /// </summary>
        public const string MsaccessMdbProvider = "Microsoft.Jet.OLEDB.4.0";

        /// <summary>
        /// Oracle Database Provider
        /// </summary>
        public const string OracleProvider = "OraOLEDB.Oracle.1";

        /// <summary>
        /// MySQL Database Provider
        /// </summary>
        public const string MysqlProvider = "{MySQL ODBC 3.51 Driver}";

        /// <summary>
        /// MySQL 5.1 Database Provider
        /// </summary>
        public const string MysqlProvider51 = "{MySQL ODBC 5.1 Driver}";

        /// <summary>
        /// MySQL Database Provider
        /// </summary>
        public const string MysqlProviderWithoutVersion = "MySQL ODBC {0} Driver";

        /// <summary>
        /// MySQL Database Provider
        /// </summary>
        public const string MysqlProviderWithoutVersionWithUnicode = "MySQL ODBC {0} UNICODE Driver";

        /// <summary>
        /// MySQL Database Provider version number 5.3
        /// </summary>
        public const string VersionNumberFivePointThree = "5.3";

        /// <summary>
        /// Sql Database Provider
        /// </summary>
        public const string SqlProvider = "SQLOLEDB.1";

        /// <summary>
        /// Access password
        /// </summary>
        public const string AccessPassword = "Jet OLEDB:Database Password";

        /// <summary>
        /// Access password
        /// </summary>
        public const string AccessPasswordCaps = "JET OLEDB:DATABASE PASSWORD";
#endregion
        #endregion
    }
}
