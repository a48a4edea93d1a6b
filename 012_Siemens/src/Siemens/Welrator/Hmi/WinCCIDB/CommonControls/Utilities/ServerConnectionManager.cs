using Siemens.Welrator.Hmi.WinCCIDB.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;
using System.Text;
using System.Threading;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Microsoft.Win32;
using System.Data.OleDb;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    /// <summary>
    /// Class containing utilities relating to the Database ServerConnections
    /// </summary>
    public class ServerConnectionManager
    {
        #region Fields & Constants

        /// <summary>
        /// Created by the static initializer and exposed through SingletonInstance; the constructor
        /// is private, so all callers share this one instance and its lookup tables.
        /// </summary>
        private static ServerConnectionManager s_SingletonInstance = new ServerConnectionManager();
        /// <summary>
        /// DatabaseTables appends " = ?" to this text and binds the schema name as a positional
        /// ODBC parameter, so the statement must end right after the column name.
        /// </summary>
        private const string m_SelectTablesStatementMySql = "SELECT table_name FROM information_schema.tables where table_schema"; // Equal to is ensures simple (though less elegant) character matching is done, like-statement will result in a longer search time
        /// <summary>
        /// Column names of OLE DB and ODBC schema rowsets and information_schema results, read
        /// through DataRow indexers below; DataRow lookup by name falls back to ignoring case when
        /// the name is unique, yet the MySQL parameter query still upper-cases the mixed-case ones
        /// before use.
        /// </summary>
        private const string m_CharOctetLength = "CHAR_OCTET_LENGTH";
        private const string m_CharMaximumLength = "CHAR_MAXIMUM_LENGTH";
        private const string m_ColumnSize = "COLUMN_SIZE";
        private const string m_FkColumnName = "FK_COLUMN_NAME";
        private const string m_PkColumnName = "PK_COLUMN_NAME";
        private const string m_PkTableName = "PK_TABLE_NAME";
        private const string m_NumPrecRadix = "NUM_PREC_RADIX";
        private const string m_ColumnName = "Column_Name";
        private const string m_CharacterMaximumLength = "Character_Maximum_Length";
        private const string m_CharacterOctetLength = "Character_Octet_Length";
        private const string m_NumericPrecision = "Numeric_Precision";
        private const string m_NumericScale = "Numeric_Scale";
        private const string m_TypeName = "TYPE_NAME";
        private const string m_DataType = "DATA_TYPE";
        private const string m_ParameterName = "Parameter_Name";
        private const string m_OrdinalPosition = "Ordinal_Position";
        /// <summary>
        /// Column names of the Oracle ALL_ARGUMENTS view read in ProcedureInfo; CHAR_LENGTH there
        /// fills both character length columns of the result.
        /// </summary>
        private const string m_ArgumentName = "ARGUMENT_NAME";
        private const string m_Position = "POSITION";
        private const string m_CharLength = "CHAR_LENGTH";
        private const string m_DataPrecision = "DATA_PRECISION";
        private const string m_DataScale = "DATA_SCALE";
        //Oracle Data types
        private const string m_Varchar2 = "VARCHAR2";
        /// <summary>
        /// Oracle type names used as case labels in SetClrTypes against the upper-cased Data Type
        /// text, so they must stay in upper case to match.
        /// </summary>
        private const string m_CharCaps = "CHAR";
        private const string m_Long = "LONG";
        private const string m_Nclob = "NCLOB";
        private const string m_Nchar = "NCHAR";
        private const string m_Nvarchar2 = "NVARCHAR2";
        private const string m_Rowid = "ROWID";
        private const string m_Urowid = "UROWID";
        private const string m_Number = "NUMBER";
        private const string m_Float = "FLOAT";
        private const string m_Integer = "INTEGER";
        private const string m_Date = "DATE";
        private const string m_TimeStamp = "TIMESTAMP";
        private const string m_Blob = "BLOB";
        private const string m_Bfile = "BFILE";
        private const string m_LongRaw = "LONG RAW";
        private const string m_Raw = "RAW";
        private const string m_BinaryFloat = "BINARY_FLOAT";
        private const string m_BinaryDouble = "BINARY_DOUBLE";
        private const string m_Clob = "CLOB";
        /// <summary>
        /// Prefix that WinCCUA table names carry in the database: ColumnsList adds it before
        /// querying, and DatabaseTables keeps only names starting with it and strips it again, so
        /// callers see bare names.
        /// </summary>
        private const string m_UaTablePrefix = "ua#";
        /// <summary>
        /// Registry path under HKEY_LOCAL_MACHINE whose subkey names DefaultProvider scans for an
        /// installed ODBC connector version; m_MySQLDefaultVersion is kept when subkeys exist but
        /// none of them names a connector.
        /// </summary>
        private const string m_MySQLRegistreyKey = @"SOFTWARE\MySQL AB\";
        private const string m_MySQLDefaultVersion = "3.51";
        /// <summary>
        /// Matches one character that is not w, W, a digit or a dot; DefaultProvider deletes every
        /// match from the text after ODBC, so " 5.3" becomes "5.3".
        /// </summary>
        private const string m_MySQLRegexExpression = "(?:[^wW0-9.])";
        private const string m_Connector = "CONNECTOR";
        private const string m_OpenBracket = "(";
        private const string m_CloseBracket = ")";
        /// <summary>
        /// Used by FillParameterData: the zero is the default size text, the brackets delimit a
        /// size such as "(50)", and types containing char or text send that size to the character
        /// columns.
        /// </summary>
        private const string m_Zero = "0";
        private const string m_Char = "char";
        private const string m_Text = "text";
        //We cannot retrieve this information so have to mapped it ourselves for every provider
        private Dictionary<OdbcType, Type> m_OdbcTypeMapper = new Dictionary<OdbcType, Type>()
        {
            { OdbcType.SmallDateTime, typeof(DateTime) },
            { OdbcType.Image, typeof(byte[]) },
            { OdbcType.Decimal, typeof(decimal) },
            { OdbcType.Bit, typeof(Boolean) },
            { OdbcType.Char, typeof(string) },
            { OdbcType.Date, typeof(DateTime) },
            { OdbcType.DateTime, typeof(DateTime) },
            { OdbcType.BigInt, typeof(Int64) },
            { OdbcType.Binary, typeof(byte) },
            { OdbcType.SmallInt, typeof(Int16) },
            { OdbcType.Text, typeof(string) },
            { OdbcType.NChar, typeof(string) },
            { OdbcType.NText, typeof(string) },
            { OdbcType.NVarChar, typeof(string) },
            { OdbcType.Real, typeof(Single) },
            { OdbcType.UniqueIdentifier, typeof(Guid) },
            { OdbcType.VarBinary, typeof(byte) },
            { OdbcType.VarChar, typeof(string) },
            { OdbcType.Time, typeof(TimeSpan) },
            { OdbcType.Timestamp, typeof(byte) },
            { OdbcType.TinyInt, typeof(byte) },
            { OdbcType.Int, typeof(int) },
            { OdbcType.Double, typeof(double) },
            { OdbcType.Numeric, typeof(decimal) },
        };
        /// <summary>
        /// Read by SetClrTypes only when an MSSQL or WinCCUA type name fails to parse as an
        /// OleDbType, so the SqlDbType spelling of the same type still finds a CLR type.
        /// </summary>
        private Dictionary<SqlDbType, Type> m_SqlTypeMapper = new Dictionary<SqlDbType, Type>()
        {
            { SqlDbType.DateTime2, typeof(DateTime) },
            { SqlDbType.DateTimeOffset, typeof(DateTimeOffset) },
            { SqlDbType.Decimal, typeof(decimal) },
            { SqlDbType.Bit, typeof(Boolean) },
            { SqlDbType.Char, typeof(string) },
            { SqlDbType.Date, typeof(DateTime) },
            { SqlDbType.DateTime, typeof(DateTime) },
            { SqlDbType.Money, typeof(decimal) },
            { SqlDbType.Variant, typeof(object) },
            { SqlDbType.Xml, typeof(System.Data.SqlTypes.SqlXml) },
            { SqlDbType.BigInt, typeof(Int64) },
            { SqlDbType.Binary, typeof(Byte[]) },
            { SqlDbType.SmallInt, typeof(Int16) },
            { SqlDbType.SmallMoney, typeof(decimal) },
            { SqlDbType.Structured, typeof(object) },
            { SqlDbType.Text, typeof(string) },
            { SqlDbType.NChar, typeof(string) },
            { SqlDbType.NText, typeof(string) },
            { SqlDbType.NVarChar, typeof(string) },
            { SqlDbType.Real, typeof(Single) },
            { SqlDbType.Float, typeof(double) },
            { SqlDbType.UniqueIdentifier, typeof(Guid) },
            { SqlDbType.VarBinary, typeof(Byte[]) },
            { SqlDbType.VarChar, typeof(string) },
            { SqlDbType.Time, typeof(TimeSpan) },
            { SqlDbType.Timestamp, typeof(Byte[]) },
            { SqlDbType.TinyInt, typeof(byte) },
            { SqlDbType.Udt, typeof(object) },
            { SqlDbType.Int, typeof(int) },
            { SqlDbType.SmallDateTime, typeof(DateTime) },
        };
        /// <summary>
        /// Main lookup for MSSQL and WinCCUA parameter types in SetClrTypes; the key is the
        /// OleDbType parsed from the Data Type text and the value's full name is written back into
        /// that row.
        /// </summary>
        private Dictionary<OleDbType, Type> m_OledbTypeMapper = new Dictionary<OleDbType, Type>()
        {
            { OleDbType.Empty, typeof(object) },
            { OleDbType.Date, typeof(DateTime) },
            { OleDbType.Boolean, typeof(Boolean) },
            { OleDbType.DBDate, typeof(DateTime) },
            { OleDbType.DBTime, typeof(TimeSpan) },
            { OleDbType.DBTimeStamp, typeof(DateTime) },
            { OleDbType.BigInt, typeof(Int64) },
            { OleDbType.Binary, typeof(byte) },
            { OleDbType.Decimal, typeof(decimal) },
            { OleDbType.Char, typeof(string) },
            { OleDbType.Filetime, typeof(DateTime) },
            { OleDbType.BSTR, typeof(string) },
            { OleDbType.Variant, typeof(object) },
            { OleDbType.Currency, typeof(decimal) },
            { OleDbType.SmallInt, typeof(Int16) },
            { OleDbType.Double, typeof(double) },
            { OleDbType.Error, typeof(Exception) },
            { OleDbType.Guid, typeof(Guid) },
            { OleDbType.IDispatch, typeof(object) },
            { OleDbType.Integer, typeof(int) },
            { OleDbType.IUnknown, typeof(object) },
            { OleDbType.LongVarBinary, typeof(byte) },
            { OleDbType.LongVarChar, typeof(string) },
            { OleDbType.LongVarWChar, typeof(string) },
            { OleDbType.Numeric, typeof(decimal) },
            { OleDbType.PropVariant, typeof(object) },
            { OleDbType.Single, typeof(float) },
            { OleDbType.TinyInt, typeof(SByte) },
            { OleDbType.UnsignedBigInt, typeof(UInt64) },
            { OleDbType.UnsignedInt, typeof(UInt32) },
            { OleDbType.UnsignedSmallInt, typeof(UInt16) },
            { OleDbType.UnsignedTinyInt, typeof(byte) },
            { OleDbType.VarBinary, typeof(byte) },
            { OleDbType.VarChar, typeof(string) },
            { OleDbType.VarNumeric, typeof(decimal) },
            { OleDbType.VarWChar, typeof(string) },
            { OleDbType.WChar, typeof(string) },
        };
        //Canonical Data Types
        private string[] m_DataTypes = { 
            "not specified (VT_EMPTY)",
            "Null (VT_NULL)",
            "2-byte signed int (VT_I2)",
            "4-byte signed int (VT_I4)",
            "4-byte real (VT_R4)",
            "8-byte real (VT_R8)" ,
            "Currency (VT_CY)",
            "Date (VT_DATE)",
            "OLE/Binary Automation string (VT_BSTR)",
            "IDispatch (VT_DISPATCH)",
            "SCODE (VT_ERROR)",
            "Boolean; True=-1, False=0 (VT_BOOL)",
            "VARIANT FAR* (VT_VARIANT)",
            "IUnknown FAR* (VT_UNKNOWN)",
            "16-byte fixed point (VT_DECIMAL)",
            "Unknown Datatype",
            "signed char (VT_I1)",
            "Unsigned char (VT_UI1)",
            "Unsigned short (VT_UI2)",
            "Unsigned int (VT_UI4)",
            "8 byte signed int(VT_I8)",
            "unsigned 64-bit int(VT_UI8)",
            "signed machine int(VT_INT)",
            "unsigned machine int(VT_UINT)",
            "BLOB (VT_BLOB)"
        };
        #endregion

        #region ServerConnectionManager Properties

        /// <summary>
        /// gets singleton instance of the class
        /// </summary>
        public static ServerConnectionManager SingletonInstance
        {
            // Returns the instance created by the static field initializer; there is no lazy
            // creation and no locking.
            get { return s_SingletonInstance; }
        }
        #endregion
        #region Constructor

        /// <summary>
        /// Private constructor of the class
        /// </summary>
        private ServerConnectionManager()
        {

        }
        #endregion
         #region Public Methods
        /// <summary>
        /// For adding the SQL Type to Consumer or Provider
        /// </summary>
        /// <param name="linkObj"></param>
        /// <returns></returns>
        public string AddBlobDataType(ICoreObject linkObj)
        {
            // Returns the canonical BLOB text only for links whose provider or consumer is a
            // send/receive model object; every other case, including a null link, yields null.
            if (linkObj != null)
            {
                // Both ends are looked up on the link by their full type-name strings; either may
                // be missing, which the null checks below allow for.
                ICoreObject provider = linkObj.GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Provider", GetLinkedObjectsFlags.AllLinks);
                ICoreObject consumer = linkObj.GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Consumer", GetLinkedObjectsFlags.AllLinks);
                // && binds tighter than ||, so the test reads (provider is
                // SendReceiveProviderData) or (consumer is SendReceiveConsumerData), each compared
                // by full type name.
                if (provider != null && provider.GetObjectType().FullName == typeof(SendReceiveProviderData).FullName ||
                    consumer != null && consumer.GetObjectType().FullName == typeof(SendReceiveConsumerData).FullName)
                {
                    // m_DataTypes holds 25 entries, so the length test passes and index 24 is the
                    // "BLOB (VT_BLOB)" text.
                    if (DataTypeList().Length > 23)
                    {
                        return DataTypeList()[24];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Remove password from the connection string
        /// </summary>
        /// <param name="connStr"></param>
        /// <param name="selectedDatabase"></param>
        /// <returns></returns>
        public string RemovePassword(string connStr, DatabaseOptions selectedDatabase)
        {
            // Null or empty input returns an empty string without parsing.
            if (string.IsNullOrEmpty(connStr))
            {
                return string.Empty;
            }
            // Parsing keeps provider, server, catalog, user, security flags and password; clearing
            // Password lets ConnectionStringBuilder emit the same connection with no password
            // value.
            SqlConnectionStringBuilder sqlBuilder = SingletonInstance.SetFieldsOfConnectionString(connStr);
            sqlBuilder.Password = string.Empty;
            // The rebuild also applies the provider and layout of selectedDatabase. For MSAccess
            // with no user and now no password the password clause disappears, e.g.
            // Provider=Microsoft.ACE.OLEDB.12.0;Data Source=a.accdb; while an MSSQL string with a
            // user keeps Password= with an empty value.
            return ConnectionStringBuilder(selectedDatabase, sqlBuilder);
        }
        /// <summary>
        /// Retrieves the foreign table key
        /// </summary>
        /// <param name="table"></param>
        /// <param name="column"></param>
        /// <param name="connStr"></param>
        /// <param name="selectedDatabase"></param>
        /// <returns></returns>
        public DataTable ForeignKeyData(string table, string column, string connStr, DatabaseOptions selectedDatabase)
        {
            // The result starts empty with an en-US locale; the guard and every handled exception
            // return whatever fkData holds at that moment.
            DataTable fkData = new DataTable();
            fkData.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            //Validate
            if (string.IsNullOrEmpty(column) || string.IsNullOrEmpty(connStr) || string.IsNullOrEmpty(table))
            {
                // A missing table, column or connection string returns the empty table without
                // opening a connection.
                return fkData;
            }
            string pkCol = string.Empty,
                pkTable = string.Empty;
            try
            {

                // The OLE DB kinds read the provider's foreign-key rowset and MySQL queries
                // information_schema; any other DatabaseOptions value leaves the empty table.
                switch (selectedDatabase)
                {
                    case DatabaseOptions.MSAccess:
                    case DatabaseOptions.MSSQL:
                    case DatabaseOptions.Oracle:
                    case DatabaseOptions.WinCCUA:
                        OleDbConnection oledbConn = new OleDbConnection(connStr);
                        oledbConn.Open();
                        // The six restrictions follow the OLE DB Foreign_Keys rowset order; only
                        // the sixth, the foreign-key table name, is set, so the rows describe
                        // every foreign key declared on table.
                        fkData = oledbConn.GetOleDbSchemaTable(OleDbSchemaGuid.Foreign_Keys, new object[] { null, null, null, null, null, table });
                        foreach (DataRow row in fkData.Rows)
                        {
                            // The first row whose FK_COLUMN_NAME equals column exactly, with case,
                            // supplies the referenced table and column; later rows for the same
                            // column are ignored.
                            if (column == Convert.ToString(row[m_FkColumnName], System.Globalization.CultureInfo.CreateSpecificCulture("en-US")))
                            {
                                pkCol = Convert.ToString(row[m_PkColumnName], System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                                pkTable = Convert.ToString(row[m_PkTableName], System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                                break;
                            }
                        }

                        // fkData is replaced by the full contents of the referenced table, since
                        // onlyColumnName false reads every row, and its primary key is set to the
                        // referenced column, which DataRowCollection.Find needs for lookups by key
                        // value.
                        fkData = this.ColumnsList(selectedDatabase, connStr, pkTable, false);
                        fkData.PrimaryKey = new[] { fkData.Columns[pkCol] };
                        oledbConn.Close();
                        break;
                    case DatabaseOptions.MySQL:
                        OdbcConnection mysqlConn = new OdbcConnection(connStr);
                        mysqlConn.Open();
                        // The two ? markers are positional ODBC parameters filled in the order
                        // they are added below; the @ names play no part in matching.
                        OdbcCommand cmd = new OdbcCommand(
                        "SELECT ke.referenced_table_name parent, ke.referenced_column_name parent_column, ke.column_name, ke.table_name child, ke.constraint_name FROM information_schema.KEY_COLUMN_USAGE ke WHERE ke.table_name = ? and ke.column_name = ?",
                        mysqlConn);
                        cmd.Parameters.AddWithValue("@table", table);
                        cmd.Parameters.AddWithValue("@column", column);
                        OdbcDataAdapter adpFillTable = new OdbcDataAdapter(cmd);
                        adpFillTable.Fill(fkData);
                        if (fkData.Rows.Count > 0)
                        {
                            // Only the first returned row is used. It is read as "Parent" although
                            // the query alias is parent; DataRow column lookup falls back to
                            // ignoring case, so both resolve to the same column.
                            pkTable = Convert.ToString(fkData.Rows[0]["Parent"], System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                            pkCol = Convert.ToString(fkData.Rows[0]["parent_column"], System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                            fkData = this.ColumnsList(selectedDatabase, connStr, pkTable, false);
                            fkData.PrimaryKey = new[] { fkData.Columns[pkCol] };
                        }
                        else
                        {
                            // No key row for this table and column: the result is reset to a fresh
                            // empty table instead of returning the information_schema rows.
                            fkData = new DataTable();
                            fkData.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                        }
                        mysqlConn.Close();
                        break;
                }
            }
            catch (OleDbException)
            {
                // Handled provider and argument failures return fkData as it stood when the
                // failure happened; only other exception types are wrapped.
                return fkData;
            }
            catch (OdbcException)
            {
                return fkData;
            }
            catch (InvalidOperationException)
            {
                return fkData;
            }
            catch (ArgumentException)
            {
                return fkData;
            }
            #region Exception
            catch (Exception exc)
            {
                // Wrapped with a fixed context text and the original exception as inner exception.
                throw new IdbcsException("Per Tag", exc);
            }
            #endregion
            return fkData;
        }
        /// <summary>
        /// Retrieves the adoType for a given DataType
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public AdoType RetrieveAdoType(CanonicalDataType dataType)
        {
            // Each listed canonical type maps to one AdoType; None never survives, because the
            // default case also assigns.
            AdoType adoDataType = AdoType.None;
            switch (dataType)
            {
                case CanonicalDataType.Vtr8:
                    adoDataType = AdoType.AdDouble;
                    break;
                case CanonicalDataType.Vtbstr:
                    adoDataType = AdoType.AdBstr;
                    break;
                case CanonicalDataType.Vtdecimal:
                    adoDataType = AdoType.AdDecimal;
                    break;
                case CanonicalDataType.Vtdate:
                    adoDataType = AdoType.AdDate;
                    break;
                case CanonicalDataType.Vtbool:
                    adoDataType = AdoType.AdBoolean;
                    break;
                case CanonicalDataType.Vtui2:
                    adoDataType = AdoType.AdUnsignedSmallInt;
                    break;
                case CanonicalDataType.Vtui4:
                    adoDataType = AdoType.AdUnsignedInt;
                    break;
                case CanonicalDataType.Vtui8:
                    adoDataType = AdoType.AdUnsignedBigInt;
                    break;
                case CanonicalDataType.Vti1:
                    adoDataType = AdoType.AdTinyInt;
                    break;
                case CanonicalDataType.Vti2:
                    adoDataType = AdoType.AdSmallInt;
                    break;
                case CanonicalDataType.Vti4:
                    adoDataType = AdoType.AdInteger;
                    break;
                case CanonicalDataType.Vti8:
                    adoDataType = AdoType.AdBigInt;
                    break;
                case CanonicalDataType.Vtr4:
                    adoDataType = AdoType.AdSingle;
                    break;
                case CanonicalDataType.Vtblob:
                    adoDataType = AdoType.AdLongVarBinary;
                    break;
                // Canonical types without a case, such as Vtui1, Vtvariant, Vterror and Unknown,
                // become AdBstr, the same as Vtbstr.
                default:
                    adoDataType = AdoType.AdBstr;
                    break;

            }
            return adoDataType;
        }

        /// <summary>
        /// Retrieves list of the defined Canonical Datatypes
        /// </summary>
        /// <returns></returns>
        public string[] DataTypeList()
        {
            // Returns the m_DataTypes array itself. The class indexes that array by casting
            // CanonicalDataType values (DataTypeString, IdbDataTypeList, ClrtoCanonicalDataType),
            // and its last entry, index 24, is the BLOB text that several methods treat specially.
            return m_DataTypes;
        }

        /// <summary>
        /// Maps Data Type values in CLR back to the index of the DataTpyes list
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public CanonicalDataType ClrtoCanonicalDataType(string dataType)
        {
            // Input is either a CLR full type name as Type.ToString gives it, e.g. from
            // SetClrTypes, or one of the display texts in m_DataTypes; the starting Vtbstr is
            // always replaced by one of the cases.
            CanonicalDataType canDataType = CanonicalDataType.Vtbstr;
            switch (dataType)
            {
                case "System.Double":
                    canDataType = CanonicalDataType.Vtr8;
                    break;
                case "System.Object":
                    canDataType = CanonicalDataType.Vtvariant;
                    break;
                case "System.String":
                    canDataType = CanonicalDataType.Vtbstr;
                    break;
                case "System.Guid":
                    canDataType = CanonicalDataType.Vtbstr;
                    break;
                case "System.Decimal":
                    canDataType = CanonicalDataType.Vtdecimal;
                    break;
                case "System.DateTime":
                    canDataType = CanonicalDataType.Vtdate;
                    break;
                case "System.Boolean":
                    canDataType = CanonicalDataType.Vtbool;
                    break;
                case "System.Byte":
                    canDataType = CanonicalDataType.Vtui1;
                    break;
                case "System.UInt16":
                    canDataType = CanonicalDataType.Vtui2;
                    break;
                case "System.UInt32":
                    canDataType = CanonicalDataType.Vtui4;
                    break;
                case "System.UInt64":
                    canDataType = CanonicalDataType.Vtui8;
                    break;
                case "System.SByte":
                    canDataType = CanonicalDataType.Vti1;
                    break;
                case "System.Int16":
                    canDataType = CanonicalDataType.Vti2;
                    break;
                case "System.Int32":
                    canDataType = CanonicalDataType.Vti4;
                    break;
                case "System.Int64":
                    // System.Int64 maps to Vtdecimal rather than Vti8, so RetrieveAdoType later
                    // turns it into AdDecimal.
                    canDataType = CanonicalDataType.Vtdecimal;
                    break;
                case "System.Single":
                    canDataType = CanonicalDataType.Vtr4;
                    break;
                case "System.Byte[]":
                    canDataType = CanonicalDataType.Vtblob;
                    break;
                case "System.Exception":
                    canDataType = CanonicalDataType.Vterror;
                    break;
                default:
                    // Display texts come back through their array position: "Currency (VT_CY)" is
                    // index 6 and casts to the CanonicalDataType with value 6, while the BLOB text
                    // at 24 is redirected to Vtblob by DataTypeInteger. A null input also lands
                    // here and yields Unknown.
                    if (m_DataTypes.Contains(dataType))
                    {
                        canDataType = (CanonicalDataType)DataTypeInteger(dataType);
                    }
                    else
                    {
                        canDataType = CanonicalDataType.Unknown;
                    }
                    break;
            }
            return canDataType;
        }

        /// <summary>
        /// Retrieves a list of columns
        /// </summary>
        /// <param name="selectedDatabase"></param>
        /// <param name="connStr"></param>
        /// <param name="tableName"></param>
        /// <param name="onlyColumnName"></param>
        /// <returns></returns>
        public DataTable ColumnsList(DatabaseOptions selectedDatabase, string connStr, string tableName, bool onlyColumnName)
        {
            // Returns a table whose columns mirror tableName with the CLR DataType the provider
            // reports; ColumnsDetail reads those types and ForeignKeyData reads the rows. An empty
            // connection string or table name gives an empty table.
            DataTable dbColumns = new DataTable();
            //Validate
            if (string.IsNullOrEmpty(connStr) || string.IsNullOrEmpty(tableName))
            {
                return dbColumns;
            }
            if (selectedDatabase == DatabaseOptions.WinCCUA)
            {
                // WinCCUA names from DatabaseTables arrive without their stored prefix, so it is
                // put back here, e.g. Recipes becomes ua#Recipes.
                tableName = m_UaTablePrefix + tableName;
            }
            //Access object names cannot contain a grave accent, so such a table cannot exist
            if (selectedDatabase == DatabaseOptions.MSAccess && tableName.Contains("`"))
            {
                // Returned before any connection is opened.
                return dbColumns;
            }
            // Default query reads the whole table with the name quoted by QuotedTableName; it
            // stays in use when onlyColumnName is false.
            string strTest = string.Format(
                System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                "select * from {0}", QuotedTableName(selectedDatabase, tableName));

            try
            {
                // With onlyColumnName the query is limited so that Fill still builds every column
                // with its type while transferring at most one row, or none for Oracle.
                if (onlyColumnName)
                {
                    switch (selectedDatabase)
                    {
                        case DatabaseOptions.MSAccess:
                            strTest = string.Format(
                                    System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                                    "SELECT TOP 1 * FROM {0}",
                                QuotedTableName(selectedDatabase, tableName));
                            break;
                        // MSSQL and WinCCUA quote with brackets, doubling any ] so a name like a]b
                        // becomes [a]]b].
                        case DatabaseOptions.MSSQL:
                        case DatabaseOptions.WinCCUA:
                            strTest = string.Format(
                                    System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                                    "SELECT TOP 1 * FROM [{0}]",
                                tableName.Replace("]", "]]"));
                            break;
                        // ROWNUM < 1 returns no rows; Fill still creates the columns from the
                        // empty result's schema.
                        case DatabaseOptions.Oracle:
                            strTest = string.Format(
                                    System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                                    "SELECT * FROM \"{0}\" WHERE ROWNUM < 1",
                                    tableName.Replace("\"", "\"\""));
                            break;
                        // Backticks inside the name are doubled, so a`b becomes `a``b`.
                        case DatabaseOptions.MySQL:
                            strTest = string.Format(
                                    System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                                    "SELECT * FROM `{0}` LIMIT 1",
                                    tableName.Replace("`", "``"));
                            break;
                        default:
                            strTest = string.Format(
                                    System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                                    "select * from {0}",
                                    QuotedTableName(selectedDatabase, tableName));
                            break;
                    }
                }
                // Only the listed kinds open a connection; any other DatabaseOptions value leaves
                // dbColumns empty.
                switch (selectedDatabase)
                {
                    case DatabaseOptions.MSAccess:
                    case DatabaseOptions.MSSQL:
                    case DatabaseOptions.Oracle:
                    case DatabaseOptions.WinCCUA:
                        OleDbConnection oledbConnection = new OleDbConnection(connStr);
                        oledbConnection.Open();
                        var dbCommand = new OleDbCommand();
                        dbCommand.CommandText = strTest;
                        dbCommand.Connection = oledbConnection;
                        OleDbDataAdapter ad = new OleDbDataAdapter(dbCommand);
                        // Fill adds one DataColumn per result column typed with the CLR type the
                        // provider reports, which is what ColumnsDetail reads back as Data Type.
                        ad.Fill(dbColumns);
                        oledbConnection.Close();
                        break;
                    case DatabaseOptions.MySQL:
                        OdbcConnection cn = new OdbcConnection(connStr);
                        cn.Open();
                        OdbcCommand cmd = new OdbcCommand(strTest, cn);
                        OdbcDataAdapter adpFillTable = new OdbcDataAdapter(cmd);
                        adpFillTable.Fill(dbColumns);
                        cn.Close();
                        break;

                }
                // The locale is set only after a successful query; the early returns and the
                // handlers give a table with the default locale.
                dbColumns.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            }
            catch (OleDbException)
            {
                // Provider and invalid-operation failures return the table as filled so far; other
                // exceptions are wrapped.
                return dbColumns;
            }
            catch (OdbcException)
            {
                return dbColumns;
            }
            catch (InvalidOperationException)
            {
                return dbColumns;
            }
            #region Exception
            catch (Exception exc)
            {
                throw new IdbcsException("Columns", exc);
            }
            #endregion
            return dbColumns;

        }
        /// <summary>
        /// Gets the details of the table columns
        /// </summary>
        /// <param name="schema"></param>
        /// <param name="table"></param>
        /// <param name="connStr"></param>
        /// <param name="selectedDatabase"></param>
        /// <returns></returns>
        public DataTable ColumnsDetail(string schema, string table, string connStr, DatabaseOptions selectedDatabase)
        {
            // Result has one row per column in six text columns; only Column Name is read-only.
            DataTable columnData = new DataTable();
            columnData.Columns.AddRange(new DataColumn[] { 
            new DataColumn("Column Name"),
            new DataColumn("Data Type"),
            new DataColumn("Character Maximum Length"),
            new DataColumn("Character Octet Length"),
            new DataColumn("Numeric Precision"),
            new DataColumn("Numeric Scale")});
            columnData.Columns["Column Name"].Caption = "COM_ColumnNameLabelResX";
            columnData.Columns["Column Name"].ReadOnly = true;
            //Validate
            if (string.IsNullOrEmpty(table) || string.IsNullOrEmpty(connStr))
            {
                return columnData;
            }
            DataTable dbColumns = new DataTable();
            try
            {
                switch (selectedDatabase)
                {
                    // MySQL reads sizes from the ODBC Columns collection but takes each column's
                    // type from a one-row query, as the note inside explains.
                    case DatabaseOptions.MySQL:
                        OdbcConnection cn = new OdbcConnection(connStr);
                        cn.Open();
                        // The restriction array is catalog, schema, table; a null schema leaves
                        // that restriction open.
                        dbColumns = cn.GetSchema(OdbcMetaDataCollectionNames.Columns,
                            new[] { null, schema, table});
                        // Each row copies COLUMN_SIZE and CHAR_OCTET_LENGTH into the character
                        // columns and NUM_PREC_RADIX into both numeric columns, leaving Data Type
                        // empty for the pass below.
                        foreach (DataRow row in dbColumns.Rows)
                        {
                            //Cannot use Data Types that MySQL returns, we have to get the DataType from the Table objects themselves.
                            columnData.Rows.Add(new Object[] {
                            row[m_ColumnName],
                            string.Empty,
                            row[m_ColumnSize],
                            row[m_CharOctetLength],
                            row[m_NumPrecRadix],                           
                            row[m_NumPrecRadix]});

                        }
                        // ColumnsList with onlyColumnName true returns a table whose columns carry
                        // the provider's CLR types; each result row's Data Type is looked up there
                        // by its column name.
                        dbColumns = ColumnsList(selectedDatabase, connStr, table, true);
                        for (int i = 0; i < columnData.Rows.Count; i++)
                        {
                            // Stores the type reported for that column, e.g. System.Int32 for an
                            // integer column, into the text column.
                            columnData.Rows[i]["Data Type"] =
                                dbColumns.Columns[Convert.ToString(columnData.Rows[i]["Column Name"], System.Globalization.CultureInfo.CreateSpecificCulture("en-US"))].DataType;
                        }
                        cn.Close();
                        break;
                    case DatabaseOptions.MSAccess:
                    case DatabaseOptions.MSSQL:
                    case DatabaseOptions.Oracle:
                    case DatabaseOptions.WinCCUA:
                        OleDbConnection olCn = new OleDbConnection(connStr);
                        olCn.Open();
                        // OLE DB Columns restrictions are catalog, schema, table, column; an empty
                        // schema passes null so the schema is not restricted.
                        if (string.IsNullOrEmpty(schema))
                        {
                            dbColumns = olCn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns,
                            new object[] { null, null, table, null });
                        }
                        else
                        {
                            dbColumns = olCn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns,
                            new object[] { null, schema, table, null });
                        }
                        // OLE DB rows carry character and numeric sizes under their own names and
                        // are copied one to one; DBNull values stay DBNull.
                        foreach (DataRow row in dbColumns.Rows)
                        {
                            columnData.Rows.Add(new Object[] {
                            row[m_ColumnName],
                            string.Empty,
                            row[m_CharacterMaximumLength],
                            row[m_CharacterOctetLength],
                            row[m_NumericPrecision],
                            row[m_NumericScale]
                            });
                        }
                        // Same type pass as the MySQL branch; for WinCCUA, ColumnsList adds the
                        // ua# prefix to table, while the schema query above used table as given.
                        dbColumns = ColumnsList(selectedDatabase, connStr, table, true);
                        for (int i = 0; i < columnData.Rows.Count; i++)
                        {
                            columnData.Rows[i]["Data Type"] =
                                dbColumns.Columns[Convert.ToString(columnData.Rows[i]["Column Name"], System.Globalization.CultureInfo.CreateSpecificCulture("en-US"))].DataType;
                        }
                        olCn.Close();
                        break;
                }
                // Both locales are set only on success; dbColumns here is the ColumnsList result,
                // not the schema rowset.
                dbColumns.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                columnData.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            }
            catch (OleDbException)
            {
                // Handled failures return columnData with whatever rows had been added before the
                // failure.
                return columnData;
            }
            catch (OdbcException)
            {
                return columnData;
            }
            catch (InvalidOperationException)
            {
                return columnData;
            }
            catch (ArgumentException)
            {
                return columnData;
            }
            #region Exception
            catch (Exception exc)
            {
                throw new IdbcsException("Command Set", exc);
            }
            #endregion
            return columnData;
        }

        /// <summary>
        /// Gets the stored procedure details, including params
        /// </summary>
        /// <param name="schema"></param>
        /// <param name="storedProc"></param>
        /// <param name="connStr"></param>
        /// <param name="selectedDatabase"></param>
        /// <returns></returns>
        public DataTable ProcedureInfo(string schema, string storedProc, string connStr, DatabaseOptions selectedDatabase)
        {
            // Result has one row per parameter in seven text columns; Parameter and Ordinal
            // Position are read-only, and Data Type ends up holding a CLR type name once
            // SetClrTypes has run.
            DataTable procData = new DataTable();
            procData.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            procData.Columns.AddRange(new DataColumn[] { 
            new DataColumn("Parameter"),
            new DataColumn("Ordinal Position"),
            new DataColumn("Data Type"),
            new DataColumn("Character Maximum Length"),
            new DataColumn("Character Octet Length"),
            new DataColumn("Numeric Precision"),
            new DataColumn("Numeric Scale")});
            procData.Columns["Parameter"].Caption = "DB_ParameterResX";
            procData.Columns["Parameter"].ReadOnly = true;
            procData.Columns["Ordinal Position"].Caption = "DB_OrginalPositionResX";
            procData.Columns["Ordinal Position"].ReadOnly = true;
            // Holds the raw provider rows before they are copied into procData.
            DataTable dbData = new DataTable();
            dbData.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            //Validate
            if (string.IsNullOrEmpty(storedProc) || string.IsNullOrEmpty(connStr))
            {
                // A missing procedure name or connection string returns the empty, already-shaped
                // table.
                return procData;
            }
            try
            {
                switch (selectedDatabase)
                {
                    case DatabaseOptions.MySQL:
                        // For MySQL the schema argument is ignored and replaced by the Initial
                        // Catalog or Database value parsed from the connection string.
                        SqlConnectionStringBuilder cnstrBuilder = SetFieldsOfConnectionString(connStr);
                        if (cnstrBuilder != null)
                        {
                            schema = cnstrBuilder.InitialCatalog;
                        }
                        // The connection is opened explicitly before Fill; a DataAdapter leaves an
                        // already open connection open, which the state check below relies on.
                        OdbcConnection cn = new OdbcConnection(connStr);
                        OdbcCommand dbCommand = new OdbcCommand();
                        dbCommand.Connection = cn;
                        //Note - must be lower case values for these queries!!
                        dbCommand.CommandText = "SELECT * FROM information_schema.parameters WHERE SPECIFIC_SCHEMA = ? AND SPECIFIC_NAME = ?;";
                        dbCommand.Parameters.AddWithValue("@schema", schema);
                        dbCommand.Parameters.AddWithValue("@name", storedProc);
                        OdbcDataAdapter ad = new OdbcDataAdapter(dbCommand);
                        cn.Open();
                        try
                        {
                            // information_schema column names are upper case, so the mixed-case
                            // constants are upper-cased with en-US rules, e.g. Parameter_Name
                            // becomes PARAMETER_NAME.
                            ad.Fill(dbData);
                            foreach (DataRow row in dbData.Rows)
                            {
                                procData.Rows.Add(new Object[] {
                            row[m_ParameterName.ToUpper(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"))],
                            row[m_OrdinalPosition.ToUpper(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"))],
                          row[m_DataType],
                            row[m_CharacterMaximumLength.ToUpper(CommonConstants.FormatProviderCultureInfo)],
                            row[m_CharacterOctetLength.ToUpper(CommonConstants.FormatProviderCultureInfo)],
                            row[m_NumericPrecision.ToUpper(CommonConstants.FormatProviderCultureInfo)],
                            row[m_NumericScale.ToUpper(CommonConstants.FormatProviderCultureInfo)]
                            });
                            }
                            // Closing here on success is what makes the state check below skip the
                            // fallback query.
                            cn.Close();
                        }
                        catch (OdbcException)
                        {
                            //If were dealing with a build pre 5.0 no information_schema table - so it won't exist...
                            dbCommand.CommandText = "SELECT cast(param_list as char) as param_list FROM mysql.proc WHERE db = ? AND name = ?";
                        }
                        // The connection is still open only when the information_schema query
                        // threw, because the catch replaced the command text without closing; the
                        // fallback then runs on the same adapter, with the two bound values now
                        // filling db and name.
                        if (cn.State != ConnectionState.Closed)
                        {
                            ad.Fill(dbData);
                            if (dbData != null && dbData.Rows.Count != 0)
                            {
                                // Only the first row's param_list is used; FillParameterData
                                // splits it on commas into declarations and adds one row for each
                                // it can read.
                                string format = Convert.ToString(dbData.Rows[0]["param_list"], Common.CommonConstants.FormatProviderCultureInfo);
                                FillParameterData(format, ref procData);
                            }
                        }

                        // Whichever query filled procData, its Data Type texts are converted to
                        // CLR type names here.
                        SetClrTypes(ref procData, selectedDatabase);
                        break;
                    case DatabaseOptions.MSSQL:
                    case DatabaseOptions.WinCCUA:
                        // MSSQL and WinCCUA need a schema for the Procedure_Parameters
                        // restriction; without one the empty table is returned before connecting.
                        if (string.IsNullOrEmpty(schema))
                        {
                            return procData;
                        }
                        OleDbConnection oledbConnection = new OleDbConnection(connStr);
                        // The command only serves DeriveParameters, which asks the server for the
                        // procedure's parameters; it is never executed.
                        OleDbCommand dbCmd = new OleDbCommand(storedProc, oledbConnection);
                        dbCmd.CommandType = CommandType.StoredProcedure;
                        oledbConnection.Open();
                        // Restrictions are catalog, schema, procedure name; the rows give name,
                        // ordinal position and sizes for each parameter.
                        dbData = oledbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Procedure_Parameters,
                            new object[] { null, schema, storedProc });
                        try
                        {
                            // DeriveParameters fills dbCmd.Parameters from the server; their
                            // OleDbType names are preferred over the rowset's DATA_TYPE in the
                            // rows added below.
                            OleDbCommandBuilder.DeriveParameters(dbCmd);
                            OleDbType oleDbType = OleDbType.IUnknown;
                            foreach (DataRow row in dbData.Rows)
                            {
                                // A rowset row is kept only if the derived list is at least as
                                // long as its ordinal position, contains its name with @ removed,
                                // and that parameter is not the return value, so the return value
                                // never becomes a row. A row named @id at position 1 is matched
                                // against the derived parameter id.
                                if (dbCmd != null && dbCmd.Parameters.Count >= Convert.ToInt16(row[m_OrdinalPosition], System.Globalization.CultureInfo.CreateSpecificCulture("en-US"))
                                    && dbCmd.Parameters.Contains(Convert.ToString(row[m_ParameterName], System.Globalization.CultureInfo.CreateSpecificCulture("en-US")).Replace("@", string.Empty))
                                    && dbCmd.Parameters[Convert.ToString(row[m_ParameterName], System.Globalization.CultureInfo.CreateSpecificCulture("en-US")).Replace("@", string.Empty)].Direction != ParameterDirection.ReturnValue)
                                {
                                    // The OleDbType name, e.g. Integer, goes into Data Type and is
                                    // parsed back by SetClrTypes.
                                    oleDbType = dbCmd.Parameters[Convert.ToString(row[m_ParameterName], System.Globalization.CultureInfo.CreateSpecificCulture("en-US")).Replace("@", string.Empty)].OleDbType;
                                    procData.Rows.Add(new Object[] {
                            row[m_ParameterName],
                            row[m_OrdinalPosition],
                            oleDbType.ToString(),
                            row[m_CharacterMaximumLength],
                            row[m_CharacterOctetLength],
                            row[m_NumericPrecision],
                            row[m_NumericScale]
                            });
                                }
                            }

                        }
                        catch (InvalidCastException)
                        {
                            // On InvalidCastException every rowset row is added with its raw
                            // DATA_TYPE value instead, which SetClrTypes parses as an OleDbType;
                            // Enum.Parse accepts a member's numeric value as well as its name.
                            foreach (DataRow row in dbData.Rows)
                            {
                                procData.Rows.Add(new Object[] {
                            row[m_ParameterName],
                            row[m_OrdinalPosition],
                            row[m_DataType],
                            row[m_CharacterMaximumLength],
                            row[m_CharacterOctetLength],
                            row[m_NumericPrecision],
                            row[m_NumericScale]
                            });
                            }
                        }
                        oledbConnection.Close();
                        SetClrTypes(ref procData, selectedDatabase);
                        break;
                    case DatabaseOptions.Oracle:
                        if (string.IsNullOrEmpty(schema))
                        {
                            return procData;
                        }
                        DataTable dataForEachMode = new DataTable();
                        dataForEachMode.Locale = CultureInfo.CreateSpecificCulture("en-US");
                        OleDbConnection orcl = new OleDbConnection(connStr);
                        // Oracle reads ALL_ARGUMENTS directly, with the procedure name and owner
                        // bound to the two ? markers in the order added, sorted by POSITION.
                        OleDbCommand procCmd = new OleDbCommand(
                       "SELECT * FROM ALL_ARGUMENTS where object_name = ? and OWNER = ? order by POSITION",
                        orcl);
                        procCmd.Parameters.AddWithValue("?", storedProc);
                        procCmd.Parameters.AddWithValue("?", schema);
                        OleDbDataAdapter adp = new OleDbDataAdapter(procCmd);
                        // Fill opens the closed connection itself and closes it again afterwards,
                        // so no explicit Open is needed.
                        adp.Fill(dataForEachMode);
                        foreach (DataRow row in dataForEachMode.Rows)
                        {
                            // CHAR_LENGTH fills both character length columns; DATA_PRECISION and
                            // DATA_SCALE fill the numeric ones.
                            procData.Rows.Add(new Object[] {
                            row[m_ArgumentName],
                            row[m_Position],
                            row[m_DataType],
                            row[m_CharLength],
                            row[m_CharLength],
                            row[m_DataPrecision],
                            row[m_DataScale],
                            });
                        }
                        orcl.Close();
                        // Oracle names such as VARCHAR2 or NUMBER become System.String or
                        // System.Decimal here.
                        SetClrTypes(ref procData, selectedDatabase);
                        break;
                }
            }
            catch (OleDbException)
            {
                // Handled failures return procData with the rows added so far.
                return procData;
            }
            catch (OdbcException)
            {
                return procData;
            }
            catch (InvalidOperationException)
            {
                return procData;
            }
            catch (ArgumentException)
            {
                return procData;
            }
            catch (IdbcsException)
            {
                // SetClrTypes wraps its own failures in IdbcsException; catching that here returns
                // the rows with whatever Data Type conversion had been done before the failure.
                return procData;
            }
            #region Exception
            catch (Exception exc)
            {
                throw new IdbcsException("Command Set", exc);
            }
            #endregion
            return procData;
        }
        /// <summary>
        /// This method returns the index of the given data type in the registered data type list
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public int DataTypeInteger(string dataType)
        {
            // Starts at 0, which is also the result for null, empty or unlisted text and so cannot
            // be told apart from the first entry.
            int dataIndex = 0;
            if (!string.IsNullOrEmpty(dataType) && m_DataTypes.Contains(dataType))
            {
                // IndexOf gives the first matching position, e.g. "Date (VT_DATE)" gives 7.
                dataIndex = m_DataTypes.ToList().IndexOf(dataType);
            }
            // Index 24, the BLOB text, is replaced by the numeric value of
            // CanonicalDataType.Vtblob so the result can be cast straight to the enum, as
            // ClrtoCanonicalDataType does.
            if (dataIndex == 24)
            {
                dataIndex = (int)CanonicalDataType.Vtblob;
            }
            return dataIndex;
        }
        /// <summary>
        /// This method returns the data typle at the given index in the registered data type list
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public string DataTypeString(int dataType)
        {
            // Values up to 23 index the list directly, e.g. 3 gives "4-byte signed int (VT_I4)";
            // 65 is the one value above that range mapped to the BLOB text at index 24, and any
            // other value gets the Vtbstr text.
            if (dataType <= 23)
            {
                return m_DataTypes[dataType];
            }
            else if (dataType == 65)
            {
                return m_DataTypes[24];
            }
            else
            {
                return m_DataTypes[(int)CanonicalDataType.Vtbstr];
            }
        }
        /// <summary>
        /// This method returns the string corresponds to the given canonical data type
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public string DataTypeString(CanonicalDataType dataType)
        {
            // Enum values below the array length index it directly; Vtblob is tested only once
            // that range check fails, and any other out-of-range value gives an empty string,
            // unlike the int overload, which returns the Vtbstr text.
            if ((int)dataType < m_DataTypes.Length)
            {
                return m_DataTypes[(int)dataType];
            }
            if (dataType == CanonicalDataType.Vtblob)
            {
                return m_DataTypes[24];
            }

            return string.Empty;
        }


        /// <summary>
        /// Returns the canonical type texts offered for a database kind, in a fixed order, by
        /// indexing m_DataTypes with CanonicalDataType values; a kind without a case gives an empty
        /// array.
        /// </summary>
        public string[] IdbDataTypeList(DatabaseOptions providerConsumerType)
        {
            List<string> dataTypeList = new List<string>();

            // Oracle offers four types, MSSQL and WinCCUA ten, MSAccess eight and MySQL twelve;
            // none of the lists contains the BLOB entry.
            switch (providerConsumerType)
            {
                case DatabaseOptions.Oracle:
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtbstr]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtdecimal]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtdate]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtr8]);
                    break;
                case DatabaseOptions.MSSQL:
                case DatabaseOptions.WinCCUA:
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtbool]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtbstr]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtdate]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtui1]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vti2]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vti4]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vti8]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtdecimal]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtr4]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtr8]);
                    break;
                case DatabaseOptions.MSAccess:
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtbool]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtbstr]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtdate]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtui1]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vti2]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vti4]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtr4]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtr8]);
                    break;
                case DatabaseOptions.MySQL:
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtbool]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtbstr]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtdate]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtui1]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtui2]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtui4]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vti1]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vti2]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vti4]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtdecimal]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtr4]);
                    dataTypeList.Add(m_DataTypes[(int)CanonicalDataType.Vtr8]);
                    break;
            }

            return dataTypeList.ToArray();
        }

        /// <summary>
        /// This method returns a list of tables in the given database
        /// </summary>
        /// <param name="schema">Schema Name</param>
        /// <param name="providerConsumerType">DatabaseOptions</param>
        /// <param name="connectionStr">Connection string</param>
        /// <returns>list of table names</returns>
        public string[] DatabaseTables(string schema, DatabaseOptions providerConsumerType, string connectionStr)
        {
            // Returns table names; an empty connection string or a handled failure gives an empty
            // array, while other exceptions are wrapped.
            List<string> tables = new List<string>();
            //Validate
            if (string.IsNullOrEmpty(connectionStr))
            {
                return tables.ToArray();
            }
            DataTable dbTables = new DataTable();

            try
            {
                switch (providerConsumerType)
                {
                    case DatabaseOptions.MSAccess:
                        OleDbConnection mdaCon0 = new OleDbConnection(connectionStr);
                        mdaCon0.Open();
                        // MSAccess uses the generic tables collection and copies only the names
                        // into a one-column table named table_name, so the shared DataTableToList
                        // step below can read it.
                        DataTable TableSchema = mdaCon0.GetSchema("tables");
                        TableSchema.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                        dbTables.Columns.Add("table_name");
                        foreach (DataRow row in TableSchema.Rows)
                        {
                            // Names containing MSYS in any letter case, e.g. MSysObjects, are left
                            // out.
                            if (!Convert.ToString(row["table_name"], System.Globalization.CultureInfo.CreateSpecificCulture("en-US")).ToUpper(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")).Contains("MSYS"))
                            {
                                dbTables.Rows.Add(new[] { row["table_name"] });
                            }
                        }
                        mdaCon0.Close();
                        break;
                    case DatabaseOptions.MySQL:
                        OdbcConnection mysqlConnection = new OdbcConnection(connectionStr);
                        // The schema argument is replaced by the catalog parsed from the
                        // connection string, which is an empty string when the string has no
                        // Initial Catalog or Database entry.
                        SqlConnectionStringBuilder cnstrBuilder = SetFieldsOfConnectionString(connectionStr);
                        schema = cnstrBuilder.InitialCatalog;
                        mysqlConnection.Open();
                        // The schema is bound as a positional parameter instead of being written
                        // into the SQL text; the selected column is table_name.
                        OdbcCommand getTables =
                            new OdbcCommand(m_SelectTablesStatementMySql + " = ?", mysqlConnection);
                        getTables.Parameters.AddWithValue("@schema", schema);
                        OdbcDataAdapter adapter = new OdbcDataAdapter(getTables);
                        adapter.Fill(dbTables);
                        mysqlConnection.Close();
                        break;
                    case DatabaseOptions.MSSQL:
                    case DatabaseOptions.Oracle:
                    case DatabaseOptions.WinCCUA:
                        // These kinds need a schema to restrict the Tables rowset; without one an
                        // empty array is returned before connecting.
                        if (string.IsNullOrEmpty(schema))
                        {
                            return tables.ToArray();
                        }
                        OleDbConnection conn0 = new OleDbConnection(connectionStr);
                        conn0.Open();
                        // Restrictions are catalog, schema, table name, table type; only schema is
                        // set, so every table type in that schema is listed. Its TABLE_NAME column
                        // is found by the lower-case name below because column lookups ignore
                        // case.
                        dbTables = conn0.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, schema, null, null });
                        conn0.Close();
                        break;

                }
                dbTables.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                // Copies the table_name column of whichever table was filled; kinds without a case
                // leave dbTables without that column and give an empty list.
                DataTableToList(ref tables, dbTables, "table_name");
                // WinCCUA names are filtered and unprefixed: UA#Recipes passes the lower-cased
                // prefix test and becomes Recipes with its case kept, while names without the
                // prefix or containing ua#tmp# are dropped.
                if (providerConsumerType == DatabaseOptions.WinCCUA)
                {
                    // The enumerator walks the old list while tables is reassigned to a new one,
                    // so filtering never modifies the list being read.
                    System.Collections.Generic.IEnumerator<string> eTables = tables.GetEnumerator();
                    tables = new List<string>();
                    while (eTables.MoveNext())
                    {
                        if (eTables.Current.ToLower(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")).StartsWith(m_UaTablePrefix) &&
                            !eTables.Current.ToLower(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")).Contains(m_UaTablePrefix + "tmp#"))
                        {
                            tables.Add(eTables.Current.Remove(0,m_UaTablePrefix.Length));
                        }
                    }
                }
            }
            catch (OleDbException)
            {
                // Handled failures give an empty array and discard any names already collected.
                return new string[0];
            }
            catch (OdbcException)
            {
                return new string[0];
            }
            catch (InvalidOperationException)
            {
                return new string[0];
            }
            catch (ArgumentException)
            {
                return new string[0];
            }
            #region Exception
            catch (Exception exc)
            {
                throw new IdbcsException("Tables Info", exc);
            }
            #endregion

            return tables.ToArray();
        }


        /// <summary>
        /// Returns the name of the selected database
        /// </summary>
        /// <param name="connectionStr"></param>
        /// <returns></returns>
        public string SelectedDatabaseName(string connectionStr)
        {
            // Returns the trimmed value of the first Initial Catalog or Database entry, with keys
            // compared case-insensitively; e.g. Server=s;Database=Plant; gives Plant. No such
            // entry gives an empty string.
            if (!string.IsNullOrEmpty(connectionStr))
            {
                //Split by ; and return what exists in Initial catalog or database
                foreach (string data in connectionStr.Split(';'))
                {
                    // Splitting on every = keeps only the text up to a second =; pair[1] is read
                    // only after the key matched one of the two names.
                    string[] pair = data.Split('=');
                    switch (pair[0].Trim().ToUpper(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")))
                    {
                        case "INITIAL CATALOG":
                            {
                                return pair[1].Trim();
                            }

                        case "DATABASE":
                            {
                                return pair[1].Trim();
                            }
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Sets the properties for the connection string
        /// </summary>
        /// <param name="connectionStr"></param>
        /// <returns></returns>
        public SqlConnectionStringBuilder SetFieldsOfConnectionString(string connectionStr)
        {
            // The SqlConnectionStringBuilder serves as a container for every DatabaseOptions kind;
            // Provider and Driver values are stored in ApplicationName, which
            // ConnectionStringBuilder and DatabaseType later read.
            SqlConnectionStringBuilder sqlBuilder = new SqlConnectionStringBuilder();
            // Defaults before parsing: PersistSecurityInfo true unless the string sets it, and an
            // empty ApplicationName, which ConnectionStringBuilder treats as a missing provider.
            sqlBuilder.PersistSecurityInfo = true;
            sqlBuilder.ApplicationName = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(connectionStr))
                {
                    foreach (string data in connectionStr.Split(';'))
                    {
                        string[] pair = new string[2];
                        // Key and value split at the first =, so a value may contain =, e.g.
                        // Password=a=b gives a=b. A segment without =, such as the empty one after
                        // a trailing semicolon, makes Substring throw ArgumentOutOfRangeException,
                        // which ends parsing with the fields read so far.
                        pair[0] = data.Substring(0, data.IndexOf("="));
                        pair[1] = data.Substring(data.IndexOf("=") + 1);
                        // Keys are trimmed and upper-cased with en-US rules, so data source and
                        // Data Source hit the same case; unknown keys are skipped.
                        switch (pair[0].Trim().ToUpper(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"))) //make case-insensitive
                        {
                            case "SERVER":
                            case "DATA SOURCE":
                                {
                                    sqlBuilder.DataSource = pair[1].Trim();
                                    break;
                                }
                            case "INITIAL CATALOG":
                            case "DATABASE":
                                {
                                    sqlBuilder.InitialCatalog = pair[1].Trim();
                                    break;
                                }
                            case "USER":
                            case "USER ID":
                                {
                                    sqlBuilder.UserID = pair[1].Trim();
                                    break;
                                }
                            case "PASSWORD":
                            case "JET OLEDB:DATABASE PASSWORD":
                                {
                                    // The Access database password key shares this Password field,
                                    // which ConnectionStringBuilder writes back as the Jet OLEDB
                                    // password for MSAccess.
                                    sqlBuilder.Password = pair[1].Trim();
                                    break;
                                }
                            case "INTEGRATED SECURITY":
                                {
                                    // Any value other than "false" or "no" switches integrated
                                    // security on, including "SSPI".
                                    string integrated = pair[1].Trim().ToUpper(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                                    sqlBuilder.IntegratedSecurity = integrated != "FALSE" && integrated != "NO";
                                    break;
                                }
                            case "PROVIDER":
                            case "DRIVER":
                                {
                                    // Provider for OLE DB and Driver for ODBC both land in
                                    // ApplicationName, braces included, e.g. Driver={MySQL ODBC
                                    // 5.3 Unicode Driver}.
                                    sqlBuilder.ApplicationName = pair[1].Trim();
                                    break;
                                }
                            case "PERSIST SECURITY INFO":
                                {
                                    // Convert.ToBoolean accepts only true or false text; a value
                                    // such as yes throws FormatException, caught below, so parsing
                                    // stops at this entry.
                                    sqlBuilder.PersistSecurityInfo = Convert.ToBoolean(pair[1].Trim(), System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                                    break;

                                }
                        }
                    }
                }
            }
            catch (ArgumentOutOfRangeException)

            {
                // Both handlers return the builder with every field set by the segments before the
                // failing one.
                return sqlBuilder;
            }
            catch (FormatException)
            {
                return sqlBuilder;
            }

            return sqlBuilder;
        }

        /// <summary>
        /// Retrieves the data from the query
        /// </summary>
        /// <param name="selectedDatabase"></param>
        /// <param name="connStr"></param>
        /// <returns></returns>
        internal string[] DatabaseList(DatabaseOptions selectedDatabase, string connStr)
        {
            // Returns null when the string is empty or fails ValidateConnectionString, or on
            // handled provider errors. MSSQL, WinCCUA and MySQL query the server; other kinds that
            // pass validation get an empty array, because no query runs for them.
            try
            {
                //Validate string
                if (!string.IsNullOrEmpty(connStr) && ValidateConnectionString(selectedDatabase, connStr))
                {
                    DataTable dbData = new DataTable();
                    // The string is first rebuilt by SetConnectionString, which also supplies a
                    // default provider, before the catalog entry is rewritten.
                    connStr = SetConnectionString(selectedDatabase, connStr);
                    //Escape -  when attempting to get a list of DBs we cannot use the connection string 
                    //unless the initial catlog is empty
                    //Or when the init catalog/db does not exist - bug reported not yet fixed in ODBC driver
                    //We thereofre have to get a list of databases without a reference to an initial catalogue
                    //and then reconnect.
                    string newStr = string.Empty;
                    // Rebuilds the string entry by entry: other entries are copied unchanged, a
                    // catalog entry with a value is dropped, and an empty one becomes Initial
                    // Catalog=Master for MSSQL and WinCCUA, is left out for MySQL and is kept
                    // empty for other kinds. E.g. a string with Initial Catalog=Plant loses that
                    // entry.
                    foreach (string data in connStr.Split(new char[] { ';' }))
                    {
                        string[] pair = data.Split('=');
                        string tag = pair[0].Trim().ToUpper(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                        if (tag == "INITIAL CATALOG" || tag == "DATABASE")
                        {
                            //No need to check if one of the  Init Cat or Database is empty
                            //because there can only be one - the connection str would not allow an empty value
                            //(SetFieldsOfConnectionString(), SetConnectionString()).
                            if (string.IsNullOrEmpty(pair[1].Trim()))
                            {
                                switch (selectedDatabase)
                                {
                                    case DatabaseOptions.MySQL:
                                        //No need to append anything - this is the right setting to get a list of Schemas for MySql
                                        break;
                                    case DatabaseOptions.MSSQL:
                                    case DatabaseOptions.WinCCUA:
                                        newStr += pair[0].Trim() + "=" + "Master" + ";";
                                        break;
                                    default:
                                        newStr += pair[0].Trim() + "=;";
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Each copied entry gets back the ; removed by Split, so an empty
                            // segment from a trailing ; comes back as a lone semicolon.
                            newStr += data + ";";
                        }
                    }
                    // From here on connStr carries no catalog value, so the listing queries below
                    // are not bound to one database.
                    connStr = newStr;
                    string tagName = string.Empty;
                    switch (selectedDatabase) //Ensure not to specify the schema name when calling on database list to avoid
                    //errors.
                    {
                        case DatabaseOptions.MSSQL:
                        case DatabaseOptions.WinCCUA:
                            OleDbConnection oledbConnection = new OleDbConnection(connStr);
                            oledbConnection.Open();
                            // The Catalogs collection lists the server's databases under
                            // CATALOG_NAME.
                            dbData = oledbConnection.GetSchema(OleDbMetaDataCollectionNames.Catalogs);
                            tagName = "CATALOG_NAME";
                            oledbConnection.Close();
                            break;
                        case DatabaseOptions.MySQL:
                            OdbcConnection cn = new OdbcConnection(connStr);
                            cn.Open();
                            // SHOW SCHEMAS returns one column named Database, read below through
                            // tagName.
                            OdbcCommand cmd = new OdbcCommand("SHOW SCHEMAS;", cn);
                            var adap = new OdbcDataAdapter(cmd);
                            adap.Fill(dbData);
                            tagName = "Database";
                            cn.Close();
                            break;
                    }
                    List<string> databases = new List<string>();
                    for (int i = 0; i < dbData.Rows.Count; i++)
                    {
                        // WinCCUA keeps only names that start with cc_ and end with r, ignoring
                        // case, e.g. CC_Plant_R; other kinds keep every non-blank name, trimmed.
                        if (selectedDatabase == DatabaseOptions.WinCCUA)
                        {
                            string database = Convert.ToString(dbData.Rows[i][tagName], System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                            if (database.ToLower(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")).EndsWith("r") 
                                && database.ToLower(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")).StartsWith("cc_"))
                            {
                                databases.Add(Convert.ToString(dbData.Rows[i][tagName], System.Globalization.CultureInfo.CreateSpecificCulture("en-US")).Trim());
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(Convert.ToString(dbData.Rows[i][tagName], System.Globalization.CultureInfo.CreateSpecificCulture("en-US")).Trim()))
                            {
                                databases.Add(Convert.ToString(dbData.Rows[i][tagName], System.Globalization.CultureInfo.CreateSpecificCulture("en-US")).Trim());
                            }
                        }
                    }
                    dbData.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                    return databases.ToArray();
                }
            }
            catch (InvalidOperationException)
            {
                // Handled failures return null rather than an empty array, so callers must tell
                // the two apart.
                return null;
            }
            catch (OleDbException)
            {
                return null;
            }
            catch (OdbcException)
            {
                return null;
            }
            #region Exception
            catch (Exception exc)
            {
                throw new IdbcsException("Database Config", exc);
            }
            #endregion
            return null;
        }
        /// <summary>
        /// Sets the connection sting by building it based on the starting connection string
        /// </summary>
        /// <param name="selectedDatabase"></param>
        /// <param name="connStr"></param>
        /// <returns></returns>
        public string SetConnectionString(DatabaseOptions selectedDatabase, string connStr)
        {
            // Parses and rebuilds in one step, so the result follows the layout
            // ConnectionStringBuilder writes for selectedDatabase, with a default provider where
            // the given one is missing or unsupported.
            SqlConnectionStringBuilder sqlBuilder = SetFieldsOfConnectionString(connStr);
            return ConnectionStringBuilder(selectedDatabase, sqlBuilder);
        }

        /// <summary>
        /// Using teh DatabaseOptions & sqlConnectionStringBuilder builds the correct connection string for the type of connection passed
        /// </summary>
        /// <param name="selectedDatabase"></param>
        /// <param name="connectionStr"></param>
        /// <returns></returns>
        public string ConnectionStringBuilder(DatabaseOptions selectedDatabase, SqlConnectionStringBuilder connectionStr)
        {
            // Writes the builder's fields back as a kind-specific string; when the provider is
            // filled in or replaced, the passed builder's ApplicationName is changed too.
            if (connectionStr == null)
            {
                throw new System.ArgumentNullException("connectionStr");
            }
            try
            {
                // An empty provider, or one IsSupportedProvider rejects, is replaced by
                // DefaultProvider's choice; e.g. SQLOLEDB.1 given for Oracle becomes
                // OraOLEDB.Oracle.1.
                if (string.IsNullOrEmpty(connectionStr.ApplicationName)||
                    !IsSupportedProvider(connectionStr.ApplicationName, selectedDatabase))
                {
                    connectionStr.ApplicationName = DefaultProvider(selectedDatabase);
                }
                switch (selectedDatabase)
                {
                    case DatabaseOptions.MSAccess:
                        if (!string.IsNullOrEmpty(connectionStr.DataSource))
                        {
                            // For MSAccess the provider follows the file extension whenever a Data
                            // Source is set: exactly .mdb selects the Jet provider, any other
                            // extension such as .accdb the ACE provider.
                            connectionStr.ApplicationName = (System.IO.Path.GetExtension(connectionStr.DataSource) != ("." + "mdb") ? "Microsoft.ACE.OLEDB.12.0" : "Microsoft.Jet.OLEDB.4.0");
                        }
                        // The password clause is written when a user or a password is set; with a
                        // user but no password it appears with an empty value.
                        if (string.IsNullOrEmpty(connectionStr.Password) && string.IsNullOrEmpty(connectionStr.UserID))
                        {
                            return string.Format(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                                "Provider={0};Data Source={1};",
                                connectionStr.ApplicationName,
                                connectionStr.DataSource);
                        }
                        else
                        {
                            return string.Format(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                                "Provider={0};Data Source={1};Jet OLEDB:Database Password={2};",
                                connectionStr.ApplicationName,
                                connectionStr.DataSource, connectionStr.Password);
                        }
                    case DatabaseOptions.MSSQL:
                        // Integrated security omits user and password and writes SSPI; otherwise
                        // both are written even when empty. Persist Security Info echoes the
                        // parsed flag as True or False.
                        if (connectionStr.IntegratedSecurity)
                        {
                            return string.Format(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                                "Provider={0}; Data Source={1};Initial Catalog={2};Persist Security Info={3};Integrated Security=SSPI;",
                                connectionStr.ApplicationName,
                                connectionStr.DataSource, connectionStr.InitialCatalog, connectionStr.PersistSecurityInfo.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")));
                        }
                        else
                        {
                            return string.Format(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                                "Provider={0}; Data Source={1}; Initial Catalog={2}; User Id={3}; Password={4}; Persist Security Info={5};",
                                connectionStr.ApplicationName,
                                connectionStr.DataSource, connectionStr.InitialCatalog,
                                connectionStr.UserID, connectionStr.Password, connectionStr.PersistSecurityInfo.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")));
                        }
                    case DatabaseOptions.WinCCUA:
                        // WinCCUA uses the MSSQL layout but always writes Persist Security
                        // Info=False, whatever was parsed.
                        if (connectionStr.IntegratedSecurity)
                        {
                            return string.Format(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                                "Provider={0}; Data Source={1};Initial Catalog={2};Persist Security Info=False;Integrated Security=SSPI;",
                                connectionStr.ApplicationName,
                                connectionStr.DataSource, connectionStr.InitialCatalog);
                        }
                        else
                        {
                            return string.Format(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                                "Provider={0}; Data Source={1}; Initial Catalog={2}; User Id={3}; Password={4}; Persist Security Info=False;",
                                connectionStr.ApplicationName,
                                connectionStr.DataSource, connectionStr.InitialCatalog,
                                connectionStr.UserID, connectionStr.Password);
                        }
                    case DatabaseOptions.MySQL:
                        //Check which MYSQL ODBC Driver is installed on system and append the version number accordingly.
                        if (connectionStr.ApplicationName.Contains("ODBC 5.2"))
                        {
                            // Drivers whose name contains ODBC 5.2 get the extra no_ssps = 1
                            // entry; other MySQL drivers share the same string without it, and
                            // both carry the fixed Option and charset entries.
                            return string.Format(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                                "Driver={0};Server={1};Database={2};User={3};Password={4};Option=8;charset=utf8;no_ssps = 1;",
                                connectionStr.ApplicationName,
                                connectionStr.DataSource, connectionStr.InitialCatalog,
                                connectionStr.UserID, connectionStr.Password);
                        }
                        else
                        {
                            return string.Format(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                                "Driver={0};Server={1};Database={2};User={3};Password={4};Option=8;charset=utf8;",
                                connectionStr.ApplicationName,
                                connectionStr.DataSource, connectionStr.InitialCatalog,
                                connectionStr.UserID, connectionStr.Password);
                        }
                    case DatabaseOptions.Oracle:
                        // Oracle strings carry no catalog; Data Source names the database, and
                        // Persist Security Info and Unicode are fixed values.
                        return string.Format(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                              "Provider={0};Data Source={1};User ID={2};Password={3};Persist Security Info=True;Unicode=true;",
                            connectionStr.ApplicationName,
                            connectionStr.DataSource,
                            connectionStr.UserID, connectionStr.Password);
                    default:
                        // Kinds without a layout give an empty string, as do the handled
                        // exceptions below.
                        return string.Empty;

                }
            }
            #region Exceptions
            catch (ArgumentNullException)
            {
                return string.Empty;
            }
            catch (FormatException)
            {
                return string.Empty;
            }
            catch (ArgumentException)
            {
                return string.Empty;
            }
            #endregion
        }
        /// <summary>
        /// This method is used to get the default provider for the connection string
        /// </summary>
        /// <param name="selectedDatabase"></param>
        /// <returns></returns>
        private string DefaultProvider(DatabaseOptions selectedDatabase)
        {
            // Picks a provider or driver name per kind; only MySQL consults the machine, reading
            // installed connector versions from the registry.
            try
            {
                switch (selectedDatabase)
                {
                    case DatabaseOptions.MSSQL:
                    case DatabaseOptions.WinCCUA:
                        return "SQLOLEDB.1";
                    case DatabaseOptions.MySQL:
                        RegistryKey key = Registry.LocalMachine;
                        // OpenSubKey returns null when the key does not exist, which leads to the
                        // fixed 3.51 driver name below.
                        RegistryKey version = key.OpenSubKey(m_MySQLRegistreyKey);
                        if (version != null && version.SubKeyCount > 0)
                        {
                            string ver = m_MySQLDefaultVersion;
                            // Every subkey whose name contains ODBC and CONNECTOR in any case
                            // overwrites ver, so the last such name in the enumeration wins; if
                            // none matches, ver stays 3.51.
                            foreach (string strOdbcVer in version.GetSubKeyNames())
                            {
                                if (strOdbcVer.ToUpper(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")).Contains("ODBC")
                                    && strOdbcVer.ToUpper(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")).Contains(m_Connector))
                                {
                                    // The version is the text after the last ODBC, with the regex
                                    // keeping only digits, dots and w; e.g. Connector/ODBC 5.3
                                    // gives " 5.3" and then 5.3.
                                    int lastIndexOfOdbc = strOdbcVer.LastIndexOf("ODBC");
                                    ver = strOdbcVer.Substring(lastIndexOfOdbc + 4);
                                    Regex rgx = new Regex(m_MySQLRegexExpression, RegexOptions.IgnoreCase
                                                 | RegexOptions.Compiled | RegexOptions.CultureInvariant);
                                    ver = rgx.Replace(ver, string.Empty);
                                }
                            }
                            // Only version 5.3 gets the UNICODE driver name, {MySQL ODBC 5.3
                            // UNICODE Driver}; any other version, e.g. 5.1, gives {MySQL ODBC 5.1
                            // Driver}.
                            if (ver.Equals("5.3"))
                            {
                                return "{" + string.Format(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                                    "MySQL ODBC {0} UNICODE Driver", ver.Trim()) + "}";
                            }
                            return "{" + string.Format(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"),
                                "MySQL ODBC {0} Driver", ver.Trim()) + "}";
                        }
                        return "{MySQL ODBC 3.51 Driver}";
                    case DatabaseOptions.Oracle:
                        return "OraOLEDB.Oracle.1";
                    case DatabaseOptions.MSAccess:
                        return "Microsoft.Jet.OLEDB.4.0";
                    default:
                        return string.Empty;
                }
            }
            #region Exceptions
            catch (ArgumentNullException)
            {
                // Registry and string failures give an empty provider, which
                // ConnectionStringBuilder then writes as an empty Provider or Driver value.
                return string.Empty;
            }
            catch (FormatException)
            {
                return string.Empty;
            }
            catch (OverflowException)
            {
                return string.Empty;
            }
            catch (SecurityException)
            {
                return string.Empty;
            }
            catch (ObjectDisposedException)
            {
                return string.Empty;
            }
            catch (IOException)
            {
                return string.Empty;
            }
            catch (UnauthorizedAccessException)
            {
                return string.Empty;
            }
            catch (ArgumentException)
            {
                return string.Empty;
            }
            #region Exception
            catch (Exception exc)
            {
                throw new IdbcsException("Database", exc);
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// This method will validate database connection and return whether the connection is successfull or not
        /// </summary>
        /// <param name="selectedDatabase"></param>
        /// <param name="connStr"></param>
        /// <returns></returns>
        public bool ConnectServer(DatabaseOptions selectedDatabase, string connStr, string message)
        {
            // Shows the outcome in a message box and returns it; message is the text shown in the
            // box, extended by provider error details on an OLE DB failure.
            bool connectionSuccess = false;
            // The string is rebuilt first, so the connection opens with the normalised provider
            // and layout rather than the raw input.
            connStr = SetConnectionString(selectedDatabase, connStr);
            try
            {
                switch (selectedDatabase)
                {
                    case DatabaseOptions.MSAccess:
                    case DatabaseOptions.MSSQL:
                    case DatabaseOptions.WinCCUA:
                    case DatabaseOptions.Oracle:
                        OleDbConnection oledbConnection = new OleDbConnection(connStr);
                        // Success means only that Open returned; the connection is closed at once
                        // and nothing is queried.
                        oledbConnection.Open();
                        connectionSuccess = true;
                        oledbConnection.Close();
                        break;
                    case DatabaseOptions.MySQL:
                        OdbcConnection cn = new OdbcConnection(connStr);
                        cn.Open();
                        connectionSuccess = true;
                        cn.Close();
                        break;

                }
            }
            catch (OleDbException oleExc)
            {
                connectionSuccess = false;
                if (selectedDatabase != DatabaseOptions.MSAccess)
                {
                    // For kinds other than MSAccess the provider message is cut to the text after
                    // the last ], e.g. [A][B]Login failed adds " Login failed"; messages without ]
                    // are appended whole. MSAccess failures add no detail.
                    if (oleExc.Message.Contains(']'))
                    {
                        message = message + " " + oleExc.Message.Substring(oleExc.Message.LastIndexOf(']') + 1);
                    }
                    else
                    {
                        message = message + " " + oleExc.Message;
                    }
                }
            }
            catch (OdbcException)
            {
                // ODBC failures report failure without adding detail to the message.
                connectionSuccess = false;
            }
            #region Exception
            catch (Exception exc)
            {
                throw new IdbcsException("Database", exc);
            }
            #endregion
            // message is a by-value parameter, so the appended detail reaches only this message
            // box, not the caller.
            if (connectionSuccess)
            { Siemens.Automation.UI.Controls.MessageBox.Show(Resources.DB_Connected, message, Resources.DB_ConnectionResX, MessageBoxButtons.OK, MessageBoxIcon.Information); }
            else
            {
                Siemens.Automation.UI.Controls.MessageBox.Show(Resources.DB_ConnectionRefusedResX, message, Resources.DB_ConnectionResX, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return connectionSuccess;
        }

        /// <summary>
        /// This method is used to get a list of stored procedures in the given database
        /// </summary>
        /// <param name="schema"> Schema Name</param>
        /// <param name="selectedDatabase">DatabaseOptions</param>
        /// <param name="connStr">Connection string</param>
        /// <returns>List of Stored Procs</returns>
        public string[] DatabaseProcs(string schema, DatabaseOptions selectedDatabase, string connStr)
        {
            // Returns procedure names; an empty connection string or a handled failure gives an
            // empty array, and kinds without a case below, such as MSAccess, give one too because
            // dbData has no procedure_name column.
            List<string> procedures = new List<string>();
            //Validate
            if (string.IsNullOrEmpty(connStr))
            {
                return procedures.ToArray();
            }
            DataTable dbData = new DataTable();
            try
            {
                switch (selectedDatabase)
                {
                    case DatabaseOptions.MySQL:
                        // As in ProcedureInfo, MySQL ignores the schema argument and uses the
                        // catalog from the connection string.
                        SqlConnectionStringBuilder cnstrBuilder = SetFieldsOfConnectionString(connStr);
                        if (cnstrBuilder != null)
                        {
                            schema = cnstrBuilder.InitialCatalog;
                        }
                        OdbcConnection cn = new OdbcConnection(connStr);
                        cn.Open();
                        // The schema is embedded in a quoted literal, so backslashes and single
                        // quotes are doubled first, e.g. o'brien becomes o''brien; a null schema
                        // becomes an empty literal.
                        OdbcCommand cmd = new OdbcCommand(
                            string.Format(Common.CommonConstants.FormatProviderCultureInfo,
                            "SHOW PROCEDURE STATUS WHERE DB='{0}';",
                            (schema ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''")), cn);

                        OdbcDataAdapter adap = new OdbcDataAdapter(cmd);
                        adap.Fill(dbData);
                        // SHOW PROCEDURE STATUS names its column Name; renaming it lets the shared
                        // DataTableToList call read procedure_name for every kind.
                        dbData.Columns["Name"].ColumnName = "procedure_name";
                        cn.Close();
                        break;
                    case DatabaseOptions.MSSQL:
                    case DatabaseOptions.Oracle:
                    case DatabaseOptions.WinCCUA:
                        OleDbConnection oledbConnection = new OleDbConnection(connStr);
                        oledbConnection.Open();
                        // The Procedures collection is restricted by schema only, so a null schema
                        // lists procedures of every schema; its PROCEDURE_NAME column matches
                        // procedure_name because column lookups ignore case.
                        dbData = oledbConnection.GetSchema("Procedures", new string[] { null, schema, null, null });
                        oledbConnection.Close();
                        break;

                }
                dbData.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            }
            catch (OleDbException)
            {
                return new string[0];
            }
            catch (OdbcException)
            {
                return new string[0];
            }
            catch (InvalidOperationException)
            {
                return new string[0];
            }
            catch (ArgumentNullException)
            {
                return new string[0];
            }
            catch (OutOfMemoryException)
            {
                return new string[0];
            }
            #region Exception
            catch (Exception exc)
            {
                throw new IdbcsException("Database", exc);
            }
            #endregion

            // Runs after the try block, so a failure here is not handled by the catches above.
            DataTableToList(ref procedures, dbData, "procedure_name");
            return procedures.ToArray();
        }
        /// <summary>
        /// This method will retun the list of schemas in Database identifing the connection string
        /// </summary>
        /// <param name="selectedDatabase"></param>
        /// <param name="connStr"></param>
        /// <returns></returns>
        public string[] DatabaseSchemas(DatabaseOptions selectedDatabase, string connStr)
        {
            // Lists schema names for MSSQL, Oracle and WinCCUA from the unrestricted OLE DB
            // Schemata rowset; other kinds and handled failures give an empty array.
            List<string> schemas = new List<string>();
            //Validate
            if (string.IsNullOrEmpty(connStr))
            {
                return schemas.ToArray();
            }
            DataTable dbData = new DataTable();
            try
            {
                switch (selectedDatabase)
                {
                    case DatabaseOptions.MSSQL:
                    case DatabaseOptions.Oracle:
                    case DatabaseOptions.WinCCUA:
                        OleDbConnection oledbConnection = new OleDbConnection(connStr);
                        oledbConnection.Open();
                        dbData = oledbConnection.GetOleDbSchemaTable(
                            OleDbSchemaGuid.Schemata,
                            null);
                        oledbConnection.Close();
                        break;

                }
                dbData.Locale = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            }
            catch (OleDbException)
            {
                return new string[] { };
            }
            catch (OdbcException)
            {
                return new string[] { };
            }
            catch (InvalidOperationException)
            {
                return new string[] { };
            }
            #region Exception
            catch (Exception exc)
            {
                throw new IdbcsException("Database", exc);
            }
            #endregion
            // SCHEMA_NAME exists only when the Schemata rowset was loaded; otherwise nothing is
            // added.
            DataTableToList(ref schemas, dbData, "SCHEMA_NAME");
            return schemas.ToArray();
        }

        /// <summary>
        /// Gets the database type depending in the connection string.  If can not be found it returns MS Access by default.
        /// </summary>
        /// <param name="connStr">The connection string</param>
        /// <returns>Database enumeration</returns>
        public DatabaseOptions DatabaseType(string connStr)
        {
            // Guesses the kind from the upper-cased provider or driver text: MySQL is tested
            // first, then OraOLEDB.Oracle.1 or MSDAORA, then SQLOLEDB, then MICROSOFT.JET.OLEDB.
            // No branch returns WinCCUA, so a SQLOLEDB string is reported as MSSQL.
            try
            {
                SqlConnectionStringBuilder sqlBuilder = SetFieldsOfConnectionString(connStr);
                string sqlBuilderApp = sqlBuilder.ApplicationName.Trim().ToUpper(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                // E.g. Driver={MySQL ODBC 5.3 Unicode Driver} gives MySQL, while
                // Provider=Microsoft.ACE.OLEDB.12.0 matches none of the tests and reaches the
                // MSAccess default.
                if (sqlBuilderApp.Contains("MySQL".ToUpper(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"))))
                {
                    return DatabaseOptions.MySQL;
                }
                else if (sqlBuilderApp.Contains("OraOLEDB.Oracle.1".ToUpper(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")))||
                         sqlBuilderApp.Contains("MSDAORA"))
                {
                    return DatabaseOptions.Oracle;
                }
                else if (sqlBuilderApp.Contains("SQLOLEDB"))
                {
                    return DatabaseOptions.MSSQL;
                }
                else if (sqlBuilderApp.Contains("MICROSOFT.JET.OLEDB"))
                {
                    return DatabaseOptions.MSAccess;
                }
            }
            #region Exception
            catch (ArgumentNullException)
            {
                return DatabaseOptions.MSAccess;
            }
            #endregion            
            // Anything unmatched, including an empty or null string, is reported as MSAccess.
            return DatabaseOptions.MSAccess;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// IDB supports a pre-determined set of Data Provider
        /// User input for connection string should be verified against this list
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="selectedDatabase"></param>
        /// <returns></returns>
        private bool IsSupportedProvider(string provider, DatabaseOptions selectedDatabase)
        {
            // Decides whether ConnectionStringBuilder keeps the parsed provider: exact names for
            // MSAccess, MSSQL, WinCCUA and Oracle, a case-sensitive substring test for MySQL, and
            // false for any other kind.
            switch (selectedDatabase)
            {
                case DatabaseOptions.MSAccess:
                    return (provider == "Microsoft.Jet.OLEDB.4.0") ||
                        (provider == "Microsoft.ACE.OLEDB.12.0");
                case DatabaseOptions.MSSQL:
                case DatabaseOptions.WinCCUA:
                    return (provider == "SQLOLEDB.1");
                case DatabaseOptions.MySQL:
                    // Any driver text containing MySQL or ODBC is accepted, e.g. {MySQL ODBC 8.0
                    // Unicode Driver}; a lower-case mysql without ODBC is not.
                    return provider.Contains("MySQL") ||
                        provider.Contains("ODBC");
                case DatabaseOptions.Oracle:
                    return (provider == "OraOLEDB.Oracle.1");
                default:
                    return false;

            }
        }

        /// <summary>
        /// Method to fill the parameter tables
        /// </summary>
        /// <param name="paramList"></param>
        /// <param name="dbData"></param>
        private void FillParameterData(string paramList, ref DataTable dbData)
        {
            // Parses a MySQL param_list into procData rows; a declaration is used only when
            // splitting it on spaces gives at least three tokens, of which token 1 is the name and
            // token 2 the type, and count numbers only the rows actually added.
            try
            {
                if (!string.IsNullOrEmpty(paramList) && dbData != null)
                {
                    // E.g. IN p_id int(11) splits into IN, p_id and int(11).
                    string[] allParams = paramList.Split(',');
                    int count = 1;
                    foreach (string param in allParams)
                    {
                        string[] data = param.Split(' ');
                        string dataType;
                        if (data != null && data.Length >= 3)
                        {
                            string columnName = data[1];
                            dataType = data[2].ToLower(Common.CommonConstants.FormatProviderCultureInfo);
                            // detailChars starts as 0; when the type has a bracket the 0 is
                            // dropped and the bracket text is taken without its brackets, so
                            // int(11) gives detail 11 and type int.
                            StringBuilder detailChars = new StringBuilder(m_Zero);
                            string maxChars = m_Zero,
                                octetChars = m_Zero;
                            if (dataType.Contains(m_OpenBracket))
                            {
                                detailChars.Remove(0, 1);
                                detailChars.Append(dataType.Substring(dataType.IndexOf(m_OpenBracket)));
                                detailChars.Replace(m_OpenBracket, string.Empty);
                                detailChars.Replace(m_CloseBracket, string.Empty);
                                dataType = dataType.Substring(0, dataType.IndexOf(m_OpenBracket));
                            }
                            // Types containing char or text put the detail into the two character
                            // columns, others into the two numeric ones: p_id int(11) becomes the
                            // row p_id, 1, int, 0, 0, 11, 11, and a varchar(50) parameter gets 50,
                            // 50, 0, 0.
                            if (dataType.Contains(m_Char) || dataType.Contains(m_Text))
                            {
                                maxChars = detailChars.ToString();
                            }
                            else
                            {
                                octetChars = detailChars.ToString();
                            }
                            dbData.Rows.Add(new object[] { columnName, count, dataType, 
                            maxChars,maxChars,octetChars,octetChars});
                            count++;
                        }
                    }
                }

            }
            #region Exceptions

            catch (Exception exception)
            {
                // Argument, cast and DataException failures are shown as a warning and parsing
                // stops with the rows added so far; any other exception is rethrown unchanged.
                if (exception is ArgumentException || exception is InvalidCastException
                    || exception is DataException)
                {
                    Siemens.Automation.UI.Controls.MessageBox.Show(
                        Resources.COM_Message_ErrorResX, string.Empty, exception.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    throw;
                }
            }
            #endregion
        }
        /// <summary>
        /// This method maps the data types from the provided native database to  CLR types
        /// </summary>
        /// <param name="dbData"></param>
        /// <param name="selectedDatabase"></param>
        private void SetClrTypes(ref DataTable dbData, DatabaseOptions selectedDatabase)
        {
            // Rewrites each row's Data Type text as a CLR type name for the given kind, starting
            // from System.String; any failure, including one from the parse fallbacks, is wrapped
            // in IdbcsException, which ProcedureInfo catches.
            try
            {
                for (int i = 0; i < dbData.Rows.Count; i++)
                {
                    //This value should never be posted back to the database - as it has come from the DB
                    Type type = typeof(string);
                    switch (selectedDatabase)
                    {
                        #region MySQL
                        case DatabaseOptions.MySQL:
                            //Parse data type from MySQL into what the dotnet framework provider requires
                            string dataType = dbData.Rows[i]["Data Type"].ToString();
                            OdbcType type1 = OdbcType.VarChar;
                            try
                            {
                                // MySQL names are parsed as OdbcType ignoring case, e.g. int gives
                                // OdbcType.Int and then System.Int32; names that are not OdbcType
                                // members go to the fallbacks below.
                                type1 = (OdbcType)Enum.Parse(typeof(OdbcType), dataType, true);
                            }
                            catch (ArgumentException)
                            {
                                //if the type is float set up double type or mysql can not handle single (float) floating point
                                if (dataType.Equals(SqlDbType.Float.ToString(), StringComparison.OrdinalIgnoreCase))
                                {
                                    // float is not an OdbcType member and is mapped to Double,
                                    // giving System.Double.
                                    type1 = OdbcType.Double;
                                }
                                //blob is not odbcType enum
                                else if (dataType.ToLower(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")).Contains("blob"))
                                {
                                    // Any name containing blob, e.g. longblob, maps to Image and
                                    // then System.Byte[].
                                    type1 = OdbcType.Image;
                                }
                                //This is handled below as well, but set it here so no matter the local invariant culture the value matches
                                else if (dataType.ToLower(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")).Contains(m_Text))
                                {
                                    // E.g. mediumtext or longtext end as System.String.
                                    type1 = OdbcType.VarChar;
                                }
                                //This is handled below as well, but set it here so no matter the local culture the value matches
                                else if (dataType.ToLower(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) == "year")
                                {
                                    // year ends as System.Int32.
                                    type1 = OdbcType.Int;
                                }
                                else
                                {
                                    //If unsure of what the type is set it to the type object
                                    type = typeof(object);
                                    // Unrecognised names give System.Object; the break leaves the
                                    // outer switch, skipping the dictionary lookup that would
                                    // otherwise overwrite type.
                                    break;
                                }
                            }

                            // The parsed OdbcType picks the CLR type from m_OdbcTypeMapper, e.g.
                            // VarChar gives System.String.
                            m_OdbcTypeMapper.TryGetValue(type1, out type);
                            break;
                        #endregion

                        #region Oledb
                        case DatabaseOptions.MSSQL:
                        case DatabaseOptions.WinCCUA:
                            string dateProvider = Convert.ToString(dbData.Rows[i]["Data Type"].ToString(), System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                            OleDbType dataTypeProvider = OleDbType.VarChar;
                            try
                            {
                                // The text is either an OleDbType name from DeriveParameters or
                                // the raw DATA_TYPE value; Enum.Parse accepts a member name or its
                                // numeric value.
                                dataTypeProvider = (OleDbType)Enum.Parse(typeof(OleDbType), dateProvider, true);
                            }
                            #region SQL Server OLEDB interface Error
                            catch (ArgumentException)
                            {
                                //http://support.microsoft.com/kb/269495
                                //This mismatch in SQL Server OLEDB interface has been reported. However, Microsoft has not released any fix yet.
                                SqlDbType sqlProvider = SqlDbType.VarChar;
                                // Names that are not OleDbType members are retried as SqlDbType
                                // names, e.g. nvarchar gives SqlDbType.NVarChar and System.String;
                                // if that parse fails too, its ArgumentException leaves this
                                // handler and is wrapped by the outer catch.
                                sqlProvider = (SqlDbType)Enum.Parse(typeof(SqlDbType), dateProvider, true);
                                m_SqlTypeMapper.TryGetValue(sqlProvider, out type);

                                break;
                            }
                            #endregion
                            // E.g. Integer gives System.Int32 and VarWChar gives System.String.
                            m_OledbTypeMapper.TryGetValue(dataTypeProvider, out type);


                            break;
                        #endregion
                        #region Oracle
                        case DatabaseOptions.Oracle:
                            // Oracle names are upper-cased with the current thread culture and
                            // matched against the constant type names; unlisted types keep
                            // System.String.
                            string dataTypeOracle = Convert.ToString(dbData.Rows[i]["Data Type"].ToString(), System.Threading.Thread.CurrentThread.CurrentCulture);
                            switch (dataTypeOracle.ToUpper(System.Threading.Thread.CurrentThread.CurrentCulture))
                            {
                                case m_Varchar2:
                                case m_CharCaps:
                                case m_Long:
                                case m_Nclob:
                                case m_Nchar:
                                case m_Nvarchar2:
                                case m_Rowid:
                                case m_Urowid:
                                    type = typeof(string);
                                    break;

                                // NUMBER, FLOAT and INTEGER all become System.Decimal; the binary
                                // and binary floating types below become System.Byte[] and CLOB
                                // becomes System.Char[].
                                case m_Number:
                                case m_Float:
                                case m_Integer:
                                    type = typeof(decimal);
                                    break;

                                case m_Date:
                                case m_TimeStamp:
                                    type = typeof(DateTime);
                                    break;

                                case m_Blob:
                                case m_Bfile:
                                case m_LongRaw:
                                case m_Raw:
                                case m_BinaryFloat:
                                case m_BinaryDouble:
                                    type = typeof(Byte[]);
                                    break;

                                case m_Clob:
                                    type = typeof(Char[]);
                                    break;

                                default:
                                    break;
                            }
                            break;

                        #endregion
                    }

                    // Stores the full type name, e.g. System.Int32, which ClrtoCanonicalDataType
                    // can later map to a canonical type.
                    dbData.Rows[i]["Data Type"] = type.ToString();
                }
            }
            catch (Exception exceptin)
            {
                throw new IdbcsException("Command Set : Stored Procedure", exceptin);
            }
        }
        /// <summary>
        /// This method reads through a table and adds its values to a list
        /// </summary>
        /// <param name="tables"></param>
        /// <param name="dbTables"></param>
        /// <param name="columnName"></param>
        private static void DataTableToList(ref List<string> tables, DataTable dbTables, string columnName)
        {
            // Appends to the caller's list rather than replacing it; a null table or one without
            // columnName adds nothing. Column lookup ignores case, and DBNull values become empty
            // strings.
            if (dbTables != null && dbTables.Columns.Contains(columnName))
            {
                foreach (DataRow data in dbTables.Rows)
                {
                    tables.Add(Convert.ToString(data[columnName], System.Globalization.CultureInfo.CreateSpecificCulture("en-US")));
                }
            }
        }

        /// <summary>
        /// Returns the table name as a delimited identifier for the given database
        /// </summary>
        /// <param name="selectedDatabase"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private static string QuotedTableName(DatabaseOptions selectedDatabase, string tableName)
        {
            // Doubling the closing delimiter keeps a name containing it inside one identifier:
            // [a]]b] for MSSQL and WinCCUA, "a""b" for Oracle, and backticks for every other kind,
            // MSAccess and MySQL included.
            switch (selectedDatabase)
            {
                case DatabaseOptions.MSSQL:
                case DatabaseOptions.WinCCUA:
                    return "[" + tableName.Replace("]", "]]") + "]";
                case DatabaseOptions.Oracle:
                    return "\"" + tableName.Replace("\"", "\"\"") + "\"";
                default:
                    return "`" + tableName.Replace("`", "``") + "`";
            }
        }

        /// <summary>
        /// Method to validate user input for connection string to establish connection with the back end DB server.
        /// </summary>
        /// <param name="selectedDatabase"></param>
        /// <param name="connStr"></param>
        /// <returns></returns>
        private bool ValidateConnectionString(DatabaseOptions selectedDatabase, string connStr)
        {
            // Checks only that the parsed fields a kind needs are present, without connecting;
            // e.g. an MSSQL string with Integrated Security=SSPI passes even with no user or
            // server.
            SqlConnectionStringBuilder sqlBuilder = SetFieldsOfConnectionString(connStr);
            switch (selectedDatabase)
            {
                case DatabaseOptions.MSAccess:
                    return !string.IsNullOrEmpty(sqlBuilder.DataSource);
                case DatabaseOptions.MSSQL:
                    return (!string.IsNullOrEmpty(sqlBuilder.UserID) &&
                        !string.IsNullOrEmpty(sqlBuilder.Password) &&
                        !string.IsNullOrEmpty(sqlBuilder.DataSource)) ||
                        sqlBuilder.IntegratedSecurity;
                case DatabaseOptions.MySQL:
                    return !string.IsNullOrEmpty(sqlBuilder.UserID) &&
                        !string.IsNullOrEmpty(sqlBuilder.Password) &&
                        !string.IsNullOrEmpty(sqlBuilder.DataSource);
                case DatabaseOptions.Oracle:
                    return !string.IsNullOrEmpty(sqlBuilder.UserID) &&
                        !string.IsNullOrEmpty(sqlBuilder.Password);
                default:
                    // WinCCUA and any other unlisted kind pass without checks.
                    return true;
            }
        }

        #endregion
    }
}
