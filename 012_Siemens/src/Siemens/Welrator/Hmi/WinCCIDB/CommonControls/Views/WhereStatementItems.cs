/*
 * Holds constant strings: full property key names for where-statement and OPC server settings, XML
 * element and attribute names for SQL groups, connections and columns, a default table name,
 * braces and separators. It only declares internal constants, so these values are shared by name
 * across the assembly and changing one changes every reader.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views
{
    /// <summary>
    /// Is a helper class that contains End Keys to read the property values in the design view
    /// </summary>
    public class WhereStatementItems
    {
        #region EndKeys
        /// <summary>
        /// Each key joins a model interface name and a property name.
        /// </summary>
        internal const string WhereWhereString = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWhereStatement.Where";

        internal const string WhereOrderBy = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWhereStatement.OrderBy";
        internal const string WhereSelect = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWhereStatement.Select";
        internal const string WhereFrom = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWhereStatement.From";
        internal const string WhereSqlConnectionList = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWhereStatement.SQLConnections";
        /// <summary>
        /// This key belongs to the multi-row handling interface, not to the where statement.
        /// </summary>
        internal const string WhereResultOp = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IMultiRowHandling.ResultOption";
        /// <summary>
        /// Same strings as the OPC server keys in OpcdaConnectionMapping; if one set changes, the
        /// other must change with it.
        /// </summary>
        internal const string WhereOpcServerName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.OPCServer";
        internal const string WhereOpcServerNodeName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.NodeName";
        internal const string WhereOpcServerClassId = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.CLSID";
        #endregion

        #region Xml Tags and Strings
        /// <summary>
        /// Plain element names, without namespace qualification.
        /// </summary>
        internal const string XmlSqlGroup = "SQLGroup";
        internal const string XmlSqlString = "SQLString";

        //Where Statement Groups
        internal const string XmlWhere = "Where";
        internal const string XmlOrderBy = "OrderBy";
        internal const string XmlSelect = "Select";
        internal const string XmlFrom = "From";

        //SQL Connection 
        internal const string XmlSqlConnection = "SQLConnection";

        //SQL Column and WhereParam
        internal const string XmldbFieldName = "DBFieldName";
        internal const string XmlDataType = "DataType";
        internal const string XmlCondition = "Condition";

        /// <summary>
        /// Contains a hyphen, so it cannot be written as a C# identifier.
        /// </summary>
        internal const string XmlOpcItemId = "OPC-ItemID";

        internal const string XmlDefaultuaTableName = "dbo.UA#";
        #endregion

        #region Opcodes
        /// <summary>
        /// Opening and closing brace characters.
        /// </summary>
        internal const string BraceStart = "{";
        internal const string BraceEnd = "}";
        #endregion

        #region Const Strings
        /// <summary>
        /// The separators include their surrounding spaces, so "A" + AndConst + "B" gives "A AND
        /// B", and "A" + Comma + "B" gives "A, B".
        /// </summary>
        internal const string AndConst = " AND ";
        internal const string Comma = ", ";

        #endregion
    }
}
