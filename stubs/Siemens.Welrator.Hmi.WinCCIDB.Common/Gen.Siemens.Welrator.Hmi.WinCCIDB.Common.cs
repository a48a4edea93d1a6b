// Stand-in (plain) members of Siemens.Welrator.Hmi.WinCCIDB.Common that part 012 calls, generated from its build errors.
using System;

namespace Siemens.Welrator.Hmi.WinCCIDB.Common
{
    public partial class Resources
    {
        public static dynamic COM_SecondLabelResX { get; set; }
        public static dynamic COM_MinuteResX { get; set; }
        public static dynamic COM_HoursResX { get; set; }
        public static dynamic COM_MilliSecmsResX { get; set; }
        public static dynamic WarningBelowTheLimitResX { get; set; }
        public static dynamic WarningExceededMaxLimitResX { get; set; }
        public static dynamic COM_Message_ErrorResX { get; set; }
        public static dynamic TP_TriggerproviderResx { get; set; }
        public static dynamic ICO_HMI_OPC_XMLDA_Connected { get; set; }
        public static dynamic ICO_HMI_OPC_Folder { get; set; }
        public static dynamic ICO_HMI_OPC_XMLDA_Error { get; set; }
        public static dynamic OPC_NoServerNameResX { get; set; }
        public static dynamic ico_hmi_opc_da_connected { get; set; }
        public static dynamic ico_hmi_opc_da_error { get; set; }
        public static dynamic ICO_HMI_OPC_Root { get; set; }
        public static dynamic ico_hmi_opc_location_local { get; set; }
        public static dynamic ico_hmi_opc_tree_network { get; set; }
        public static dynamic ico_hmi_opc_location_network { get; set; }
        public static dynamic ICO_IDB_OPCTag_v1 { get; set; }
        public static dynamic ICO_IDB_OPCTag_v2 { get; set; }
        public static dynamic ICO_IDB_OPCTag_v3 { get; set; }
        public static dynamic OPCDA_NoRemoteHostResX { get; set; }
        public static dynamic OPCUA_NoLdsResX { get; set; }
        public static dynamic DB_ConnectionResX { get; set; }
        public static dynamic DB_Connected { get; set; }
        public static dynamic DB_ConnectionRefusedResX { get; set; }
        public static dynamic TP_WarningDiscardDoneSettings { get; set; }
        public static dynamic TP_ValidateSuccess { get; set; }
        public static dynamic TP_ValidateScriptMsgBox { get; set; }
        public static dynamic TP_ValidateFailure { get; set; }
        public static dynamic TP_OPCSettingsGroupBoxResX { get; set; }
        public static dynamic TP_OPCServerNamelabelResX { get; set; }
        public static dynamic OPCDA_NodeNameLabelResX { get; set; }
        public static dynamic COM_ItemForTransactionSecurityResX { get; set; }
        public static dynamic TP_ApplyItembuttonResX { get; set; }
        public static dynamic TP_TriggerConfiggroupBoxResX { get; set; }
        public static dynamic TP_AddItembuttonResX { get; set; }
        public static dynamic TP_RemoveItembuttonResX { get; set; }
        public static dynamic TP_TriggerConditiongroupBoxResX { get; set; }
        public static dynamic TP_VBScriptradioResX { get; set; }
        public static dynamic TP_JScriptradioResX { get; set; }
        public static dynamic TP_LogicalPatterlabelResX { get; set; }
        public static dynamic TP_ValidateScriptbuttonResX { get; set; }
        public static dynamic TP_LogicalPatternsResX { get; set; }
        public static dynamic COM_ColumnNameLabelResX { get; set; }
        public static dynamic COM_ColumnNameColonLabelResX { get; set; }
        public static dynamic CSV_CreateButtonResX { get; set; }
        public static dynamic COM_DescendingResX { get; set; }
        public static dynamic COM_AscendingResX { get; set; }
        public static dynamic COM_AddNewColumnResX { get; set; }
        public static dynamic WhereStatement_AddColumnsResX { get; set; }
        public static dynamic WhereStatement_AdvancedOptionResX { get; set; }
    }
    public partial class OPCXML_DataAccess
    {
        public dynamic Url { get; set; }
    }
    public partial class ReplyBase
    {
        public dynamic ServerState { get; set; }
    }
    public partial class OpcUaDataAccessClientAPI
    {
        public dynamic BrowseRoot(params object[] args) { return null; }
        public dynamic Disconnect(params object[] args) { return null; }
        public dynamic GetEndpoints(params object[] args) { return null; }
        public static dynamic GetSecurityPolicy(params object[] args) { return null; }
        public static dynamic GetSecurityMode(params object[] args) { return null; }
        public dynamic GetMatchingEndpoint(params object[] args) { return null; }
        public dynamic Session { get; set; }
        public dynamic Connect(params object[] args) { return null; }
        public dynamic BrowseNode(params object[] args) { return null; }
        public dynamic ReadNode(params object[] args) { return null; }
        public dynamic FindServers(params object[] args) { return null; }
    }
}
