// Stand-in for the sibling resources assembly's Resources class: each text is its resource id, each icon a blank 16x16 image.
using System;
using System.Drawing;

namespace Siemens.Welrator.Hmi.WinCCIDB.Common
{
    public static partial class Resources
    {
        /// <summary>
        /// The name is not used, so every icon is the same blank image, newly made on each get. A
        /// resource class generated from a .resx file loads the image stored under that name.
        /// </summary>
        private static Bitmap Icon(string name) { return new Bitmap(16, 16); }
        public static string COM_SecondLabelResX { get { return "COM_SecondLabelResX"; } }
        public static string COM_MinuteResX { get { return "COM_MinuteResX"; } }
        public static string COM_HoursResX { get { return "COM_HoursResX"; } }
        public static string COM_MilliSecmsResX { get { return "COM_MilliSecmsResX"; } }
        public static string WarningBelowTheLimitResX { get { return "WarningBelowTheLimitResX"; } }
        public static string WarningExceededMaxLimitResX { get { return "WarningExceededMaxLimitResX"; } }
        public static string COM_Message_ErrorResX { get { return "COM_Message_ErrorResX"; } }
        public static string TP_TriggerproviderResx { get { return "TP_TriggerproviderResx"; } }
        public static Bitmap ICO_HMI_OPC_XMLDA_Connected { get { return Icon("ICO_HMI_OPC_XMLDA_Connected"); } }
        public static Bitmap ICO_HMI_OPC_Folder { get { return Icon("ICO_HMI_OPC_Folder"); } }
        public static Bitmap ICO_HMI_OPC_XMLDA_Error { get { return Icon("ICO_HMI_OPC_XMLDA_Error"); } }
        public static string OPC_NoServerNameResX { get { return "OPC_NoServerNameResX"; } }
        public static Bitmap ico_hmi_opc_da_connected { get { return Icon("ico_hmi_opc_da_connected"); } }
        public static Bitmap ico_hmi_opc_da_error { get { return Icon("ico_hmi_opc_da_error"); } }
        public static Bitmap ICO_HMI_OPC_Root { get { return Icon("ICO_HMI_OPC_Root"); } }
        public static Bitmap ico_hmi_opc_location_local { get { return Icon("ico_hmi_opc_location_local"); } }
        public static Bitmap ico_hmi_opc_tree_network { get { return Icon("ico_hmi_opc_tree_network"); } }
        public static Bitmap ico_hmi_opc_location_network { get { return Icon("ico_hmi_opc_location_network"); } }
        public static Bitmap ICO_IDB_OPCTag_v1 { get { return Icon("ICO_IDB_OPCTag_v1"); } }
        public static Bitmap ICO_IDB_OPCTag_v2 { get { return Icon("ICO_IDB_OPCTag_v2"); } }
        public static Bitmap ICO_IDB_OPCTag_v3 { get { return Icon("ICO_IDB_OPCTag_v3"); } }
        public static string OPCDA_NoRemoteHostResX { get { return "OPCDA_NoRemoteHostResX"; } }
        public static string OPCUA_NoLdsResX { get { return "OPCUA_NoLdsResX"; } }
        public static string DB_ConnectionResX { get { return "DB_ConnectionResX"; } }
        public static string DB_Connected { get { return "DB_Connected"; } }
        public static string DB_ConnectionRefusedResX { get { return "DB_ConnectionRefusedResX"; } }
        public static string TP_WarningDiscardDoneSettings { get { return "TP_WarningDiscardDoneSettings"; } }
        public static string TP_ValidateSuccess { get { return "TP_ValidateSuccess"; } }
        public static string TP_ValidateScriptMsgBox { get { return "TP_ValidateScriptMsgBox"; } }
        public static string TP_ValidateFailure { get { return "TP_ValidateFailure"; } }
        public static string TP_OPCSettingsGroupBoxResX { get { return "TP_OPCSettingsGroupBoxResX"; } }
        public static string TP_OPCServerNamelabelResX { get { return "TP_OPCServerNamelabelResX"; } }
        public static string OPCDA_NodeNameLabelResX { get { return "OPCDA_NodeNameLabelResX"; } }
        public static string COM_ItemForTransactionSecurityResX { get { return "COM_ItemForTransactionSecurityResX"; } }
        public static string TP_ApplyItembuttonResX { get { return "TP_ApplyItembuttonResX"; } }
        public static string TP_TriggerConfiggroupBoxResX { get { return "TP_TriggerConfiggroupBoxResX"; } }
        public static string TP_AddItembuttonResX { get { return "TP_AddItembuttonResX"; } }
        public static string TP_RemoveItembuttonResX { get { return "TP_RemoveItembuttonResX"; } }
        public static string TP_TriggerConditiongroupBoxResX { get { return "TP_TriggerConditiongroupBoxResX"; } }
        public static string TP_VBScriptradioResX { get { return "TP_VBScriptradioResX"; } }
        public static string TP_JScriptradioResX { get { return "TP_JScriptradioResX"; } }
        public static string TP_LogicalPatterlabelResX { get { return "TP_LogicalPatterlabelResX"; } }
        public static string TP_ValidateScriptbuttonResX { get { return "TP_ValidateScriptbuttonResX"; } }
        public static string TP_LogicalPatternsResX { get { return "TP_LogicalPatternsResX"; } }
        public static string COM_ColumnNameLabelResX { get { return "COM_ColumnNameLabelResX"; } }
        public static string COM_ColumnNameColonLabelResX { get { return "COM_ColumnNameColonLabelResX"; } }
        public static string CSV_CreateButtonResX { get { return "CSV_CreateButtonResX"; } }
        public static string COM_DescendingResX { get { return "COM_DescendingResX"; } }
        public static string COM_AscendingResX { get { return "COM_AscendingResX"; } }
        public static string COM_AddNewColumnResX { get { return "COM_AddNewColumnResX"; } }
        public static string WhereStatement_AddColumnsResX { get { return "WhereStatement_AddColumnsResX"; } }
        public static string WhereStatement_AdvancedOptionResX { get { return "WhereStatement_AdvancedOptionResX"; } }
    }
}
