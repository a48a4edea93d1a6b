using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
    /// <summary>
    /// Enumeration for ActiveConsumerData
    /// </summary>
    public enum ActiveConsumerView
    {
        /// <summary>
        /// Zero (Table) is the default for an unset ActiveConsumer.
        /// </summary>
        Table = 0,
        Where = 1,
        Delete = 2,
        Tag = 3
    }

    /// <summary>
    /// Enumeration for ConsumerData
    /// </summary>
    public enum CommandSetOptions
    {
        /// <summary>
        /// A default CommandSetEnum is StoredProcedure (0).
        /// </summary>
        StoredProcedure = 0,
        InsertStatement = 1
    }

    /// <summary>
    /// Enum for Database Options
    /// </summary>
    public enum DatabaseOptions
    {
        /// <summary>
        /// For MSAccess, ServerAdapter hides and disables the server name.
        /// </summary>
        MSAccess = 0,
        MSSQL = 1,
        Oracle = 2,
        MySQL = 3,
        /// <summary>
        /// WinCCUA (4) counts as a server-based database for ServerAdapter, since it is nonzero.
        /// </summary>
        WinCCUA = 4,
        /// <summary>
        /// No database kind chosen.
        /// </summary>
        NOT_AVAILABLE = 5,
    }

    /// <summary>
    /// enum for custom names for source and destination
    /// </summary>
    public enum CustomNameTypes
    {
        /// <summary>
        /// SourceToTarget (2) is a third choice in its own right, not a combination of the other
        /// two.
        /// </summary>
        Source = 0,
        Target = 1,
        SourceToTarget = 2
    }

    /// <summary>
    /// Enum for Error Message Options
    /// </summary>
    public enum ErrorMessageOptions
    {
        /// <summary>
        /// A default ErrorMessageHandling is ErrorMessage (0).
        /// </summary>
        ErrorMessage = 0,
        ChangeAllRows = 1
    }

    /// <summary>
    /// Enumeration for Excel Sheet Name Options
    /// </summary>
    public enum ExcelSheetNameOptions
    {
        /// <summary>
        /// A default ExcelSheetNameEnum is DefaultName (0).
        /// </summary>
        DefaultName = 0,
        SetSheetNames = 1
    }

    /// <summary>
    /// Enumeration for Excel Sheet Per Book Options
    /// </summary>
    public enum ExcelSheetPerBookOptions
    {
        /// <summary>
        /// Each value equals its sheet count. None is 0 and is declared last, yet it is still the
        /// default.
        /// </summary>
        One = 1,
        Two = 2,
        Three = 3,
        None = 0
    }

    /// <summary>
    /// eNUMERATION FOR FILE NAME GENERATION OPTIONS
    /// </summary>
    public enum ArchiveFileNameGenerationOption
    {
        /// <summary>
        /// None is 0 and is declared last, so an unset option is None.
        /// </summary>
        UseCurrentDateandTime = 1,
        UseCurrentDateandSerialNo = 2,
        UseSerialNumber = 3,
        None = 0
    }

    /// <summary>
    /// Enumeration for File Types for FreeText Editor 
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// A default SelectedFileType is Html (0).
        /// </summary>
        Html = 0,
        Txt = 1,
        Xml = 2
    }

    /// <summary>
    /// Enum for Access Type Option
    /// </summary>
    public enum AccessTypeOption
    {
        /// <summary>
        /// ReadWrite (3) equals the numeric OR of Readable (1) and Writable (2), and None (0) means
        /// neither.
        /// </summary>
        None = 0,
        Readable = 1,
        Writable = 2,
        ReadWrite = 3
    }

    /// <summary>
    /// Interface for ActiveConsumer
    /// </summary>
    public interface IActiveConsumer : IAttributeSet
    {
        /// <summary>
        /// Get or Set ActiveConsumer
        /// </summary>
        ActiveConsumerView ActiveConsumer
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for ArrayType
    /// </summary>
    public interface IArrayType : IAttributeSet
    {
        bool ArrayType
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for AsyncWrite
    /// </summary>
    public interface IAsyncWrite : IAttributeSet
    {
        bool AsyncWrite
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for CSVConsumerData
    /// </summary>
    public interface ICSVConsumerConnectionData : IAttributeSet
    {
        /// <summary>
        /// Get or Set ArchiveFile
        /// </summary>
        bool ArchieveFileatMaximumEntry
        {
            get;
            set;
        }

        /// <summary>
        /// Enum for file name generation option
        /// </summary>
        ArchiveFileNameGenerationOption ArchiveFileNameGenerationEnum
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ArchivePath
        /// </summary>
        string ArchivePath
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set CsvFileName
        /// </summary>
        string CsvFileName
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set CustomFileName
        /// </summary>
        string CustomFileName
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set FileNameType
        /// </summary>
        string FileNameType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Utf File Format
        /// </summary>
        bool IsUtfFileFormat
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set UseDedicatedFileName
        /// </summary>
        bool UseDedicatedFileName
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for CSVConsumerData
    /// </summary>
    public interface ICSVConsumerData : IAttributeSet
    {
        /// <summary>
        /// Get or Set CSVPath
        /// </summary>
        string CSVPath
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ConnectionString
        /// </summary>
        string ConnectionString
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for ColumnName of table
    /// </summary>
    public interface IColumnName : IAttributeSet
    {
        string ColumnName
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for ColumnTimeStamp
    /// </summary>
    public interface IColumnTimeStamp : IAttributeSet
    {
        /// <summary>
        /// Get or Set Active
        /// </summary>
        bool Active
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ColumnForTimeStamp
        /// </summary>
        string ColumnForTimeStamp
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for ColumnQualityValue
    /// </summary>
    public interface IColumnQualityValue : IAttributeSet
    {
        /// <summary>
        /// Get or Set Active
        /// </summary>
        bool Active
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ColumnQualityValue
        /// </summary>
        string ColumnQualityValue
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for ConnectionName
    /// </summary>
    public interface IConnectionName : IAttributeSet
    {
        /// <summary>
        /// Get or Set ConnectionName
        /// </summary>
        string ConnectionName
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for ConnectionData
    /// </summary>
    public interface IConnectionData : IAttributeSet
    {
        /// <summary>
        /// Get or Set Consumer ConnectionType
        /// </summary>
        ICoreObject ConsumerConnectionType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ProviderConnectionType
        /// </summary>
        ICoreObject ProviderConnectionType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ShortDescConsumer
        /// </summary>
        string ShortDescConsumer
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set ShortDescProvider
        /// </summary>
        string ShortDescProvider
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for NumberOfTransaction 
    /// </summary>
    public interface INumberOfTransaction : IAttributeSet
    {
        /// <summary>
        /// Get or Set NumberOfTransaction
        /// </summary>
        int NumberOfTransaction
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for TriggerValue
    /// </summary>
    public interface ITriggerValue : IAttributeSet
    {
        /// <summary>
        /// Get or Set TriggerValue
        /// </summary>
        string TriggerValue
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for ConsumerData
    /// </summary>
    public interface IDatabaseConsumerData : IAttributeSet
    {
        /// <summary>
        /// Get or Set  Command Set Option
        /// </summary>
        CommandSetOptions CommandSetEnum
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set  ConsumerType
        /// </summary>
        string ConsumerType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set  StoredProc
        /// </summary>
        bool StoredProc
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set  TableProc
        /// </summary>
        string TableProc
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for ConsumerData
    /// </summary>
    public interface IDatabaseConsumerCommandSetConnectionData : IAttributeSet
    {
        /// <summary>
        /// Get or Set CharacterMaxLength
        /// </summary>
        int CharacterMaxLength
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set NumericPrecision
        /// </summary>
        int NumericPrecision
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set NumericScale
        /// </summary>
        int NumericScale
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ParameterNumber
        /// </summary>
        int ParameterNumber
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for ConsumerData
    /// </summary>
    public interface IDatabaseConsumerPerTagConnectionData : IAttributeSet
    {
        /// <summary>
        /// Get or Set Active1
        /// </summary>
        bool Active1
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Active2
        /// </summary>
        bool Active2
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Active3
        /// </summary>
        bool Active3
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Index1
        /// </summary>
        string Index1
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Index2
        /// </summary>
        string Index2
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Index3
        /// </summary>
        string Index3
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set IndexColumn1
        /// </summary>
        string IndexColumn1
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set IndexColumn2
        /// </summary>
        string IndexColumn2
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set IndexColumn3
        /// </summary>
        string IndexColumn3
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for DatabaseProvider
    /// </summary>
    public interface IDatabaseProviderConsumerData : IAttributeSet
    {
        /// <summary>
        /// Get or Set AllowBlankPwd
        /// </summary>
        bool AllowBlankPwd
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ConnectionStr
        /// </summary>
        string ConnectionStr
        {
            // ServerAdapter reads and writes this member through a key built from its full
            // interface-qualified name, so renaming it breaks that lookup.
            get;
            set;
        }

        /// <summary>
        /// Get or Set Database
        /// </summary>
        DatabaseOptions DatabaseEnum
        {
            // ServerAdapter hides the server name for MSAccess. Changing this sends a fresh
            // default connection string through ServerAdapter's handler.
            get;
            set;
        }

        /// <summary>
        /// Get or Set EnableSavePwd
        /// </summary>
        bool EnableSavePwd
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set WindowsAuthentication
        /// </summary>
        bool WindowsAuthentication
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for SchemaName
    /// </summary>
    public interface ISchemaName : IAttributeSet
    {
        /// <summary>
        /// Get or Set Schema
        /// </summary>
        string Schema
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for DataType
    /// </summary>
    public interface IDataType : IAttributeSet
    {
        /// <summary>
        /// Get or Set DataType
        /// </summary>
        string DataType
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for SettingsData
    /// </summary>
    public interface IDatabaseSettingsData : IAttributeSet
    {
        /// <summary>
        /// Get or Set  ConfirmationValue
        /// </summary>
        string ConfirmationValue
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set   SendAllRows
        /// </summary>
        bool SendAllRows
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set   SendOption
        /// </summary>
        SendingOptions SendOption
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set   TriggerColumn
        /// </summary>
        string TriggerColumn
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set   TriggerDataType
        /// </summary>
        string TriggerDataType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set   TriggerSchema
        /// </summary>
        string TriggerSchema
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set   TriggerTable
        /// </summary>
        string TriggerTable
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for UpdateTime
    /// </summary>
    public interface IUpdateTime : IAttributeSet
    {
        /// <summary>
        /// Get or Set UpdateTime
        /// </summary>
        string UpdateTime
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for TableName
    /// </summary>
    public interface ITableName : IAttributeSet
    {
        /// <summary>
        /// Get or Set TableName
        /// </summary>
        string Table
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for TimeUnit
    /// </summary>
    public interface ITimeUnit : IAttributeSet
    {
        /// <summary>
        /// Get or Set TimeUnit
        /// </summary>
        string TimeUnit
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for TriggerItem and ConfMsg
    /// </summary>
    public interface ITriggerItemAndConfirmation : IAttributeSet
    {
        /// <summary>
        /// Get or Set TriggerConfirmation
        /// </summary>
        string TriggerConfirmation
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set TriggerItem
        /// </summary>
        string TriggerItem
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set TriggerName
        /// </summary>
        string TriggerName
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for SettingsData
    /// </summary>
    public interface ITriggerSettingsData : IAttributeSet
    {
        /// <summary>
        /// Get or Set  Expression
        /// </summary>
        string Expression
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ScriptingStyle
        /// </summary>
        ScriptingLanguage ScriptingStyle
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set TPConnectionList
        /// </summary>
        TPConnectionList TPConnectionList
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set  TransactionSecItem
        /// </summary>
        string TransactionSecItem
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for MaxEntries
    /// </summary>
    public interface IMaxEntries : IAttributeSet
    {
        /// <summary>
        /// Get or Set MaxEntries
        /// </summary>
        int MaxEntries
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set StopWhenReached
        /// </summary>
        bool StopWhenReached
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for SelectedLink
    /// </summary>
    public interface ISelectedLink : IAttributeSet
    {
        /// <summary>
        /// Get or Set RefreshLinks
        /// </summary>
        bool RefreshLinks
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for OPCProvider consumer
    /// </summary>
    public interface IOPCConnection : IAttributeSet
    {
        /// <summary>
        /// Get or Set IsOPCConnection
        /// </summary>
        bool IsOPCConnection
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Enumeration for IDBOpcServerTypes
    /// </summary>
    public enum IDBOPCServerTypes
    {
        /// <summary>
        /// A default IDBOPCServerType is OPCDA (0).
        /// </summary>
        OPCDA = 0,
        OPCUA = 1
    }

    /// <summary>
    /// Interface for IDBOpcServerType
    /// </summary>
    public interface IIDBOPCServerType : IAttributeSet
    {
        /// <summary>
        /// Get or Set IDBOpcServerType
        /// </summary>
        IDBOPCServerTypes IDBOPCServerType
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for ItemID
    /// </summary>
    public interface IItemID : IAttributeSet
    {
        /// <summary>
        /// Get or Set ItemID
        /// </summary>
        string ItemID
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for OPCData Server consumer
    /// </summary>
    public interface IOPCServerData : IAttributeSet
    {
        /// <summary>
        /// Get or Set CLSID
        /// </summary>
        string CLSID
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set NodeName
        /// </summary>
        string NodeName
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set OPCServerName
        /// </summary>
        string OPCServer
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for OPCUA Server consumer
    /// </summary>
    public interface IOPCUAServerData : IAttributeSet
    {
        /// <summary>
        /// Get or Set Authentication
        /// </summary>
        OpcUaAuthentication Authentication
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set MessageSecurityMode
        /// </summary>
        string MessageSecurityMode
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set OPCUASelectedServer
        /// </summary>
        string OPCSelectedServer
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set OPCUAServer
        /// </summary>
        string OPCServer
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Password
        /// </summary>
        string Password
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set SecurityPolicy
        /// </summary>
        string SecurityPolicy
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Username
        /// </summary>
        string UserName
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for OPCXml server
    /// </summary>
    public interface IOPCXMLServer : IAttributeSet
    {
        /// <summary>
        /// Get or Set OPCXML Server name
        /// </summary>
        string OPCXMLServer
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for ExcelConsumerConnectionData 
    /// </summary>
    public interface IExcelConsumerConnectionData : IAttributeSet
    {
        /// <summary>
        /// Get or Set Column
        /// </summary>
        int Column
        {
            // Column and Row are plain integers. No range is enforced here.
            get;
            set;
        }

        /// <summary>
        /// Get or Set Row
        /// </summary>
        int Row
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for OPCUASettingsData 
    /// </summary>
    public interface IOPCUASettingsData : IAttributeSet
    {
        /// <summary>
        /// Get or Set DataTransferOptions
        /// </summary>
        SendingOptions DataTransferOptions
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set TriggerTransItem
        /// </summary>
        string TriggerTransItem
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set TriggerType
        /// </summary>
        string TriggerType
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for SendReceiveConsumerData
    /// </summary>
    public interface ISendReceiveProviderConsumerConnectionData : IAttributeSet
    {
        /// <summary>
        /// Get or Set InterpretAs property
        /// </summary>
        string InterpretAs
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Numbertext property
        /// </summary>
        string Numbertext
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for SendReceiveConsumerData
    /// </summary>
    public interface ISendReceiveProviderConsumerData : IAttributeSet
    {
        /// <summary>
        /// Get or Set ActiveEstablishConn property
        /// </summary>
        bool ActiveEstablishConn
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set DataLength property
        /// </summary>
        int DataLength
        {
            // DataLength, Timeout and WatchdogCycleTime carry no unit or range in this interface.
            get;
            set;
        }

        /// <summary>
        /// Get or Set LocalIP property
        /// </summary>
        string LocalIP
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set LocalPort property
        /// </summary>
        string LocalPort
        {
            // The ports are kept as strings, so any numeric check happens elsewhere.
            get;
            set;
        }

        /// <summary>
        /// Get or Set LocaldefaultIP property
        /// </summary>
        bool LocaldefaultIP
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ProgramControlAdd property
        /// </summary>
        bool ProgramControlAdd
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ProtocolType property
        /// </summary>
        string ProtocolType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set RemoteIP property
        /// </summary>
        string RemoteIP
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set RemotePort property
        /// </summary>
        string RemotePort
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Timeout property
        /// </summary>
        int Timeout
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set WatchdogCycleTime property
        /// </summary>
        int WatchdogCycleTime
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for OPC and OPCXML settings data
    /// </summary>
    public interface IOPCAndOPCXMLSettingsData : IAttributeSet
    {
        /// <summary>
        /// Get or Set DataTransferOptions
        /// </summary>
        SendingOptions DataTransferOptions
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set DeadBand
        /// </summary>
        float DeadBand
        {
            // DeadBand is a float, and no range is set here.
            get;
            set;
        }

        /// <summary>
        /// Get or Set TriggerTransItem
        /// </summary>
        string TriggerTransItem
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set TriggerType
        /// </summary>
        string TriggerType
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for OLEDBProvider consumer
    /// </summary>
    public interface IWinCCOLEDBProviderData : IAttributeSet
    {
        /// <summary>
        /// Get or Set ComputerName
        /// </summary>
        string ComputerName
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ProjectFile
        /// </summary>
        string ProjectFile
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ProjectName
        /// </summary>
        string ProjectName
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set UseTransperentAccess
        /// </summary>
        bool UseTransperentAccess
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for WhereData
    /// </summary>
    public interface IWhereStatement : IAttributeSet
    {
        /// <summary>
        /// Get or Set  From
        /// </summary>
        string From
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set  OrderBy
        /// </summary>
        string OrderBy
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set  SQLConnections
        /// </summary>
        SQLConnectionList SQLConnections
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set  Select
        /// </summary>
        string Select
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set  Where
        /// </summary>
        string Where
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for ConsumerWhereStatement
    /// </summary>
    public interface IConsumerWhereStatement : IAttributeSet
    {
        /// <summary>
        /// Get or Set WhereStatementValue
        /// </summary>
        bool WhereStatementValue
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for DeleteStatement
    /// </summary>
    public interface IDeleteStatement : IAttributeSet
    {
        /// <summary>
        /// Get or Set DeletePossible
        /// </summary>
        bool DeletePossible
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ValueForDeleteVariable
        /// </summary>
        string ValueForDeleteVariable
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for DoInsert
    /// </summary>
    public interface IDoInsert : IAttributeSet
    {
        /// <summary>
        /// Get or Set DoInsert
        /// </summary>
        bool DoInsert
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for ErrorMessage
    /// </summary>
    public interface IErrorMessage : IAttributeSet
    {
        /// <summary>
        /// Get or Set ErrorMessage
        /// </summary>
        ErrorMessageOptions ErrorMessageHandling
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for MultiRowHandling
    /// </summary>
    public interface IMultiRowHandling : IAttributeSet
    {
        /// <summary>
        /// Get or Set ResultOption
        /// </summary>
        ResultOptions ResultOption
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for Phtagbrowserdata
    /// </summary>
    public interface IPHTagBrowserData : IAttributeSet
    {
        /// <summary>
        /// Get or Set SelectedTag collection
        /// </summary>
        PHTagBrowserStruct SelectedTags
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set SelectedTag collection
        /// </summary>
        SelectedTagsArray SelectedTagsList
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for PHTagInfo
    /// </summary>
    public interface IPHTagInfo : IAttributeSet
    {
        /// <summary>
        /// Get or Set DSN Client ID
        /// </summary>
        string DsnClientID
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set DSS Client ID
        /// </summary>
        string DssClienID
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set TagID
        /// </summary>
        string TagID
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for PHProvider 
    /// </summary>
    public interface IPHProviderData : IAttributeSet
    {
        /// <summary>
        /// Get or Set GroupSettingsArchive
        /// </summary>
        string GroupSettingsArchive
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set NodeName
        /// </summary>
        string NodeName
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ProjectFile
        /// </summary>
        string ProjectFile
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ServerName
        /// </summary>
        string ServerName
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set TimeStamp
        /// </summary>
        string TimeStamp
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for PHSettingsData 
    /// </summary>
    public interface IPHSettingsData : IAttributeSet
    {
        /// <summary>
        /// Get or Set ArchiveLanguage
        /// </summary>
        string ArchiveLanguage
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Events
        /// </summary>
        CoreArrayString Events
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set From
        /// </summary>
        string From
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set FromDataType
        /// </summary>
        string FromDataType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set GroupSettingsArchive
        /// </summary>
        string GroupSettingsArchive
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set GroupSettingsTimeZone
        /// </summary>
        string GroupSettingsTimeZone
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set MaxTime
        /// </summary>
        int MaxTime
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set OPCItem
        /// </summary>
        string OPCItem
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set OPCItemDataType
        /// </summary>
        string OPCItemDataType
        {
            get;
            set;
        }
        /// <summary>
        /// Get or Set Plus Minus
        /// </summary>
        bool PlusMinusRadioButon
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set PointInTimeDefinedInOPCItem
        /// </summary>
        bool PointintimedefinedinOPCitem
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set StartUpTimeZone
        /// </summary>
        string StartUpTimeZone
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set TimeSpanTimeZone
        /// </summary>
        string TimeSpanTimeZone
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set To
        /// </summary>
        string To
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ToDataType
        /// </summary>
        string ToDataType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set TransferNothing
        /// </summary>
        bool TransferNothing
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Group
        /// </summary>
        PHGroupOptions PHOptionsEnum
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for FreeTextEditorSettings
    /// </summary>
    public interface IFreeTextEditorConsumerSettingsData : IAttributeSet
    {
        /// <summary>
        /// Get or Set CreateNewFile
        /// </summary>
        bool CreateNewFile
        {
            get;
            set;
        }

        /// <summary>
        /// Enum for file name generation option
        /// </summary>
        ArchiveFileNameGenerationOption ArchiveFileNameGenerationEnum
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ArchivePath
        /// </summary>
        string ArchivePath
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set CustomFileName
        /// </summary>
        string CustomFileName
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set UseDedicatedFileName
        /// </summary>
        bool UseDedicatedFileName
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for FreeTextEditorConsumerData 
    /// </summary>
    public interface IFreeTextEditorConsumerData : IAttributeSet
    {
        /// <summary>
        /// Get or Set BaseFileName
        /// </summary>
        string BaseFileName
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ContentModified
        /// </summary>
        bool ContentModified
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ExportTemplate
        /// </summary>
        string ExportTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set FilePath
        /// </summary>
        string FilePath
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set FindText
        /// </summary>
        bool FindText
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ImportTemplate
        /// </summary>
        string ImportTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set OutputFileName
        /// </summary>
        string OutputFileName
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Preview
        /// </summary>
        bool Preview
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ReplaceAll
        /// </summary>
        bool ReplaceAll
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set ReplaceText
        /// </summary>
        bool ReplaceText
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ReplaceWith
        /// </summary>
        string ReplaceWith
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set SaveFile
        /// </summary>
        bool SaveFile
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set SelectedFileType
        /// </summary>
        FileType SelectedFileType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set TextToFind
        /// </summary>
        string TextToFind
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for ExcelConsumerData 
    /// </summary>
    public interface IExcelConsumerData : IAttributeSet
    {
        /// <summary>
        /// Get or Set ExcelSheetNameEnum
        /// </summary>
        ExcelSheetNameOptions ExcelSheetNameEnum
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ExcelSheetPerBookEnum
        /// </summary>
        ExcelSheetPerBookOptions ExcelSheetPerBookEnum
        {
            // The value equals the number of sheets per book, and 0 means None.
            get;
            set;
        }

        /// <summary>
        /// Get or Set ExcelSuffixNameEnum
        /// </summary>
        SuffixOfFileOptions ExcelSuffixNameEnum
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set FileName
        /// </summary>
        string FileName
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set FilePath
        /// </summary>
        string FilePath
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Hours
        /// </summary>
        int Hours
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Minute
        /// </summary>
        int Minute
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set SaveAfterCertainTime
        /// </summary>
        bool SaveAfterCertainTime
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Second
        /// </summary>
        int Second
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Sheet1
        /// </summary>
        string Sheet1
        {
            // Sheet1 to Sheet3 hold the names used when ExcelSheetNameEnum is SetSheetNames.
            get;
            set;
        }

        /// <summary>
        /// Get or Set Sheet2
        /// </summary>
        string Sheet2
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Sheet3
        /// </summary>
        string Sheet3
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for SendReceiveSettingsData 
    /// </summary>
    public interface ISendReceiveSettingsData : IAttributeSet
    {
        /// <summary>
        /// Get or Set SendingOptions
        /// </summary>
        SendingOptions SendingOptionsEnum
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for SettingsData 
    /// </summary>
    public interface ISettingsData : IAttributeSet
    {
        /// <summary>
        /// Get or Set ConnectionInEdit
        /// </summary>
        string ConnectionInEdit
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ConsumerConnectionType
        /// </summary>
        ICoreObject ConsumerConnectionType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Custom Name Type
        /// </summary>
        CustomNameTypes CustomName
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set EnableDefault
        /// </summary>
        bool EnableDefault
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ProviderConnectionType
        /// </summary>
        ICoreObject ProviderConnectionType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set SelectedConnections
        /// </summary>
        SelectedConnectionsList SelectedConnections
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Custom Name Type
        /// </summary>
        CustomNameTypes TempCustomName
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for SelectedIndex
    /// </summary>
    public interface ISelectedIndex : IAttributeSet
    {
        /// <summary>
        /// Get or Set SelectedIndex
        /// </summary>
        int SelectedIndex
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for WinCCOLEDBSettingsData
    /// </summary>
    public interface IWinCCOLEDBSettingsData : IAttributeSet
    {
        /// <summary>
        /// Get or Set ArchiveLanguage
        /// </summary>
        string ArchiveLanguage
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Events
        /// </summary>
        CoreArrayString Events
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set From
        /// </summary>
        string From
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set FromDataType
        /// </summary>
        string FromDataType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set GroupSettingsArchive
        /// </summary>
        string GroupSettingsArchive
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set GroupSettingsTimeZone
        /// </summary>
        string GroupSettingsTimeZone
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set MaxTime
        /// </summary>
        int MaxTime
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set OLEDBOptionsEnum
        /// </summary>
        OLEDBGroupOptions OLEDBOptionsEnum
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set OPCItem
        /// </summary>
        string OPCItem
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set OPCItemDataType
        /// </summary>
        string OPCItemDataType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set PlusMinusRadioButon
        /// </summary>
        bool PlusMinusRadioButon
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set PointintimedefinedinOPCitem
        /// </summary>
        bool PointintimedefinedinOPCitem
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set SelectedVariable
        /// </summary>
        CoreArrayString SelectedVariable
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set StartUpTimeZone
        /// </summary>
        string StartUpTimeZone
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set TimeSpanTimeZone
        /// </summary>
        string TimeSpanTimeZone
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set To
        /// </summary>
        string To
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set ToDataType
        /// </summary>
        string ToDataType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set TransferNothing
        /// </summary>
        bool TransferNothing
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set VariableFilterArchive
        /// </summary>
        string VariableFilterArchive
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Enumeration for the sending options of the settings
    /// </summary>
    public enum SendingOptions
    {
        SendAfter
    }

    /// <summary>
    /// Enumeration for the trigger expression's script language
    /// </summary>
    public enum ScriptingLanguage
    {
        VBScript = 0,
        JScript = 1
    }

    /// <summary>
    /// Enumeration for the multi-row handling of a where statement
    /// </summary>
    public enum ResultOptions
    {
        ErrorMsg = 0,
        SubmitFirstLine = 1,
        SubmitLastLine = 2,
        SubmitAllLine = 3
    }

    /// <summary>
    /// Enumeration for the suffix of an Excel file name
    /// </summary>
    public enum SuffixOfFileOptions
    {
    }

    /// <summary>
    /// Enumeration for the historian group options
    /// </summary>
    public enum PHGroupOptions
    {
    }

    /// <summary>
    /// Enumeration for the OLEDB group options
    /// </summary>
    public enum OLEDBGroupOptions
    {
    }

    /// <summary>
    /// Enumeration for the OPC UA authentication
    /// </summary>
    public enum OpcUaAuthentication
    {
        Anonymous = 0,
        Login = 1
    }
}
