/*
 * Builds the text-group part of an HTML verification report, with a CSV side file for enum and
 * bit-string ranges that cannot reach their text group's highest entry. For each property,
 * rprtRangeTextGroup closes the cell the caller has open, then writes a range cell and a
 * text-reference cell. The reference strings come from rprtTextRefHelper, rprtMultiStateRefHelper
 * and rprtBitStringRefHelper, which look names up in a shared dictionary of text groups;
 * rprtTextGroupHelper resolves one indexed text and flags that group as used in the model.
 * rprtTextGroups writes the block of all text groups, and rprtStop writes the closing statistics
 * table and ends the HTML document, so it must come last.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Siemens.Gms.Mgr.Func;
using Siemens.Pvss.Mgr.Mngr;
using Siemens.Pvss.PvssMgrIfc;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr.Intern
{
    public partial class Engine : IPvssMgrEngine
    //################################################################################################################################
    {
        #region Run_Verify_Generics

        /// <summary>
        /// Closes the caller's open cell and writes two more cells for pb: its range as "[low,
        /// upp](default)", and its text or text-group reference. Shows the full-range value names
        /// (Int32.Max, UInt32.Max, Double.Min and so on) when a bound is at its type's limit.
        /// countCmdDef &gt; 0 raises the colour of an unreachable-entry finding from 'warn' to
        /// 'error'. cssType is the CSS class for the type hint and for empty texts.
        /// </summary>
        internal static void rprtRangeTextGroup(StreamWriter wrHtml, StreamWriter wrCsv, PropertyBase pb, Dictionary<string, TextGroup> textGroups, int countCmdDef, string cssType)
            //---------------------------------------------------------------------------------------------------------------------------------------------------------------
        {
            // Constant true, used as the left side of equality tests throughout the method.
            Boolean get = true;
            // Stays true only while every bound and default equals its type's neutral value; any
            // deviation clears it. A property still suitable at the end gets the 'default' style
            // on its range cell and can get the type hint.
            Boolean suiteable = true;
            String outTxt;
            String outHtml;
            // Type name suggested in the "instead?" hint; stays null in the default case, where
            // the hint is never written.
            String dataType = null;
            PropertyGmsBool pbBool;
            PropertyGmsEnum pbEnum;
            PropertyGmsInt pbInt;
            PropertyGmsUint pbUint;
            PropertyGmsReal pbReal;
            PropertyGmsBitString pbBitString;
            // Set only by the enum and bit-string branches, through the ref-reference helpers;
            // stays null when the reference does not resolve.
            TextGroup tgRemote = null;
            switch (pb.m_GmsDataType)
            {
                case Siemens.Gms.DataTypes._BOOL: // TYPE_OFFSET = 12
                    dataType = "PvssBool";
                    pbBool = (PropertyGmsBool)pb;
                    Boolean dft = pbBool.Default;
                    outTxt = string.Format(CultureInfo.InvariantCulture, "[False, True]({0})", dft.ToString());
                    // A bool stays suitable only when its default is False.
                    if (pbBool.Default) suiteable = false;
                    outHtml = rprtTextRefHelper("False", pbBool.False, textGroups, cssType) + " / " + rprtTextRefHelper("True", pbBool.True, textGroups, cssType);
                    break;

                case Siemens.Gms.DataTypes._INT: // TYPE_OFFSET = 12
                    dataType = "PvssInt";
                    pbInt = (PropertyGmsInt)pb;
                    // Suitable only with the full Int32 range and default 0; any other Min, Max or
                    // Default clears suiteable.
                    String low; if (int.MinValue == pbInt.Min) { low = "Int32.Min"; } else { low = pbInt.Min.ToString(); suiteable = false; }
                    // A Max above 0xFFFF that is not Int32.Max is printed in hex in a 'susp' span,
                    // e.g. 100000 becomes 0x186A0. The 'susp' text later makes the method check
                    // for the type hint even though suiteable is already false.
                    String upp; if (int.MaxValue == pbInt.Max) { upp = "Int32.Max"; } else if (pbInt.Max > 0xFFFF) { upp = string.Format(CultureInfo.InvariantCulture, "<span class='susp'>0x{0:X}</span>", pbInt.Max); suiteable = false; } else { upp = pbInt.Max.ToString(); suiteable = false; }
                    if (0 != pbInt.Default) { suiteable = false; }
                    // A default of exactly 20 is wrapped in a 'warn' span; like 'susp', that text
                    // is searched for when deciding on the type hint.
                    if (20 == pbInt.Default)
                        outTxt = string.Format(CultureInfo.InvariantCulture, "[{0}, {1}](<span class='warn'>{2}</span>)", low, upp, pbInt.Default);
                    else
                        outTxt = string.Format(CultureInfo.InvariantCulture, "[{0}, {1}]({2})", low, upp, pbInt.Default);
                    // Ints, uints and reals show their Unit text reference, resolved through the
                    // text-group dictionary.
                    outHtml = rprtTextRefHelper("Unit", pbInt.Unit, textGroups, cssType);
                    break;

                case Siemens.Gms.DataTypes._UINT: // TYPE_OFFSET = 12
                    dataType = "PvssUint";
                    pbUint = (PropertyGmsUint)pb;
                    // Same rules as the int branch, with 0 and UInt32.Max as the neutral bounds.
                    String lUint; if (0 == pbUint.Min) { lUint = "0"; } else { lUint = pbUint.Min.ToString(); suiteable = false; }
                    String uUint; if (UInt32.MaxValue == pbUint.Max) { uUint = "UInt32.Max"; } else if (pbUint.Max > 0xFFFF) { uUint = string.Format(CultureInfo.InvariantCulture, "<span class='susp'>0x{0:X}</span>", pbUint.Max); suiteable = false; } else { uUint = pbUint.Max.ToString(); suiteable = false; }
                    if (0 != pbUint.Default) { suiteable = false; }
                    if (20 == pbUint.Default) // arbitrarily chosen
                        outTxt = string.Format(CultureInfo.InvariantCulture, "[{0}, {1}](<span class='warn'>{2}</span>)", lUint, uUint, pbUint.Default);
                    else
                        outTxt = string.Format(CultureInfo.InvariantCulture, "[{0}, {1}]({2})", lUint, uUint, pbUint.Default);
                    outHtml = rprtTextRefHelper("Unit", pbUint.Unit, textGroups, cssType);
                    break;

                case Siemens.Gms.DataTypes._REAL: // TYPE_OFFSET = 12
                    dataType = "PvssFloat";
                    pbReal = (PropertyGmsReal)pb;
                    String lReal = null;
                    // A Min that equals Single.MinValue once narrowed to float is labelled
                    // Single.Min, so float-sized ranges count as full ranges too.
                    if (double.MinValue == pbReal.Min)
                        lReal = "Double.Min";
                    else if (Single.MinValue == (Single)pbReal.Min)
                        lReal = "Single.Min";
                    else
                        { lReal = pbReal.Min.ToString(); suiteable = false; }
                    String uReal = null;
                    if (double.MaxValue == pbReal.Max)
                        uReal = "Double.Max";
                    else if (Single.MaxValue == (Single)pbReal.Max)
                        uReal = "Single.Max";
                    else
                        { uReal = pbReal.Max.ToString(); suiteable = false; }
                    // Reals keep the same 0 default and 20 'warn' rules as the integer branches.
                    if (0 != pbReal.Default) { suiteable = false; }
                    if (20 == pbReal.Default) // arbitrarily chosen
                        outTxt = string.Format(CultureInfo.InvariantCulture, "[{0}, {1}](<span class='warn'>{2}</span>)", lReal, uReal, pbReal.Default);
                    else
                        outTxt = string.Format(CultureInfo.InvariantCulture, "[{0}, {1}]({2})", lReal, uReal, pbReal.Default);
                    outHtml = rprtTextRefHelper("Unit", pbReal.Unit, textGroups, cssType);
                    break;

                // Enums are reported with the unsigned type name, and their bounds are printed
                // without clearing suiteable.
                case Siemens.Gms.DataTypes._ENUM: // TYPE_OFFSET = 12
                    dataType = "PvssUint";
                    pbEnum = (PropertyGmsEnum)pb;
                    String lEnum; if (0 == pbEnum.Min) { lEnum = "0"; } else { lEnum = pbEnum.Min.ToString(); }
                    String uEnum; if (UInt32.MaxValue == pbEnum.Max) { uEnum = "UInt32.Max"; } else if (pbEnum.Max > 0xFFFF) { uEnum = string.Format(CultureInfo.InvariantCulture, "<span class='susp'>0x{0:X}</span>", pbEnum.Max); } else { uEnum = pbEnum.Max.ToString(); }
                    // An enum is never suitable, so the type hint can only appear when its range
                    // text holds 'warn' or 'susp'.
                    suiteable = false;
                    outTxt = string.Format(CultureInfo.InvariantCulture, "[{0}, {1}]({2})", lEnum, uEnum, pbEnum.Default);
                    tgRemote = null;
                    // Resolves the MultiStateRef; tgRemote comes back non-null only when its
                    // text-group name is found in textGroups.
                    outHtml = rprtMultiStateRefHelper("MultiStateRef", pbEnum.MultiStateRef, textGroups, ref tgRemote);
                    if (false == object.ReferenceEquals(null, tgRemote))
                    {
                        String vpTgIdNameDpId = pbEnum.MultiStateRef.m_TxGroupId.NameDpId;
                        UInt32[] kv = tgRemote.m_ArrKeyValue;
                        // Takes the last key of the resolved group as its highest entry.
                        Int32 textGroupMaxKeyValue = (Int32)kv[kv.Length - 1];
                        // The reach check runs only for ranges starting at 0 with a finite upper
                        // bound.
                        if ((0 == pbEnum.Min) && (UInt32.MaxValue != pbEnum.Max))
                        {
                            // Example: Max 3 with highest key 5 means entries 4 and 5 can never be
                            // selected; Max 10 with highest key 5 means values 6 to 10 have no
                            // text. Equal values produce no finding.
                            if ((Int32)pbEnum.Max < textGroupMaxKeyValue)
                            {
                                // Unreachable entries count as errors when command definitions
                                // exist (countCmdDef > 0) and only as warnings otherwise.
                                String colError = (countCmdDef > 0) ? "error" : "warn";
                                outTxt = string.Format(CultureInfo.InvariantCulture, "[{0}, <span class='{1}'>{2}</span>]({3})<br/><a name='T-{4}'>{4}</a>'s highest entry (at {5}) cannot be reached.", lEnum, colError, uEnum, pbEnum.Default, vpTgIdNameDpId, textGroupMaxKeyValue);
                                // Writes one semicolon-terminated CSV row: function name, property
                                // name, OM or Func, whether command definitions exist, data type,
                                // both bounds, text-group name and highest key.
                                wrCsv.Write(pb.HostingFunction.m_FunctionId.Name); wrCsv.Write(';');
                                wrCsv.Write(pb.Name); wrCsv.Write(';');
                                // Type properties are labelled OM, all others Func.
                                String om = get == pb.IsTypeProperty ? "OM;" : "Func;";
                                wrCsv.Write(om);
                                wrCsv.Write((countCmdDef > 0).ToString()); wrCsv.Write(';');
                                wrCsv.Write(pb.GmsDataType); wrCsv.Write(';');
                                wrCsv.Write(lEnum); wrCsv.Write(';');
                                wrCsv.Write(uEnum); wrCsv.Write(';');
                                wrCsv.Write(vpTgIdNameDpId); wrCsv.Write(';');
                                wrCsv.Write(textGroupMaxKeyValue.ToString()); wrCsv.Write(';');
                                wrCsv.WriteLine();
                            }
                            else if ((Int32)pbEnum.Max > textGroupMaxKeyValue)
                            {
                                // An upper bound above the highest key is always marked as an
                                // error, and no CSV row is written for it.
                                String colSusp = "error";
                                outTxt = string.Format(CultureInfo.InvariantCulture, "[{0}, <span class='{1}'>{2}</span>]({3})<br/><a name='T-{4}'>{4}</a>'s highest entry ({5}) might get exceeded.", lEnum, colSusp, uEnum, pbEnum.Default, vpTgIdNameDpId, textGroupMaxKeyValue);
                            }
                        }
                    }
                    break;

                case Siemens.Gms.DataTypes._BITSTRING: // TYPE_OFFSET = 12
                    dataType = "PvssBit32";
                    pbBitString = (PropertyGmsBitString)pb;
                    // A bit string stays suitable only with FirstBit 0, LastBit 0x10000000 and
                    // default 0; all three values are printed in hex.
                    String bFirst; if (0 == pbBitString.FirstBit) { bFirst = "0x0"; } else { bFirst = string.Format(CultureInfo.InvariantCulture, "0x{0:X}", pbBitString.FirstBit); suiteable = false; }
                    String bLast = string.Format(CultureInfo.InvariantCulture, "0x{0:X}", pbBitString.LastBit);
                    if (0x10000000 != pbBitString.LastBit) { suiteable = false; }
                    if (0 != pbBitString.Default) { suiteable = false; }
                    outTxt = string.Format(CultureInfo.InvariantCulture, "[{0}, {1}](0x{2:X})", bFirst, bLast, pbBitString.Default);

                    tgRemote = null;
                    // Resolves the BitStringRef; a resolved group sets tgRemote for the reach
                    // check below.
                    outHtml = rprtBitStringRefHelper("BitStringRef", pbBitString.BitStringRef, textGroups, ref tgRemote);
                    if (false == object.ReferenceEquals(null, tgRemote))
                    {
                        String vpTgIdNameDpId = pbBitString.BitStringRef.TxGroupId.NameDpId;
                        UInt32[] kv = tgRemote.m_ArrKeyValue;
                        Int32 textGroupMaxKeyValue = (Int32)kv[kv.Length - 1];
                        // Turns the group's highest key into a bit mask, e.g. highest key 5 gives
                        // 1 << 4 = 0x10.
                        Int32 hashedTgHighestKey = 1 << (textGroupMaxKeyValue - 1);
                        // As with enums, only ranges starting at bit 0 with a LastBit other than
                        // UInt32.MaxValue are checked.
                        if ((0 == pbBitString.FirstBit) && (UInt32.MaxValue != pbBitString.LastBit))
                        {
                            // Example with mask 0x10: LastBit 0x8 cannot reach the group's highest
                            // bit, LastBit 0x20 may exceed it, and LastBit 0x10 gives no finding.
                            if ((Int32)pbBitString.LastBit < hashedTgHighestKey)
                            {
                                String colError = (countCmdDef > 0) ? "error" : "warn";
                                outTxt = string.Format(CultureInfo.InvariantCulture, "[{0}, <span class='{1}'>{2}</span>](0x{3:X})<br/><a name='T-{4}'>{4}</a>'s highest bit (0x{5:X}) cannot be reached.", bFirst, colError, bLast, pbBitString.Default, vpTgIdNameDpId, hashedTgHighestKey);
                                wrCsv.Write(pb.HostingFunction.m_FunctionId.Name); wrCsv.Write(';');
                                wrCsv.Write(pb.Name); wrCsv.Write(';');
                                String om = get == pb.IsTypeProperty ? "OM;" : "Func;";
                                wrCsv.Write(om);
                                wrCsv.Write((countCmdDef > 0).ToString()); wrCsv.Write(';');
                                wrCsv.Write(pb.GmsDataType); wrCsv.Write(';');
                                wrCsv.Write(bFirst); wrCsv.Write(';');
                                wrCsv.Write(bLast); wrCsv.Write(';');
                                wrCsv.Write(vpTgIdNameDpId); wrCsv.Write(';');
                                // This column holds the highest key itself in hex, not the bit
                                // mask shown in the HTML message.
                                wrCsv.Write("0x{0:X}", textGroupMaxKeyValue); wrCsv.Write(';');
                                wrCsv.WriteLine();
                            }
                            else if ((Int32)pbBitString.LastBit > hashedTgHighestKey)
                            {
                                String colSusp = "error";
                                outTxt = string.Format(CultureInfo.InvariantCulture, "[{0}, <span class='{1}'>{2}</span>](0x{3:X})<br/><a name='T-{4}'>{4}</a>'s highest bit (0x{5:X}) might get exceeded.", bFirst, colSusp, bLast, pbBitString.Default, vpTgIdNameDpId, hashedTgHighestKey);
                            }
                        }
                    }
                    // The optional MultiStateRef is appended only when present; this call
                    // overwrites tgRemote, which is no longer needed at this point.
                    if (false == object.ReferenceEquals(null, pbBitString.MultiStateRefOptional))
                        outHtml += " / " + rprtMultiStateRefHelper("MultiStateRefOptional", pbBitString.MultiStateRefOptional, textGroups, ref tgRemote);
                    break;

                default:
                    // Unhandled data types get a dash in both cells and are never suitable.
                    outTxt = outHtml = "&mdash;";
                    suiteable = false;
                    break;
            }
            // The type hint is considered when the range is suitable, or when the range text
            // carries a 'warn' or 'susp' span.
            if ((get == suiteable) || (-1 < outTxt.IndexOf("warn", StringComparison.Ordinal)) || (-1 < outTxt.IndexOf("susp", StringComparison.Ordinal)))
            {
                // The hint is written only when the reference text shows a dash, an out-of-range
                // index, an empty group name or whitespace-only text. These markers come from the
                // helpers below.
                if ((-1 < outHtml.IndexOf("&mdash;", StringComparison.Ordinal)) || (-1 < outHtml.IndexOf("exceeds the TextGroup's ", StringComparison.Ordinal)) || (-1 < outHtml.IndexOf("&lt;Empty&gt;", StringComparison.Ordinal)) || (-1 < outHtml.IndexOf("&lt;White Space&gt;", StringComparison.Ordinal)))
                    wrHtml.Write("<br/><span class='{0}'>{1}&nbsp;instead?</span></td>", cssType, dataType);
                else
                    wrHtml.Write("</td>");
            }
            else
                wrHtml.Write("</td>");
            // Suitable ranges get the 'default' class on their cell.
            if (get == suiteable) wrHtml.Write("<td class='default'>{0}</td>", outTxt); else wrHtml.Write("<td>{0}</td>", outTxt);
            wrHtml.Write("<td>{0}</td>", outHtml);

        }

        /// <summary>
        /// Follows tr, then LangTextRef, then TxGroupId, and names the first null link in an error
        /// span. Otherwise it resolves the referenced text through rprtTextGroupHelper, using the
        /// class part of the group name as the dictionary key.
        /// </summary>
        internal static string rprtTextRefHelper(string name, TextRef tr, Dictionary<string, TextGroup> textGroups, string cssType)
        {
            string mdlTxRef;
            string libName;
            string hfMdl;
            string classSpec;
            string hfInstance;
            string funcTxGroupIdName;
            string instParamName;
            string instParamType;
            if (false == object.ReferenceEquals(null, tr))
            {
                if (false == object.ReferenceEquals(null, tr.LangTextRef))
                {
                    if (false == object.ReferenceEquals(null, tr.LangTextRef.TxGroupId))
                    {
                        mdlTxRef = null;
                        libName = null;
                        hfMdl = null;
                        classSpec = null;
                        hfInstance = null;
                        funcTxGroupIdName = null;
                        instParamName = null;
                        instParamType = null;
                        // Splits the group name into its parts; only classSpec is used here.
                        DpIdentifier.SplitAll(tr.LangTextRef.TxGroupId.Name,
                            ref mdlTxRef, ref libName, ref hfMdl, ref classSpec, ref hfInstance, ref funcTxGroupIdName, ref instParamName, ref instParamType);
                        // A name with no class part gives "name=<Empty>", one of the markers that
                        // can trigger the type hint in rprtRangeTextGroup.
                        if (object.ReferenceEquals(null, classSpec))
                            return string.Format(CultureInfo.InvariantCulture, "{0}=&lt;Empty&gt;", name);
                        return rprtTextGroupHelper(classSpec, tr.LangTextRef.Index, textGroups, cssType);
                    }
                    return string.Format(CultureInfo.InvariantCulture, "<span class='error'>{0}.LangTextRef.TxGroupId=null</span>", name);
                }
                return string.Format(CultureInfo.InvariantCulture, "<span class='error'>{0}.LangTextRef=null</span>", name);
            }
            return string.Format(CultureInfo.InvariantCulture, "<span class='error'>{0}=null</span>", name);
        }

        /// <summary>
        /// Resolves a MultiStateRef's text group by its NameDpId and returns a link to the anchor
        /// "T-" plus that name. On success the found group is handed back through tg.
        /// </summary>
        internal static string rprtMultiStateRefHelper(string name, MultiStateRef nsr, Dictionary<string, TextGroup> textGroups, ref TextGroup tg)
        {
            Boolean get = true;
            // tg is reset first, so on every failure path the caller sees null and skips its reach
            // check.
            tg = null;
            if (false == object.ReferenceEquals(null, nsr))
            {
                if (false == object.ReferenceEquals(null, nsr.TxGroupId))
                {
                    String out2 = nsr.TxGroupId.NameDpId;
                    // An unknown name gives an "unresolvable" error span while tg stays null.
                    if (get == textGroups.TryGetValue(out2, out tg))
                        return string.Format(CultureInfo.InvariantCulture, "<a href='#T-{0}'>{0}</a>", out2);
                    return string.Format(CultureInfo.InvariantCulture, "unresolvable <span class='error'>{0}=<q>{1}</q></span>", name, out2);
                }
                return string.Format(CultureInfo.InvariantCulture, "<span class='error'>{0}.TxGroupId=null</span>", name);
            }
            return string.Format(CultureInfo.InvariantCulture, "<span class='error'>{0}=null</span>", name);
        }

        /// <summary>
        /// Same lookup as rprtMultiStateRefHelper, for a BitStringRef.
        /// </summary>
        internal static string rprtBitStringRefHelper(string name, BitStringRef bsr, Dictionary<string, TextGroup> textGroups, ref TextGroup tg)
        {
            Boolean get = true;
            tg = null;
            if (false == object.ReferenceEquals(null, bsr))
            {
                if (false == object.ReferenceEquals(null, bsr.TxGroupId))
                {
                    String out2 = bsr.TxGroupId.NameDpId;
                    if (get == textGroups.TryGetValue(out2, out tg))
                        return string.Format(CultureInfo.InvariantCulture, "<a href='#T-{0}'>{0}</a>", out2);
                    return string.Format(CultureInfo.InvariantCulture, "unresolvable <span class='error'>{0}=<q>{1}</q></span>", name, out2);
                }
                return string.Format(CultureInfo.InvariantCulture, "<span class='error'>{0}.TxGroupId=null</span>", name);
            }
            return string.Format(CultureInfo.InvariantCulture, "<span class='error'>{0}=null</span>", name);
        }

        /// <summary>
        /// Resolves the text stored under key indx in the group named key and returns a link plus a
        /// description of that text. Any group that is found is marked usedInModel, even when the
        /// index cannot be resolved.
        /// </summary>
        internal static string rprtTextGroupHelper(String key, UInt32 indx, Dictionary<string, TextGroup> textGroups, string cssType)
        {
            Boolean get = true;
            TextGroup tg = null;
            if (get == textGroups.TryGetValue(key, out tg))
            {
                // Set before any index check, so a group referenced with a bad index still counts
                // as used.
                tg.usedInModel = true;
                UInt32[] kv = tg.m_ArrKeyValue;
                Int32 textGroupLength = (Int32)kv.Length;
                LangText[] txt = tg.m_ArrText;
                UInt32[] arr = tg.m_ArrKeyValue;

                // The last key is treated as the group's highest key; the message below calls it
                // the length.
                Int32 textGroupMaxKeyValue = (Int32)arr[textGroupLength - 1];
                // UInt32.MaxValue has its own message, because casting it to Int32 would give -1
                // and pass the range test.
                if (UInt32.MaxValue != indx)
                {
                    // Example with keys [0, 1, 2, 5]: index 5 is found at position 3 and reported
                    // as [3]; index 3 passes this test but has no key and falls through to
                    // "unresolvable"; index 7 gets the "exceeds" message.
                    if ((Int32)indx <= textGroupMaxKeyValue)
                    {
                        // Linear scan for the matching key; the reported [j] is the array
                        // position, not the key.
                        for (Int32 j = 0; j < textGroupLength; ++j)
                        {
                            if (indx == arr[j])
                            {
                                // An empty text is reported as String.Empty in the cssType class.
                                if (0 == txt[j].ContentCurrent.Length)
                                    return string.Format(CultureInfo.InvariantCulture, "<a href='#T-{0}'>{0}</a>[{1}] <span class='{2}'>String.Empty</span>", key, j, cssType);
                                // got content, next analyze it
                                String txtContent = txt[j].ContentCurrent;
                                // A text counts as content as soon as one character is not white
                                // space. Otherwise it is shown as "&lt;White Space&gt;", a hint
                                // trigger for the caller.
                                for (Int32 i = 0; i < txtContent.Length; ++i)
                                {
                                    Char item = txtContent[i];
                                    if (false == Char.IsWhiteSpace(item))
                                        return string.Format(CultureInfo.InvariantCulture, "<a href='#T-{0}'>{0}</a>[{1}] <i>{2}</i>", key, j, htmlEncode(txt[j].ContentCurrent));
                                }
                                // got only whitespaces
                                return string.Format(CultureInfo.InvariantCulture, "<a href='#T-{0}'>{0}</a>[{1}] <i class='visTxt'>&lt;White Space&gt;</i>", key, j);

                            }
                        }
                        // Index within the highest key but missing from the key list.
                        return string.Format(CultureInfo.InvariantCulture, "unresolvable <a href='#T-{0}'>{0}</a>[<span class='error'>{1}</span>]", key, indx);
                    }
                    // The "exceeds the TextGroup's " wording is one of the markers
                    // rprtRangeTextGroup searches for.
                    return string.Format(CultureInfo.InvariantCulture, "unresolvable <a href='#T-{0}'>{0}</a>[<span class='error'>{1}</span>]<br/>{1} exceeds the TextGroup's length={2}", key, indx, textGroupMaxKeyValue);
                }
                return string.Format(CultureInfo.InvariantCulture, "unresolvable <a href='#T-{0}'>{0}</a>[<span class='error'>UInt32.Max</span>]<br/>UInt32.Max exceeds the TextGroup's length={1}", key, textGroupMaxKeyValue);
            }
            // No group under key; the usedInModel flag is not touched.
            return string.Format(CultureInfo.InvariantCulture, "unresolvable <span class='error'><q>{0}</q></span>", key);
        }

        /// <summary>
        /// Counts the text groups referenced by instantiated data points, times that scan, then
        /// writes the statistics table and closes the body and html elements. Nothing can be
        /// written to wrHtml after this call.
        /// </summary>
        internal static void rprtStop(StreamWriter wrHtml, InvSrvMngrTriggerInternals invSrv, Statistics statType, Statistics statSemantic, int cntTextGroups, int cntTexts, int cntChar, int cntTextUsedInModel)
        {
            Int32 tgLinkedInstances = 0;
            Int32 textGroupsLinkedToAnyInstance = 0;
            Dictionary<String, String> txRefKey_2_InstanceValue = new System.Collections.Generic.Dictionary<string, string>();
            // DateTime.Now brackets only the instance scan, and the difference is shown as the
            // screening duration.
            DateTime start = DateTime.Now;
            // Fills both counters and the key-to-value map; the map's Count is reported as the
            // number of references.
            rprtResolveInstantiatedTextGroups(invSrv, ref tgLinkedInstances, ref textGroupsLinkedToAnyInstance, txRefKey_2_InstanceValue);
            DateTime stop = DateTime.Now;
            TimeSpan duration = stop.Subtract(start);
            // Object-model rows come from statType, function rows from statSemantic.
            wrHtml.WriteLine("<table class='sel' cellspacing='0'><caption>Statistics</caption><colgroup><col span='2'/></colgroup><tr><th>Statistics</th><th>Count</th></tr>");
            wrHtml.WriteLine("<tr><td>Object Models</td><td>{0}</td></tr>", statType.cntFunction);
            wrHtml.WriteLine("<tr><td>&nbsp;&nbsp;&nbsp;&nbsp;Mappers in Object Models</td><td>{0}</td></tr>", statType.cntMapper);
            wrHtml.WriteLine("<tr><td>&nbsp;&nbsp;&nbsp;&nbsp;Properties in Object Models</td><td>{0}</td></tr>", statType.cntProperty);
            wrHtml.WriteLine("<tr><td>&nbsp;&nbsp;&nbsp;&nbsp;CommandRules in Object Models</td><td>{0}</td></tr>", statType.cntCommandRule);
            wrHtml.WriteLine("<tr><td>Functions</td><td>{0}</td></tr>", statSemantic.cntFunction);
            wrHtml.WriteLine("<tr><td>&nbsp;&nbsp;&nbsp;&nbsp;Mappers in Functions</td><td>{0}</td></tr>", statSemantic.cntMapper);
            wrHtml.WriteLine("<tr><td>&nbsp;&nbsp;&nbsp;&nbsp;Properties in Functions</td><td>{0}</td></tr>", statSemantic.cntProperty);
            wrHtml.WriteLine("<tr><td>&nbsp;&nbsp;&nbsp;&nbsp;CommandRules in Functions</td><td>{0}</td></tr>", statSemantic.cntCommandRule);
            wrHtml.WriteLine("<tr><td>Text Groups</td><td>{0}</td></tr>", cntTextGroups);
            wrHtml.WriteLine("<tr><td>&nbsp;&nbsp;&nbsp;&nbsp;referred in OMs/Functions</td><td>{0}</td></tr>", cntTextUsedInModel);
            wrHtml.WriteLine("<tr><td>&nbsp;&nbsp;&nbsp;&nbsp;referred in {0}/{1} instantiated DP/DPEs</td><td>{2}</td></tr>", tgLinkedInstances, textGroupsLinkedToAnyInstance, txRefKey_2_InstanceValue.Count);
            wrHtml.WriteLine("<tr><td>&nbsp;&nbsp;&nbsp;&nbsp;duration screening the above instances</td><td>{0}</td></tr>", duration);
            wrHtml.WriteLine("<tr><td>Texts in Text Groups</td><td>{0}</td></tr>", cntTexts);
            // The language count comes from the current project's init data, not from the
            // arguments.
            wrHtml.WriteLine("<tr><td>Chars in Text Groups ({1} languages)</td><td>{0}</td></tr>", cntChar, ManagerInfo.s_OnInit.ProjectCurrent.CountLangs);
            wrHtml.WriteLine("</table>");
            wrHtml.WriteLine("</body>");
            wrHtml.WriteLine("</html>");

        }

        /// <summary>
        /// Writes all text groups of the own system inside the BLOCK_TEXT div, adding their texts
        /// and characters to cntText and cntChar. Groups whose names match s_RegexLibrary are
        /// grouped by their "lib" capture.
        /// </summary>
        internal static void rprtTextGroups(StreamWriter wrHtml, ref int cntText, ref int cntChar)
        {
            // Constant true, compared against the regex match result.
            Boolean put = true;
            wrHtml.WriteLine("<div id='BLOCK_TEXT'>");
                // Maps each library name to its groups; groups outside any library go to sorted.
                Dictionary<String, List<TxGroupId>> names2txg = new Dictionary<String, List<TxGroupId>>();
                List<TxGroupId> lib = null;
                List<TxGroupId> sorted = new List<TxGroupId>();
                // Iterates over a list copy of the cached ids rather than the returned collection
                // itself.
                foreach (TxGroupId item in new System.Collections.Generic.List<TxGroupId>(Cache.GetTxGroupIds(SystemLookup.OwnSystem.SystemNumber)))
                {
                    // Each group's data-point id is turned into its name before it is matched
                    // against the library pattern.
                    String name = HelperCns.getNameForError(item.m_DpIdTxGroup);
                    Match mtch = s_RegexLibrary.Match(name);
                    if (put == mtch.Success)
                    {
                        String libName = mtch.Groups["lib"].Value;
                        lib = null;
                        if (false == names2txg.TryGetValue(libName, out lib))
                        {
                            lib = new System.Collections.Generic.List<TxGroupId>();
                            names2txg.Add(libName, lib);
                        }
                        lib.Add(item);
                    }
                    else
                        sorted.Add(item);
                }
                // Groups outside any library come first, sorted by TxGroupId's default comparer
                // and written with a null library name.
                sorted.Sort();
                foreach (TxGroupId item in sorted)
                    rprtTextGroup(wrHtml, null, item, ref cntText, ref cntChar);
                List<String> sortKeys = new System.Collections.Generic.List<string>(names2txg.Keys);
                // Library names are sorted with the default string comparer, which is
                // culture-sensitive; each library's groups are then sorted the same way as above.
                sortKeys.Sort();
                foreach (String key in sortKeys)
                {
                    lib = names2txg[key];
                    lib.Sort();
                    foreach (TxGroupId item in lib)
                        rprtTextGroup(wrHtml, key, item, ref cntText, ref cntChar);

                }

            // Closes the block opened at the start of the method.
            wrHtml.WriteLine("</div>");
        }
        #endregion Run_Verify_Generics
    }
}
