namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    #region All Extended Profiles
    /// <summary>
    /// This class contains constants to hold the Resource keys for extended Properties
    /// </summary>
    /// <CodeQuality>
    /// Control,    6,  29-Nov-2016
    /// Reader,     2,  01until29-Nov-2016
    /// Writer,     0,  01until29-Nov-2016
    /// </CodeQuality>
    public sealed class ExtendedProperties
    {
        #region IServerCredentials

        /// <summary>
        /// The database constant
        /// </summary>
        internal const string Database = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.Database";

        /// <summary>
        /// The server name constant
        /// </summary>
        public const string ServerName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.ServerName";

        /// <summary>
        /// The user name constant
        /// </summary>
        internal const string UserName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.UserName";

        /// <summary>
        /// The password constant
        /// </summary>
        public const string Password = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IServerCredentialsExt.Password";

        #endregion

        #region IDatabaseAttributes

        /// <summary>
        /// Resource Key for Connection string
        /// </summary>
        public const string ConnectionStr = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.ConnectionStr";  // "Connection String";

        /// <summary>
        /// Resource Key for windows authentication
        /// </summary>
        internal const string WindowsAuth = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.WindowsAuthentication";

        /// <summary>
        /// Resource Key for enable save password
        /// </summary>
        internal const string EnableSavePwd = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.EnableSavePwd";

        /// <summary>
        /// Resource Key for enable blank and zeroes check in password
        /// </summary>
        internal const string AllowBlankPwd = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.AllowBlankPwd";
        #endregion

        #region IDatabaseAttributesExt (When a new attribute is added this needs to be updated)
        /// <summary>
        /// Resource Key for hidden connection string
        /// </summary>
        public const string HiddenPwdConnectionStr = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IDatabaseAttributesExt.HiddenPwdConnectionString";
        #endregion

        #region IColumnName
        /// <summary>
        /// Resource Key for Column Name
        /// </summary>
        internal const string ColumnName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IColumnName.ColumnName";

        /// <summary>
        /// Resource Key for DatataType
        /// </summary>
        internal const string ColumnDataType = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType";
        #endregion

        #region IDatabaseEnums

        /// <summary>
        /// Resource Key for Database
        /// </summary>
        public const string DatabaseOptionEnum = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.DatabaseEnum";  //"Database Option";

        /// <summary>
        /// Resource Key for Database
        /// </summary>
        internal const string DatabaseOptionRadio = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IDatabaseAttributesExt.DatabaseOption";  //"Database Option radio field";

        /// <summary>
        /// Resource Key for Table name
        /// </summary>
        internal const string Table = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITableName.Table";  // "Table name";

        /// <summary>
        /// Resource Key for Schema name
        /// </summary>
        internal const string Schema = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ISchemaName.Schema";  //"Schema name";

        /// <summary>
        /// Resource Key for Command set send
        /// </summary>
        internal const string SendingOptionsEnum = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseSettingsData.SendOption";  //"Sending option";

        #endregion

        #region IOPCAttributesExt

        /// <summary>
        /// Selected Opc server Name
        /// </summary>
        internal const string OpcServerName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.OPCSelectedServer";

        /// <summary>
        /// LDS or Server ECC Name
        /// </summary>
        internal const string OpcLdsServerName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.OPCServer";

        /// <summary>
        /// Selected Security policy type
        /// </summary>
        internal const string SecurityPolicyUri = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.SecurityPolicy";

        /// <summary>
        /// Message security mode uri
        /// </summary>
        internal const string MessageSecurityModeuri = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.MessageSecurityMode";

        /// <summary>
        /// Server user name
        /// </summary>
        internal const string OpcUaUserName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.UserName";

        /// <summary>
        /// Server Password
        /// </summary>
        internal const string OpcUaPassword = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.Password";

        /// <summary>
        /// Resource Key for Windows/Anonymous Authentication
        /// </summary>
        internal const string Authentication = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.IOPCUAAttributesExt.AuthSendingValue";

        #endregion
    }
    #endregion
}
