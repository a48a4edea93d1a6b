/*
 * Holds only internal string constants for the trigger-provider code in this assembly, with no
 * state or behavior. The values form three groups: member names qualified by the IOPCServerData or
 * ITriggerSettingsData model type, the "UID" key with three "Ref-" identifiers, and short plain
 * names plus two fixed values, "VBScript" and "localhost".
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
   public sealed class TriggerProviderItems
    {
        #region Member Variables
        /// <summary>
        /// These seven values follow one pattern: the ModelData interface's full name, a dot, then
        /// the member name, as in IOPCServerData.CLSID.
        /// </summary>
        internal const string OpcServerName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.OPCServer";

        internal const string OpcNodeName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.NodeName";

        internal const string OpcClsid = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.CLSID";

        internal const string TranSecItem = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerSettingsData.TransactionSecItem";

        internal const string ScriptingStyle = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerSettingsData.ScriptingStyle";

        internal const string Expression = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerSettingsData.Expression";

        internal const string TrigItemList = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerSettingsData.TPConnectionList";

        internal const string Uid = "UID";

        /// <summary>
        /// The three "Ref-" values differ only in their trailing number: 11, 13 and 14.
        /// </summary>
        internal const string ProvUid = "Ref-11";
        
        internal const string GroupUid = "Ref-13";

        internal const string ConnUid = "Ref-14";

        /// <summary>
        /// The values below are the short, unqualified group. Expression and ExpressionNode hold
        /// different strings despite their alike names, and the same holds for OpcClsid and Clsid.
        /// </summary>
        internal const string ProgIdprovNode = "SITBTP.IDBProvider";

        internal const string TriggerProvider = "TriggerProvider";

        internal const string NodeName = "Node";

        internal const string Clsid = "CLSID";

        internal const string TransactionItem = "TransactionItem";

        internal const string TriggerGroup = "TriggerGroup";

        internal const string Description = "Description";

        internal const string TriggerDataConfig = "Trigger Data Config";

        internal const string TriggerExpression = "TriggerExpression";

        internal const string ScriptLanguage = "ScriptLanguage";

        internal const string ExpressionNode = "Expression";

        internal const string Tpconnection = "TPConnection";

        internal const string ItemId = "ItemID";

        internal const string Access = "Access";

        internal const string TestValue = "TestValue";

        internal const string ConfirmVal = "ConfirmVal";

        internal const string Vbscript = "VBScript";

        internal const string Localhost = "localhost";

        #endregion
    }
}
