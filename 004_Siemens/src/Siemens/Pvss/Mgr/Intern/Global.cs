/*
 * Collects the fixed strings and bit values the manager uses to address datapoints and their
 * configs. These are attribute suffixes to append to a datapoint or element name, composite format
 * templates for alert-handler details, type names and prefixes for the Gms function datapoints,
 * and full element addresses under the SingletonGmsCacheWrapper and _DistManager datapoints. Two
 * bit masks with matching offsets split a 32-bit word into an archive group and a filter group.
 * The class holds only constants, so there is no shared state and no call order to keep.
 */
using System.Linq;

namespace Siemens.Pvss.Mgr.Intern
{
    /// <summary>Set of global constants used by the manager engine.</summary>
    internal class Global
    {
        /// <summary>
        /// The address reads element name, colon, config, detail, attribute. The leading dot lets
        /// it follow a bare datapoint name and so reach the datapoint's root element.
        /// s_DpeGeneralType below is the same address without the dot, for a name that already ends
        /// at an element. Joining the wrong one gives a doubled or missing dot.
        /// </summary>
        internal const string s_DpGeneralType = ".:_general.._type";
        internal const string s_DpeGeneralType = ":_general.._type";
        /// <summary>TF prefix</summary>
        internal const string s_TfPrefix = "_GmsTf";

        /// <summary>Name of the DP-type for the dp-type TF.</summary>
        internal const string cNameDpTypeTypeFunction = "_GmsTypeFunction";

        /// <summary>SF prefix</summary>
        internal const string s_SfPrefix = "_GmsSf";

        /// <summary>Name of the DP-type for the SEMs.</summary>
        internal const string cNameDpTypeSemFunction = "_GmsFunction";

        /// <summary>IF prefix</summary>
        internal const string s_IfPrefix = "_GmsIf";

        /// <summary>Name of the DP-type for the IF.</summary>
        internal const string cNameDpTypeIndxFunction = "_GmsIndexedFunction";

        /// <summary>
        /// The text before the colon selects the element named Xml under the datapoint, and
        /// _original.._value is that element's value attribute. s_DpeXmlMaster below follows the
        /// same pattern for the XmlMaster element, so both must be appended to a datapoint name,
        /// not an element name.
        /// </summary>
        internal const string s_DpeXml = ".Xml:_original.._value";

        internal const string s_DpeXmlMaster = ".XmlMaster:_original.._value";

        /// <summary>
        /// These are general-config attributes of the datapoint's root element, again with a
        /// leading dot for use after a datapoint name. The part after _general.. names both the
        /// attribute type and its slot number. The slot numbers named here are not contiguous, so
        /// only these slots are reachable through this class.
        /// </summary>
        internal const string s_DpGeneralString01 = ".:_general.._string_01";
        internal const string s_DpGeneralString03 = ".:_general.._string_03";
        internal const string s_DpGeneralChar05 = ".:_general.._char_05";
        internal const string s_DpGeneralBool04 = ".:_general.._bool_04";
        internal const string s_DpGeneralBool05 = ".:_general.._bool_05";
        internal const string s_DpGeneralBit05 = ".:_general.._bit32_05";
        internal const string s_DpGeneralDynUnsigned02 = ".:_general.._dyn_unsigned_02";
        internal const string s_DpGeneralDynUnsigned03 = ".:_general.._dyn_unsigned_03";
        internal const string s_DpGeneralDynLangString01 = ".:_general.._dyn_langString_01";
        internal const string s_DpGeneralDynUnsigned04 = ".:_general.._dyn_unsigned_04";
        internal const string s_DpGeneralDynUnsigned05 = ".:_general.._dyn_unsigned_05";
        internal const string s_DpGeneralDynString01 = ".:_general.._dyn_string_01";

        /// <summary>
        /// From here on the suffixes start with a colon rather than a dot, so they are appended to
        /// a name that already ends at an element. Adding one to a bare datapoint name gives an
        /// address with no element part.
        /// </summary>
        internal const string s_DpeGeneralString01 = ":_general.._string_01";
        internal const string s_DpeAddressActive = ":_address.._active";
        /// <summary>
        /// The empty detail between the two dots addresses the alert-handler config as a whole
        /// rather than one of its ranges. s_DpeAlertLock below instead goes through the _lock
        /// config, whose detail is _alert_hdl, to reach the locked flag of the alert handler.
        /// </summary>
        internal const string s_DpeAlertType = ":_alert_hdl.._type";
        internal const string s_DpeAlertLock = ":_lock._alert_hdl._locked";
        /// <summary>Dpe of alert;active</summary>
        internal const string s_DpeAlertActive = ":_alert_hdl.._active";
        /// <summary>Dpe of alert;acknown</summary>
        internal const string s_DpeAlertAck = ":_alert_hdl.._ack";
        /// <summary>Dpe of alert;states</summary>
        internal const string s_DpeAlertDiscreteStates = ":_alert_hdl.._discrete_states";
        /// <summary>
        /// Like the entries above, these use the empty detail, so they apply to the whole
        /// alert-handler config of the element. Per-range values of the same kind are reached
        /// through the numbered templates that follow.
        /// </summary>
        internal const string s_DpeAlertOrigHdl = ":_alert_hdl.._orig_hdl";
        internal const string s_DpeAlertClass = ":_alert_hdl.._class";
        internal const string s_DpeAlertOkRange = ":_alert_hdl.._ok_range";
        internal const string s_DpeAlertHystType = ":_alert_hdl.._hyst_type";
        internal const string s_DpeAlertHelp = ":_alert_hdl.._help";
        internal const string s_DpeAlertText0 = ":_alert_hdl.._text0";
        internal const string s_DpeAlertText1 = ":_alert_hdl.._text1";
        internal const string s_DpeAlertMultiInstance = ":_alert_hdl.._multi_instance";
        /// <summary>
        /// These are composite format strings. {0} takes the element name and {1} the range or
        /// detail number. For example, string.Format(s_DpeAlertDetailText, "Pump1.State", 2) gives
        /// "Pump1.State:_alert_hdl.2._text". Because the template already contains the colon, the
        /// name passed as {0} must not carry a config suffix of its own.
        /// </summary>
        internal const string s_DpeAlertDetailText = "{0}:_alert_hdl.{1}._text";
        internal const string s_DpeAlertDetailWentText = "{0}:_alert_hdl.{1}._went_text";
        internal const string s_DpeAlertDetailStatus64Match = "{0}:_alert_hdl.{1}._status64_match";
        internal const string s_DpeAlertDetailType = "{0}:_alert_hdl.{1}._type";
        internal const string s_DpeAlertDetailClass = "{0}:_alert_hdl.{1}._class";
        /// <summary>
        /// This template takes a third argument, the attribute name including its leading
        /// underscore, so one template covers any attribute. With {2} = "_set" it yields the same
        /// address as s_DpeAlertDetailSet, and with "_match" the same as s_DpeAlertDetailMatch.
        /// </summary>
        internal const string s_DpeAlertDetailSetMatch = "{0}:_alert_hdl.{1}.{2}";
        internal const string s_DpeAlertDetailMatch = "{0}:_alert_hdl.{1}._match";
        internal const string s_DpeAlertDetailSet = "{0}:_alert_hdl.{1}._set";
        internal const string s_DpeAlertDetailNeg = "{0}:_alert_hdl.{1}._neg";
        internal const string s_DpeAlertDetailLIncl = "{0}:_alert_hdl.{1}._l_incl";
        internal const string s_DpeAlertDetailUIncl = "{0}:_alert_hdl.{1}._u_incl";
        internal const string s_DpeAlertDetailLLimit = "{0}:_alert_hdl.{1}._l_limit";
        internal const string s_DpeAlertDetailULimit = "{0}:_alert_hdl.{1}._u_limit";
        internal const string s_DpeAlertDetailLHystLimit = "{0}:_alert_hdl.{1}._l_hyst_limit";
        internal const string s_DpeAlertDetailUHystLimit = "{0}:_alert_hdl.{1}._u_hyst_limit";
        internal const string s_DpeAlertDetailHystType = "{0}:_alert_hdl.{1}._hyst_type";
        /// <summary>
        /// These two groups sit at config level with an empty detail. They cover the
        /// last-value-storage switch of the _original config and the type, standard type, tolerance
        /// and time attributes of the _smooth config.
        /// </summary>
        internal const string s_DpeOriginalLsvOff = ":_original.._last_value_storage_off";
        internal const string s_DpeSmoothType = ":_smooth.._type";
        internal const string s_DpeSmoothStdType = ":_smooth.._std_type";
        internal const string s_DpeSmoothStdTol = ":_smooth.._std_tol";
        internal const string s_DpeSmoothStdTime = ":_smooth.._std_time";
        /// <summary>
        /// The message-conversion set holds the lock flag and the config type, then for detail 1
        /// its type plus five x/y point pairs, linint1 to linint5. Only detail 1 and five pairs
        /// have constants, so another detail or a sixth pair needs new strings.
        /// </summary>
        internal const string s_DpeMsgConvLocked = ":_lock._msg_conv._locked";
        internal const string s_DpeMsgConvType = ":_msg_conv.._type";
        internal const string s_DpeMsgConvDet1Type = ":_msg_conv.1._type";
        internal const string s_DpeMsgConvDet1X1 = ":_msg_conv.1._linint1_x";
        internal const string s_DpeMsgConvDet1Y1 = ":_msg_conv.1._linint1_y";
        internal const string s_DpeMsgConvDet1X2 = ":_msg_conv.1._linint2_x";
        internal const string s_DpeMsgConvDet1Y2 = ":_msg_conv.1._linint2_y";
        internal const string s_DpeMsgConvDet1X3 = ":_msg_conv.1._linint3_x";
        internal const string s_DpeMsgConvDet1Y3 = ":_msg_conv.1._linint3_y";
        internal const string s_DpeMsgConvDet1X4 = ":_msg_conv.1._linint4_x";
        internal const string s_DpeMsgConvDet1Y4 = ":_msg_conv.1._linint4_y";
        internal const string s_DpeMsgConvDet1X5 = ":_msg_conv.1._linint5_x";
        internal const string s_DpeMsgConvDet1Y5 = ":_msg_conv.1._linint5_y";
        /// <summary>
        /// The command-conversion set mirrors the message-conversion set above attribute for
        /// attribute, with _cmd_conv in place of _msg_conv. It likewise covers only detail 1 and
        /// five x/y pairs. When one set gains or changes an entry, the other has no matching entry
        /// until it is edited too.
        /// </summary>
        internal const string s_DpeCmdConvLocked = ":_lock._cmd_conv._locked";
        internal const string s_DpeCmdConvType = ":_cmd_conv.._type";
        internal const string s_DpeCmdConvDet1Type = ":_cmd_conv.1._type";
        internal const string s_DpeCmdConvDet1X1 = ":_cmd_conv.1._linint1_x";
        internal const string s_DpeCmdConvDet1Y1 = ":_cmd_conv.1._linint1_y";
        internal const string s_DpeCmdConvDet1X2 = ":_cmd_conv.1._linint2_x";
        internal const string s_DpeCmdConvDet1Y2 = ":_cmd_conv.1._linint2_y";
        internal const string s_DpeCmdConvDet1X3 = ":_cmd_conv.1._linint3_x";
        internal const string s_DpeCmdConvDet1Y3 = ":_cmd_conv.1._linint3_y";
        internal const string s_DpeCmdConvDet1X4 = ":_cmd_conv.1._linint4_x";
        internal const string s_DpeCmdConvDet1Y4 = ":_cmd_conv.1._linint4_y";
        internal const string s_DpeCmdConvDet1X5 = ":_cmd_conv.1._linint5_x";
        internal const string s_DpeCmdConvDet1Y5 = ":_cmd_conv.1._linint5_y";
        /// <summary>
        /// This is the same attribute as s_DpGeneralBit05 but without the leading dot, for use
        /// after a full element name.
        /// </summary>
        internal const string s_DpeGeneralBit05 = ":_general.._bit32_05";
        /// <summary>
        /// Each mask and offset pair picks a byte field out of a 32-bit word. The archive group is
        /// (value &amp; 0x000000FF) &gt;&gt; 0, and the filter group is (value &amp; 0x0000FF00)
        /// &gt;&gt; 8. For example, 0x00000A03 yields archive group 3 and filter group 10. A new
        /// field needs a mask that does not overlap these two bytes.
        /// </summary>
        internal const uint s_Mask_ArchiveGroup = 0x000000FF;
        internal const int s_Offset_ArchiveGroup = 0;
        internal const uint s_Mask_FilterGroup = 0x0000FF00;
        internal const int s_Offset_FilterGroup = 8;
        /// <summary>
        /// Traced through the masks above, 0x00010001 gives archive group 1 and filter group 0. Its
        /// bit 16 lies outside both masks.
        /// </summary>
        internal const uint s_Value_Archive_Default = 0x00010001;
        /// <summary>
        /// Each of these is a single bit, bit 31 and bit 30, and both lie outside the two group
        /// masks. Flipping either bit with XOR leaves the group bytes unchanged; for example,
        /// 0x00010001 ^ 0x80000000 = 0x80010001, which still masks to archive group 1.
        /// </summary>
        internal const uint s_Value_ArchiveOn_Toggle = 0x80000000;
        internal const uint s_Value_ActivityLog_Toggle = 0x40000000;

        /// <summary>Displayname of structure attribauts.</summary>
        internal const string cClntCnt_DriftWeightPvss = ".DriftWeightPvss";

        /// <summary>Displayname of counter attributs.</summary>
        internal const string cClntCnt_CountNoneWeb = ".CountNoneWeb";

        /// <summary>Displayname of counter attributs.</summary>
        internal const string cClntCnt_CountWeb = ".CountWeb";

        /// <summary>Displayname of counter attributs.</summary>
        internal const string cClntCnt_CountSubscriptions = ".CountSubscriptions";

        /// <summary>Displayname of counter attributs.</summary>
        internal const string cClntCnt_StatFacade = ".StatFacade";

        /// <summary>Displayname of counter attributs.</summary>
        internal const string cClntCnt_StatPvss = ".StatPvss";

        /// <summary>Displayname of counter attributs.</summary>
        internal const string cClntCnt_StatOnOff = ".StatOnOff";

        /// <summary>Displayname of counter attributs.</summary>
        internal const string cClntCnt_ExeName = ".ExeName";

        /// <summary>Displayname of counter attributs.</summary>
        internal const string cClntCnt_ExeHosting = ".ExeHosting";

        /// <summary>Displayname of counter attributs.</summary>
        internal const string cClntCnt_Reconnect = ".Reconnect";

        /// <summary>Displayname of counter attributs.</summary>
        internal const string cClntCnt_ThreadRunning = ".ThreadRunning";

        /// <summary>Displayname of counter attributs.</summary>
        internal const string cClntCnt_ThreadBlocked = ".ThreadBlocked";

        /// <summary>Displayname of counter attributs.</summary>
        internal const string cClntCnt_ThreadBlockedWeb = ".ThreadBlockedWeb";

        /// <summary>Displayname of counter attributs.</summary>
        internal const string cClntCnt_ThreadDeltaWeb = ".ThreadDeltaWeb";

        /// <summary>Displayname of counter attributs.</summary>
        internal const string cClntCnt_LogDispatcher = ".LogDispatcher";

        /// <summary>Displayname of counter attributs.</summary>
        internal const string cClntCnt_InitializationFailed = ".InitializationFailed";

        /// <summary>Displayname of counter attributs.</summary>
        internal const string cClntCnt_InitializationFailedDelta = ".InitializationFailedDelta";

        /// <summary>Displayname of counter attributs.</summary>
        internal const string cClntCnt_EncryptionKey = ".EncryptionKey";

        /// <summary>Given that all DPEs in GMS are on that pattern, this constant makes sense.</summary>
        internal const string s_GmsGeneralData = ".general.Data:";

        /// <summary>
        /// The leading dot and the element name type mean this suffix follows a datapoint name, and
        /// its value is read through the _online config. s_GmsViewRoot has the same shape for the
        /// root element.
        /// </summary>
        internal const string s_GmsViewType = ".type:_online.._value";

        /// <summary>This is a dpe in GMS</summary>
        internal const string s_GmsViewRoot = ".root:_online.._value";

        /// <summary>
        /// These are value-attribute suffixes for the _original, _offline and _online configs. They
        /// also include the online 64-bit status word and the online source time. Like the other
        /// colon-led entries, each follows a full element name.
        /// </summary>
        internal const string s_OriginalValue = ":_original.._value";
        internal const string s_OfflineValue = ":_offline.._value";
        internal const string s_OnlineValue = ":_online.._value";
        internal const string s_OnlineStatus = ":_online.._status64";
        internal const string s_OnlineStime = ":_online.._stime";

        // Distribution service names
        internal const string s_OnlineDistribType = ":_distrib.._type";
        /// <summary>
        /// This is the driver attribute of the _distrib config at config level. It pairs with
        /// s_OnlineDistribType above.
        /// </summary>
        internal const string s_OnlineDistribDriver = ":_distrib.._driver";
        //--------------------------------------------------------------------------------------------------

        //DP to check functionality for Repair at Runtime function
        internal const string s_FixingDp = "SingletonGmsCacheWrapper.FixAtRuntime.CheckDp:_original.._value";
        //DP to check functionality for Repair at Runtime function
        internal const string s_FixingOm = "SingletonGmsCacheWrapper.FixAtRuntime.CheckOm:_original.._value";
        //DP to check functionality for Repair at Runtime function
        internal const string s_FixingSem = "SingletonGmsCacheWrapper.FixAtRuntime.CheckSem:_original.._value";
        //DPEs to report the request from the replica "other" to the master
        internal const string s_ReportReplicaRequestContext = "SingletonGmsCacheWrapper.Reporting.Replica.Request.Context:_online.._value";
        /// <summary>
        /// The request entries address the _online config. The response entries below use _original
        /// for the same wrapper structure, so the two directions are not interchangeable when
        /// building addresses.
        /// </summary>
        internal const string s_ReportReplicaRequestDpFunction = "SingletonGmsCacheWrapper.Reporting.Replica.Request.DpFunction:_online.._value";
        //DPES to report the response from the replica "master" to the other
        internal const string s_ReportReplicaResponseContext = "SingletonGmsCacheWrapper.Reporting.Replica.Response.Context:_original.._value";
        /// <summary>
        /// The response entries split the reply into three elements beside Context: Html, Xml, and,
        /// above, the context itself. Each is addressed through _original.
        /// </summary>
        internal const string s_ReportReplicaResponseHtml = "SingletonGmsCacheWrapper.Reporting.Replica.Response.Html:_original.._value";
        internal const string s_ReportReplicaResponseXml = "SingletonGmsCacheWrapper.Reporting.Replica.Response.Xml:_original.._value";
        /// <summary>
        /// Each Cov group names a source element and a new-value element under
        /// SingletonGmsCacheWrapper. Both are complete addresses ending in :_original.._value and
        /// are used without any further suffix.
        /// </summary>
        internal const string s_CovAliasSource = "SingletonGmsCacheWrapper.CovAlias.Source:_original.._value";
        internal const string s_CovAliasNewValue = "SingletonGmsCacheWrapper.CovAlias.NewValue:_original.._value";
        internal const string s_CovAlarmFsrSource = "SingletonGmsCacheWrapper.CovAlarmFsr.Source:_original.._value";
        internal const string s_CovAlarmFsrNewValue = "SingletonGmsCacheWrapper.CovAlarmFsr.NewValue:_original.._value";
        internal const string s_CovCreateView = "SingletonGmsCacheWrapper.CovCreateView.Id:_original.._value";
        internal const string s_AtfUpdate = "SingletonGmsCacheWrapper.AlarmTableField.Update:_original.._value";
        /// <summary>
        /// The tag change entries use three separate elements for source, keys and values, all
        /// addressed through the _original value.
        /// </summary>
        internal const string s_TagCovSource = "SingletonGmsCacheWrapper.Tag.Cov.Source:_original.._value";
        internal const string s_TagCovKeys = "SingletonGmsCacheWrapper.Tag.Cov.Keys:_original.._value";
        internal const string s_TagCovValues = "SingletonGmsCacheWrapper.Tag.Cov.Values:_original.._value";
        /// <summary>
        /// s_TagWriteReq and s_TagWriteRpl name the request and reply structure nodes themselves,
        /// with no config suffix. The entries under each add an element and :_original.._value. The
        /// reply side carries the context back together with an error code, arguments, stack and
        /// string.
        /// </summary>
        internal const string s_TagWriteReq = "SingletonGmsCacheWrapper.Tag.Write.Req";
        internal const string s_TagWriteReqContext = "SingletonGmsCacheWrapper.Tag.Write.Req.Context:_original.._value";
        internal const string s_TagWriteReqDp = "SingletonGmsCacheWrapper.Tag.Write.Req.Dp:_original.._value";
        internal const string s_TagWriteReqKeys = "SingletonGmsCacheWrapper.Tag.Write.Req.Keys:_original.._value";
        internal const string s_TagWriteReqValues = "SingletonGmsCacheWrapper.Tag.Write.Req.Values:_original.._value";
        internal const string s_TagWriteRpl = "SingletonGmsCacheWrapper.Tag.Write.Rpl";
        internal const string s_TagWriteRplContext = "SingletonGmsCacheWrapper.Tag.Write.Rpl.Context:_original.._value";
        internal const string s_TagWriteRplErrCode = "SingletonGmsCacheWrapper.Tag.Write.Rpl.ErrorCode:_original.._value";
        internal const string s_TagWriteRplErrArgs = "SingletonGmsCacheWrapper.Tag.Write.Rpl.ErrorArgs:_original.._value";
        internal const string s_TagWriteRplErrStack = "SingletonGmsCacheWrapper.Tag.Write.Rpl.ErrorStack:_original.._value";
        internal const string s_TagWriteRplErrString = "SingletonGmsCacheWrapper.Tag.Write.Rpl.ErrorString:_original.._value";
        /// <summary>
        /// This entry names an element of the _DistManager datapoint and, like s_TagWriteReq,
        /// carries no config suffix.
        /// </summary>
        internal const string s_DistRequestId = "_DistManager.Command.RequestIdentification";
    }
}
