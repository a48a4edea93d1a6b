/*
 * Writes one property's takeover comparison as rows of an HTML and an XML report, for a chain of
 * up to three takeover steps, any of which may be absent. It merges the dirty flags and the dirty
 * command-rule keys of each step's source and target. It then picks up to three column properties
 * from the steps that are present and emits one row per dirty attribute through doCommon3. The row
 * counter lwaRow is threaded through every doCommon3 and WriteAddedCommandRules call, and the next
 * call always receives the value the previous one returned. Rows for attributes come first, then
 * changed command rules, then added command rules. The closing markup is written only when the
 * counter shows at least one row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Siemens.Gms.Mgr.Func;
using Siemens.Pvss.Types;
using Siemens.Pvss.Mgr.Intern;

using PropertyBase = Siemens.Gms.Mgr.Func.PropertyBase;
using CR = Siemens.Gms.Mgr.Func.CommandRule;
using TakeoverProperty = Siemens.Gms.Mgr.Func.DeltaFunction.TakeoverProperty;
using TakeoverCommandRule = Siemens.Gms.Mgr.Func.DeltaFunction.TakeoverCommandRule;

using GmsDataType = Siemens.Pvss.Types.eGmsDataType;
using ReportStyle = Siemens.Pvss.Mgr.Intern.HlwaReportReplica.eStyle;


internal partial class NativeHalf
{
    /// <summary>
    /// Takes the report handle e, both writers, the comparison property pbLow, the pbNoCust
    /// property (used only for the row label), and three takeover steps tpA, tpB and tpC. At least
    /// one step must be non-null, otherwise an ApplicationException is thrown after the dirty flags
    /// have been gathered. Rows are written in a fixed order: each flagged attribute, then each
    /// listed command rule, then the added command rules.
    /// </summary>
    internal static unsafe void WriteTakeoverDiffReport(Siemens.Pvss.Mgr.Intern.HlwaReportReplica* e, System.IO.TextWriter wrHtml, System.Xml.XmlWriter wrXml, Siemens.Gms.Mgr.Func.PropertyBase pbLow, Siemens.Gms.Mgr.Func.PropertyBase pbNoCust, Siemens.Gms.Mgr.Func.DeltaFunction.TakeoverProperty tpA, Siemens.Gms.Mgr.Func.DeltaFunction.TakeoverProperty tpB, Siemens.Gms.Mgr.Func.DeltaFunction.TakeoverProperty tpC)
    {
        // Accumulates the union of the eMrDirty flags of every present step. Each attribute block
        // below is written only when its bit is set here, so an attribute that is dirty on either
        // side of any step gets exactly one row.
        PropertyBase.eMrDirty pbLowMrDirty = 0;

		// Collects (name, Guid) command-rule keys. Each step appends its source's keys and then
		// its target's keys, in the order A, B, C, and that append order becomes the order of the
		// command-rule rows.
		List<Tuple<String,Guid>> md = new List<Tuple<String,Guid>>();
		// Each step contributes the flags of both its target and its source. A step that is null
		// adds nothing, so it cannot mark any attribute dirty.
		if (!ReferenceEquals(null, tpA))
		{
			PropertyBase pbFrom = (tpA.m_PbFrom);
			pbLowMrDirty |= ( tpA.m_PbTo.m_MrDirty | pbFrom.m_MrDirty );
			// listDirtyCommandRules appends into the shared list rather than replacing it, so a
			// key reported by more than one property appears once per report.
			pbFrom.listDirtyCommandRules( md );
			tpA.m_PbTo.listDirtyCommandRules( md );
		}
		if (!ReferenceEquals(null, tpB))
		{
			PropertyBase pbFrom = (tpB.m_PbFrom);
			pbLowMrDirty |= ( tpB.m_PbTo.m_MrDirty | pbFrom.m_MrDirty );
			pbFrom.listDirtyCommandRules( md );
			tpB.m_PbTo.listDirtyCommandRules( md );
		}
		if (!ReferenceEquals(null, tpC))
		{
			PropertyBase pbFrom = (tpC.m_PbFrom);
			pbLowMrDirty |= ( tpC.m_PbTo.m_MrDirty | pbFrom.m_MrDirty );
			pbFrom.listDirtyCommandRules( md );
			tpC.m_PbTo.listDirtyCommandRules( md );
		}

		// The row label comes from pbNoCust, not pbLow, and is formatted with the invariant
		// culture. For example, a Name of "Flow" and a data-type value that formats as "3" give
		// "Flow [3]". The data type is formatted as the property returns it, without the enum cast
		// that the GmsDataType row applies below.
		string pbLowName = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} [{1}]", pbNoCust.Name, pbNoCust.GmsDataType);

		// pb is the source of the first present step. It decides the data-type switch, it is
		// passed to CollectAddedRules for all three steps, and its Name labels the added-rules
		// section.
		PropertyBase pb;
		if (!ReferenceEquals(null, tpA))
			pb = tpA.m_PbFrom;
		else if (!ReferenceEquals(null, tpB))
			pb = tpB.m_PbFrom;
		else if (!ReferenceEquals(null, tpC))
			pb = tpC.m_PbFrom;
		else
			throw new ApplicationException("Too many null");

		// The three report columns: first takeover target (or second takeover source), intermediate state, final target.
		PropertyBase pbCol1 = ( ReferenceEquals(null, tpA) ? null : ( ReferenceEquals(null, tpB) ? tpA.m_PbTo : tpB.m_PbFrom));
		// Column 2 is C's source when C is present together with A or B, and it is null when C is
		// the only step. Without C, it is B's target, or null when B is absent. Worked cases: with
		// only A, the columns are (A target, null, null); with A and B, they are (B source, B
		// target, null); with A, B and C, they are (B source, C source, C target); with only C,
		// they are (null, null, C target).
		PropertyBase pbCol2;
		if (!ReferenceEquals(null, tpC))
			pbCol2 = ( ReferenceEquals(null, tpA) && ReferenceEquals(null, tpB) ) ? null : tpC.m_PbFrom;
		else
			pbCol2 = ReferenceEquals(null, tpB) ? null : tpB.m_PbTo;
		// Column 3 is filled only by a present C step and is then C's target.
		PropertyBase pbCol3 = ( ReferenceEquals(null, tpC) ? null : tpC.m_PbTo);

		// The row counter starts at zero and is replaced by each helper's return value. The final
		// test uses it to tell whether anything was written.
		int lwaRow = 0;

		// Stays null for every attribute row. Only the command-rule rows pass a computed flag
		// array to doCommon3 in this position.
		bool[] LowAssignments = null;


		// Every attribute block follows one pattern. Slot 0 of values is always null, and slots 1
		// to 3 hold the text of columns 1 to 3. The pbLow text goes in separately as lowValue. A
		// missing column or a missing pbLow becomes a null cell instead of throwing.
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.ActivityLog))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : pbCol1.ActivityLog.ToString(),
				ReferenceEquals(null, pbCol2) ? null : pbCol2.ActivityLog.ToString(),
				ReferenceEquals(null, pbCol3) ? null : pbCol3.ActivityLog.ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : pbLow.ActivityLog.ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "ActivityLog", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.AlarmFieldSystemReference))
		{
			// For attributes held as objects, the attribute itself is also checked, so a column
			// whose AlarmFieldSystemReference is null yields a null cell rather than a
			// NullReferenceException.
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) || ReferenceEquals(null, pbCol1.AlarmFieldSystemReference) ? null : pbCol1.AlarmFieldSystemReference.ToString(),
				ReferenceEquals(null, pbCol2) || ReferenceEquals(null, pbCol2.AlarmFieldSystemReference) ? null : pbCol2.AlarmFieldSystemReference.ToString(),
				ReferenceEquals(null, pbCol3) || ReferenceEquals(null, pbCol3.AlarmFieldSystemReference) ? null : pbCol3.AlarmFieldSystemReference.ToString() };
			string lowValue = ReferenceEquals(null, pbLow) || ReferenceEquals(null, pbLow.AlarmFieldSystemReference) ? null : pbLow.AlarmFieldSystemReference.ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "AlarmFieldSystemReference", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.AlarmTableWorkstation))
		{
			// Workstation values are turned into text by FormatAlarmTableWorkstation with the
			// report handle, rather than by ToString.
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : FormatAlarmTableWorkstation( e, pbCol1.AlarmTableWorkstation),
				ReferenceEquals(null, pbCol2) ? null : FormatAlarmTableWorkstation( e, pbCol2.AlarmTableWorkstation),
				ReferenceEquals(null, pbCol3) ? null : FormatAlarmTableWorkstation( e, pbCol3.AlarmTableWorkstation) };
			// The pbLow value is formatted here without the pbLow null check that the other
			// attribute rows apply.
			string lowValue = FormatAlarmTableWorkstation( e, pbLow.AlarmTableWorkstation);
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "AlarmTableWorkstation", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.ArchiveOn))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : pbCol1.ArchiveOn.ToString(),
				ReferenceEquals(null, pbCol2) ? null : pbCol2.ArchiveOn.ToString(),
				ReferenceEquals(null, pbCol3) ? null : pbCol3.ArchiveOn.ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : pbLow.ArchiveOn.ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "ArchiveOn", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.ArchiveGroup))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : pbCol1.ArchiveGroup.ToString(),
				ReferenceEquals(null, pbCol2) ? null : pbCol2.ArchiveGroup.ToString(),
				ReferenceEquals(null, pbCol3) ? null : pbCol3.ArchiveGroup.ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : pbLow.ArchiveGroup.ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "ArchiveGroup", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.FilterGroup))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : pbCol1.FilterGroup.ToString(),
				ReferenceEquals(null, pbCol2) ? null : pbCol2.FilterGroup.ToString(),
				ReferenceEquals(null, pbCol3) ? null : pbCol3.FilterGroup.ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : pbLow.FilterGroup.ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "FilterGroup", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.DisplayStatus))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : ((PropertyBase.eDisplayStatus)pbCol1.DisplayStatus).ToString(),
				ReferenceEquals(null, pbCol2) ? null : ((PropertyBase.eDisplayStatus)pbCol2.DisplayStatus).ToString(),
				ReferenceEquals(null, pbCol3) ? null : ((PropertyBase.eDisplayStatus)pbCol3.DisplayStatus).ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : ((PropertyBase.eDisplayStatus)pbLow.DisplayStatus).ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "DisplayStatus", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.DisplayType))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : ((PropertyBase.eDisplayType)pbCol1.DisplayType).ToString(),
				ReferenceEquals(null, pbCol2) ? null : ((PropertyBase.eDisplayType)pbCol2.DisplayType).ToString(),
				ReferenceEquals(null, pbCol3) ? null : ((PropertyBase.eDisplayType)pbCol3.DisplayType).ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : ((PropertyBase.eDisplayType)pbLow.DisplayType).ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "DisplayType", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.ExtensionSimple))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) || ReferenceEquals(null, pbCol1.ExtensionSimple) ? null : pbCol1.ExtensionSimple.ToString(),
				ReferenceEquals(null, pbCol2) || ReferenceEquals(null, pbCol2.ExtensionSimple) ? null : pbCol2.ExtensionSimple.ToString(),
				ReferenceEquals(null, pbCol3) || ReferenceEquals(null, pbCol3.ExtensionSimple) ? null : pbCol3.ExtensionSimple.ToString() };
			string lowValue = ReferenceEquals(null, pbLow) || ReferenceEquals(null, pbLow.ExtensionSimple) ? null : pbLow.ExtensionSimple.ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "ExtensionSimple", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.GmsDataType))
		{
			// The raw data-type value is shown through the eGmsDataType enum, so named types print
			// as member names.
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : ((GmsDataType)pbCol1.GmsDataType).ToString(),
				ReferenceEquals(null, pbCol2) ? null : ((GmsDataType)pbCol2.GmsDataType).ToString(),
				ReferenceEquals(null, pbCol3) ? null : ((GmsDataType)pbCol3.GmsDataType).ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : ((GmsDataType)pbLow.GmsDataType).ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "GmsDataType", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.GroupId))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : pbCol1.GroupId.ToString(),
				ReferenceEquals(null, pbCol2) ? null : pbCol2.GroupId.ToString(),
				ReferenceEquals(null, pbCol3) ? null : pbCol3.GroupId.ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : pbLow.GroupId.ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "GroupId", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.Icon))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) || ReferenceEquals(null, pbCol1.Icon) ? null : pbCol1.Icon.ToString(),
				ReferenceEquals(null, pbCol2) || ReferenceEquals(null, pbCol2.Icon) ? null : pbCol2.Icon.ToString(),
				ReferenceEquals(null, pbCol3) || ReferenceEquals(null, pbCol3.Icon) ? null : pbCol3.Icon.ToString() };
			string lowValue = ReferenceEquals(null, pbLow) || ReferenceEquals(null, pbLow.Icon) ? null : pbLow.Icon.ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "Icon", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.LastValueStorageOff))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : pbCol1.LastValueStorageOff.ToString(),
				ReferenceEquals(null, pbCol2) ? null : pbCol2.LastValueStorageOff.ToString(),
				ReferenceEquals(null, pbCol3) ? null : pbCol3.LastValueStorageOff.ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : pbLow.LastValueStorageOff.ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "LastValueStorageOff", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.Layout))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : ((PropertyBase.eLayout)pbCol1.Layout).ToString(),
				ReferenceEquals(null, pbCol2) ? null : ((PropertyBase.eLayout)pbCol2.Layout).ToString(),
				ReferenceEquals(null, pbCol3) ? null : ((PropertyBase.eLayout)pbCol3.Layout).ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : ((PropertyBase.eLayout)pbLow.Layout).ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "Layout", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.NormalValue))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) || ReferenceEquals(null, pbCol1.NormalValue) ? null : pbCol1.NormalValue.ToString(),
				ReferenceEquals(null, pbCol2) || ReferenceEquals(null, pbCol2.NormalValue) ? null : pbCol2.NormalValue.ToString(),
				ReferenceEquals(null, pbCol3) || ReferenceEquals(null, pbCol3.NormalValue) ? null : pbCol3.NormalValue.ToString() };
			string lowValue = ReferenceEquals(null, pbLow) || ReferenceEquals(null, pbLow.NormalValue) ? null : pbLow.NormalValue.ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "NormalValue", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.Order))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : pbCol1.Order.ToString(),
				ReferenceEquals(null, pbCol2) ? null : pbCol2.Order.ToString(),
				ReferenceEquals(null, pbCol3) ? null : pbCol3.Order.ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : pbLow.Order.ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "Order", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.RangeDefault))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) || ReferenceEquals(null, pbCol1.RangeDefault) ? null : pbCol1.RangeDefault.ToString(),
				ReferenceEquals(null, pbCol2) || ReferenceEquals(null, pbCol2.RangeDefault) ? null : pbCol2.RangeDefault.ToString(),
				ReferenceEquals(null, pbCol3) || ReferenceEquals(null, pbCol3.RangeDefault) ? null : pbCol3.RangeDefault.ToString() };
			string lowValue = ReferenceEquals(null, pbLow) || ReferenceEquals(null, pbLow.RangeDefault) ? null : pbLow.RangeDefault.ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "RangeDefault", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.RangeMin))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) || ReferenceEquals(null, pbCol1.RangeMin) ? null : pbCol1.RangeMin.ToString(),
				ReferenceEquals(null, pbCol2) || ReferenceEquals(null, pbCol2.RangeMin) ? null : pbCol2.RangeMin.ToString(),
				ReferenceEquals(null, pbCol3) || ReferenceEquals(null, pbCol3.RangeMin) ? null : pbCol3.RangeMin.ToString() };
			string lowValue = ReferenceEquals(null, pbLow) || ReferenceEquals(null, pbLow.RangeMin) ? null : pbLow.RangeMin.ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "RangeMin", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.RangeMax))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) || ReferenceEquals(null, pbCol1.RangeMax) ? null : pbCol1.RangeMax.ToString(),
				ReferenceEquals(null, pbCol2) || ReferenceEquals(null, pbCol2.RangeMax) ? null : pbCol2.RangeMax.ToString(),
				ReferenceEquals(null, pbCol3) || ReferenceEquals(null, pbCol3.RangeMax) ? null : pbCol3.RangeMax.ToString() };
			string lowValue = ReferenceEquals(null, pbLow) || ReferenceEquals(null, pbLow.RangeMax) ? null : pbLow.RangeMax.ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "RangeMax", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.Storage))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : ((PropertyBase.eStorage)pbCol1.Storage).ToString(),
				ReferenceEquals(null, pbCol2) ? null : ((PropertyBase.eStorage)pbCol2.Storage).ToString(),
				ReferenceEquals(null, pbCol3) ? null : ((PropertyBase.eStorage)pbCol3.Storage).ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : ((PropertyBase.eStorage)pbLow.Storage).ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "Storage", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.Usage))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : ((PropertyBase.eUsage)pbCol1.Usage).ToString(),
				ReferenceEquals(null, pbCol2) ? null : ((PropertyBase.eUsage)pbCol2.Usage).ToString(),
				ReferenceEquals(null, pbCol3) ? null : ((PropertyBase.eUsage)pbCol3.Usage).ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : ((PropertyBase.eUsage)pbLow.Usage).ToString();
			// In the Usage text, every occurrence of "Level" is replaced by the list "General,
			// Detail, Bubble, Config". A value whose text is exactly "Level" therefore becomes the
			// full list. Enum text that combines several names has only its "Level" part expanded.
			if (!ReferenceEquals(null, lowValue))
				lowValue = lowValue.Replace("Level", "General, Detail, Bubble, Config");
			// The loop starts at index 1 because slot 0 is always null. Null cells from missing
			// columns are skipped so that Replace is never called on null.
			for (int i = 1; i < values.Length; i++)
			{
				if (!ReferenceEquals(null, values[i]))
					values[i] = values[i].Replace("Level", "General, Detail, Bubble, Config");
			}
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "Usage", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.ValidActivityLog))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : pbCol1.ActivityLog.ToString(),
				ReferenceEquals(null, pbCol2) ? null : pbCol2.ActivityLog.ToString(),
				ReferenceEquals(null, pbCol3) ? null : pbCol3.ActivityLog.ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : pbLow.ActivityLog.ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "ValidActivityLog", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.ValidAlarmConfig))
		{
			// The Valid* attributes are cast to eValid before ToString, so each cell shows the
			// eValid member name.
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : ((eValid)pbCol1.ValidAlarmConfig).ToString(),
				ReferenceEquals(null, pbCol2) ? null : ((eValid)pbCol2.ValidAlarmConfig).ToString(),
				ReferenceEquals(null, pbCol3) ? null : ((eValid)pbCol3.ValidAlarmConfig).ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : ((eValid)pbLow.ValidAlarmConfig).ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "ValidAlarmConfig", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.ValidArchiveOn))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : ((eValid)pbCol1.ValidArchiveOn).ToString(),
				ReferenceEquals(null, pbCol2) ? null : ((eValid)pbCol2.ValidArchiveOn).ToString(),
				ReferenceEquals(null, pbCol3) ? null : ((eValid)pbCol3.ValidArchiveOn).ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : ((eValid)pbLow.ValidArchiveOn).ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "ValidArchive", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.ValidDerived))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : ((eValid)pbCol1.ValidDerived).ToString(),
				ReferenceEquals(null, pbCol2) ? null : ((eValid)pbCol2.ValidDerived).ToString(),
				ReferenceEquals(null, pbCol3) ? null : ((eValid)pbCol3.ValidDerived).ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : ((eValid)pbLow.ValidDerived).ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "ValidDerived", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.ValidDisplay))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : ((eValid)pbCol1.ValidDisplay).ToString(),
				ReferenceEquals(null, pbCol2) ? null : ((eValid)pbCol2.ValidDisplay).ToString(),
				ReferenceEquals(null, pbCol3) ? null : ((eValid)pbCol3.ValidDisplay).ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : ((eValid)pbLow.ValidDisplay).ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "ValidDisplay", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.ValidExtension))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : ((eValid)pbCol1.ValidExtension).ToString(),
				ReferenceEquals(null, pbCol2) ? null : ((eValid)pbCol2.ValidExtension).ToString(),
				ReferenceEquals(null, pbCol3) ? null : ((eValid)pbCol3.ValidExtension).ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : ((eValid)pbLow.ValidExtension).ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "ValidExtension", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.ValidGroupId))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : ((eValid)pbCol1.ValidGroupId).ToString(),
				ReferenceEquals(null, pbCol2) ? null : ((eValid)pbCol2.ValidGroupId).ToString(),
				ReferenceEquals(null, pbCol3) ? null : ((eValid)pbCol3.ValidGroupId).ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : ((eValid)pbLow.ValidGroupId).ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "ValidGroupId", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.ValidStatus))
		{
			string[] values = new string[] { null,
				ReferenceEquals(null, pbCol1) ? null : ((eValid)pbCol1.ValidStatus).ToString(),
				ReferenceEquals(null, pbCol2) ? null : ((eValid)pbCol2.ValidStatus).ToString(),
				ReferenceEquals(null, pbCol3) ? null : ((eValid)pbCol3.ValidStatus).ToString() };
			string lowValue = ReferenceEquals(null, pbLow) ? null : ((eValid)pbLow.ValidStatus).ToString();
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "ValidStatus", ReportStyle.bool_style_change, lowValue, values, LowAssignments);
		}
		// The three BACnet date-time pattern bits share one block, so the cast of pbLow happens
		// only when at least one of them is set.
		if (0 != (pbLowMrDirty & (PropertyBase.eMrDirty.BACnetDateTimePatternWildcards | PropertyBase.eMrDirty.BACnetDateTimePatternDOW | PropertyBase.eMrDirty.BACnetDateTimePatternDetail)))
		{
			// An explicit cast is used, so a pbLow that is not a PropertyGmsDateTime throws
			// InvalidCastException. The same applies to each non-null column in the blocks below.
			// Unlike the attribute rows, these rows read lowPB without a null check.
			PropertyGmsDateTime lowPB = (PropertyGmsDateTime)pbLow;

			if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.BACnetDateTimePatternWildcards))
			{
				// AllowWildcards and AllowDayOfWeek are printed through their own ToString. Detail
				// is cast to BACnetDateTime.eDetail first so that it prints a member name.
				string[] values = new string[] { null,
					ReferenceEquals(null, pbCol1) ? null : ((PropertyGmsDateTime)pbCol1).AllowWildcards.ToString(),
					ReferenceEquals(null, pbCol2) ? null : ((PropertyGmsDateTime)pbCol2).AllowWildcards.ToString(),
					ReferenceEquals(null, pbCol3) ? null : ((PropertyGmsDateTime)pbCol3).AllowWildcards.ToString() };
				lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "AllowWildcards", ReportStyle.bool_style_change, lowPB.AllowWildcards.ToString(), values, LowAssignments);
			}
			if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.BACnetDateTimePatternDOW))
			{
				string[] values = new string[] { null,
					ReferenceEquals(null, pbCol1) ? null : ((PropertyGmsDateTime)pbCol1).AllowDayOfWeek.ToString(),
					ReferenceEquals(null, pbCol2) ? null : ((PropertyGmsDateTime)pbCol2).AllowDayOfWeek.ToString(),
					ReferenceEquals(null, pbCol3) ? null : ((PropertyGmsDateTime)pbCol3).AllowDayOfWeek.ToString() };
				lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "AllowDayOfWeek", ReportStyle.bool_style_change, lowPB.AllowDayOfWeek.ToString(), values, LowAssignments);
			}
			if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.BACnetDateTimePatternDetail))
			{
				string[] values = new string[] { null,
					ReferenceEquals(null, pbCol1) ? null : ((BACnetDateTime.eDetail)((PropertyGmsDateTime)pbCol1).Detail).ToString(),
					ReferenceEquals(null, pbCol2) ? null : ((BACnetDateTime.eDetail)((PropertyGmsDateTime)pbCol2).Detail).ToString(),
					ReferenceEquals(null, pbCol3) ? null : ((BACnetDateTime.eDetail)((PropertyGmsDateTime)pbCol3).Detail).ToString() };
				lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "Detail", ReportStyle.bool_style_change, ((BACnetDateTime.eDetail)lowPB.Detail).ToString(), values, LowAssignments);
			}
		}
		// The reference and resolution bits are interpreted by data type, so one bit can mean a
		// different attribute for each type. The same bit can also produce no row at all.
		if (0 != (pbLowMrDirty & ( PropertyBase.eMrDirty.SecondaryRef | PropertyBase.eMrDirty.PrimaryRef | PropertyBase.eMrDirty.Resolution )))
		{
			// The switch uses the data type of pb, the first present source. Each case casts pbLow
			// and every non-null column to that type's property class, so all of them must share
			// that class or the cast throws. Data types not listed here produce no row for these
			// bits.
			switch (pb.m_GmsDataType)
			{
			// For booleans, PrimaryRef selects the True text reference and SecondaryRef selects
			// the False one. Each is rendered through FormatTextRefGroup.
			case GmsDataType.EGD_BOOL:
				if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.PrimaryRef))
				{
					string[] values = new string[] { null,
						ReferenceEquals(null, pbCol1) ? null : FormatTextRefGroup( e, ((PropertyGmsBool)pbCol1).True),
						ReferenceEquals(null, pbCol2) ? null : FormatTextRefGroup( e, ((PropertyGmsBool)pbCol2).True),
						ReferenceEquals(null, pbCol3) ? null : FormatTextRefGroup( e, ((PropertyGmsBool)pbCol3).True) };
					lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "True", ReportStyle.bool_style_change, FormatTextRefGroup( e, ((PropertyGmsBool)pbLow).True), values, LowAssignments);
				}
				if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.SecondaryRef))
				{
					string[] values = new string[] { null,
						ReferenceEquals(null, pbCol1) ? null : FormatTextRefGroup( e, ((PropertyGmsBool)pbCol1).False),
						ReferenceEquals(null, pbCol2) ? null : FormatTextRefGroup( e, ((PropertyGmsBool)pbCol2).False),
						ReferenceEquals(null, pbCol3) ? null : FormatTextRefGroup( e, ((PropertyGmsBool)pbCol3).False) };
					lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "False", ReportStyle.bool_style_change, FormatTextRefGroup( e, ((PropertyGmsBool)pbLow).False), values, LowAssignments);
				}
				break;
			// For INT, UINT and REAL32, PrimaryRef maps to the Unit text reference. Only REAL32
			// also reports Resolution, and only Boolean reacts to SecondaryRef.
			case GmsDataType.EGD_INT:
				if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.PrimaryRef))
				{
					string[] values = new string[] { null,
						ReferenceEquals(null, pbCol1) ? null : FormatTextRefGroup( e, ((PropertyGmsInt)pbCol1).Unit),
						ReferenceEquals(null, pbCol2) ? null : FormatTextRefGroup( e, ((PropertyGmsInt)pbCol2).Unit),
						ReferenceEquals(null, pbCol3) ? null : FormatTextRefGroup( e, ((PropertyGmsInt)pbCol3).Unit) };
					lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "Unit", ReportStyle.bool_style_change, FormatTextRefGroup( e, ((PropertyGmsInt)pbLow).Unit), values, LowAssignments);
				}
				break;
			case GmsDataType.EGD_UINT:
				if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.PrimaryRef))
				{
					string[] values = new string[] { null,
						ReferenceEquals(null, pbCol1) ? null : FormatTextRefGroup( e, ((PropertyGmsUint)pbCol1).Unit),
						ReferenceEquals(null, pbCol2) ? null : FormatTextRefGroup( e, ((PropertyGmsUint)pbCol2).Unit),
						ReferenceEquals(null, pbCol3) ? null : FormatTextRefGroup( e, ((PropertyGmsUint)pbCol3).Unit) };
					lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "Unit", ReportStyle.bool_style_change, FormatTextRefGroup( e, ((PropertyGmsUint)pbLow).Unit), values, LowAssignments);
				}
				break;
			case GmsDataType.EGD_REAL32:
				if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.PrimaryRef))
				{
					string[] values = new string[] { null,
						ReferenceEquals(null, pbCol1) ? null : FormatTextRefGroup( e, ((PropertyGmsReal)pbCol1).Unit),
						ReferenceEquals(null, pbCol2) ? null : FormatTextRefGroup( e, ((PropertyGmsReal)pbCol2).Unit),
						ReferenceEquals(null, pbCol3) ? null : FormatTextRefGroup( e, ((PropertyGmsReal)pbCol3).Unit) };
					lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "Unit", ReportStyle.bool_style_change, FormatTextRefGroup( e, ((PropertyGmsReal)pbLow).Unit), values, LowAssignments);
				}
				if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.Resolution))
				{
					// The REAL32 Resolution is printed through its own ToString, without the
					// invariant culture used for the row label.
					string[] values = new string[] { null,
						ReferenceEquals(null, pbCol1) ? null : ((PropertyGmsReal)pbCol1).Resolution.ToString(),
						ReferenceEquals(null, pbCol2) ? null : ((PropertyGmsReal)pbCol2).Resolution.ToString(),
						ReferenceEquals(null, pbCol3) ? null : ((PropertyGmsReal)pbCol3).Resolution.ToString() };
					lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "Resolution", ReportStyle.bool_style_change, ((PropertyGmsReal)pbLow).Resolution.ToString(), values, LowAssignments);
				}
				break;
			// Enumerated properties show the name of their multi-state group, resolved through
			// GetMultiStateGroupName with the report handle.
			case GmsDataType.EGD_ENUMERATED:
				if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.PrimaryRef))
				{
					string[] values = new string[] { null,
						ReferenceEquals(null, pbCol1) ? null : GetMultiStateGroupName( e, ((PropertyGmsEnum)pbCol1).MultiStateRef),
						ReferenceEquals(null, pbCol2) ? null : GetMultiStateGroupName( e, ((PropertyGmsEnum)pbCol2).MultiStateRef),
						ReferenceEquals(null, pbCol3) ? null : GetMultiStateGroupName( e, ((PropertyGmsEnum)pbCol3).MultiStateRef) };
					lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "MultiStateRef", ReportStyle.bool_style_change, GetMultiStateGroupName( e, ((PropertyGmsEnum)pbLow).MultiStateRef), values, LowAssignments);
				}
				break;
			// For bit strings, the single PrimaryRef bit produces two rows: the bit-string group
			// and the optional multi-state group. Both rows are written even when only one of them
			// changed.
			case GmsDataType.EGD_BIT_STRING:
				if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.PrimaryRef))
				{
					string[] values = new string[] { null,
						ReferenceEquals(null, pbCol1) ? null : GetBitStringGroupName( e, ((PropertyGmsBitString)pbCol1).BitStringRef),
						ReferenceEquals(null, pbCol2) ? null : GetBitStringGroupName( e, ((PropertyGmsBitString)pbCol2).BitStringRef),
						ReferenceEquals(null, pbCol3) ? null : GetBitStringGroupName( e, ((PropertyGmsBitString)pbCol3).BitStringRef) };
					lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "BitStringRef", ReportStyle.bool_style_change, GetBitStringGroupName( e, ((PropertyGmsBitString)pbLow).BitStringRef), values, LowAssignments);

					string[] optionalValues = new string[] { null,
						ReferenceEquals(null, pbCol1) ? null : GetMultiStateGroupName( e, ((PropertyGmsBitString)pbCol1).MultiStateRefOptional),
						ReferenceEquals(null, pbCol2) ? null : GetMultiStateGroupName( e, ((PropertyGmsBitString)pbCol2).MultiStateRefOptional),
						ReferenceEquals(null, pbCol3) ? null : GetMultiStateGroupName( e, ((PropertyGmsBitString)pbCol3).MultiStateRefOptional) };
					lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "MultiStateRefOptional", ReportStyle.bool_style_change, GetMultiStateGroupName( e, ((PropertyGmsBitString)pbLow).MultiStateRefOptional), optionalValues, LowAssignments);
				}
				break;
			// Date-time properties react only to Resolution here. Their PrimaryRef and
			// SecondaryRef bits write nothing.
			case GmsDataType.EGD_DATE_TIME:
				if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.Resolution))
				{
					string[] values = new string[] { null,
						ReferenceEquals(null, pbCol1) ? null : ((PropertyGmsDateTime.eResolution)((PropertyGmsDateTime)pbCol1).Resolution).ToString(),
						ReferenceEquals(null, pbCol2) ? null : ((PropertyGmsDateTime.eResolution)((PropertyGmsDateTime)pbCol2).Resolution).ToString(),
						ReferenceEquals(null, pbCol3) ? null : ((PropertyGmsDateTime.eResolution)((PropertyGmsDateTime)pbCol3).Resolution).ToString() };
					lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "Resolution", ReportStyle.bool_style_change, ((PropertyGmsDateTime.eResolution)((PropertyGmsDateTime)pbLow).Resolution).ToString(), values, LowAssignments);
				}
				break;
			// Duration Unit and Resolution are stored values cast to PropertyGmsDuration enums,
			// not text references.
			case GmsDataType.EGD_DURATION:
				if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.PrimaryRef))
				{
					string[] values = new string[] { null,
						ReferenceEquals(null, pbCol1) ? null : ((PropertyGmsDuration.eUnit)((PropertyGmsDuration)pbCol1).Unit).ToString(),
						ReferenceEquals(null, pbCol2) ? null : ((PropertyGmsDuration.eUnit)((PropertyGmsDuration)pbCol2).Unit).ToString(),
						ReferenceEquals(null, pbCol3) ? null : ((PropertyGmsDuration.eUnit)((PropertyGmsDuration)pbCol3).Unit).ToString() };
					lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "Unit", ReportStyle.bool_style_change, ((PropertyGmsDuration.eUnit)((PropertyGmsDuration)pbLow).Unit).ToString(), values, LowAssignments);
				}
				if (0 != (pbLowMrDirty & PropertyBase.eMrDirty.Resolution))
				{
					string[] values = new string[] { null,
						ReferenceEquals(null, pbCol1) ? null : ((PropertyGmsDuration.eResolution)((PropertyGmsDuration)pbCol1).Resolution).ToString(),
						ReferenceEquals(null, pbCol2) ? null : ((PropertyGmsDuration.eResolution)((PropertyGmsDuration)pbCol2).Resolution).ToString(),
						ReferenceEquals(null, pbCol3) ? null : ((PropertyGmsDuration.eResolution)((PropertyGmsDuration)pbCol3).Resolution).ToString() };
					lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "Resolution", ReportStyle.bool_style_change, ((PropertyGmsDuration.eResolution)((PropertyGmsDuration)pbLow).Resolution).ToString(), values, LowAssignments);
				}
				break;
			}
		}

		// Turns a command rule into cell text. A null rule gives a null cell. A rule without a
		// label gives just NameCommandDefinition. Otherwise the label's current content is
		// appended in brackets with the invariant culture; for example, a definition "Start" with
		// label content "On" gives "Start[On]".
		string RuleText(CR rule)
		{
			if (ReferenceEquals(null, rule))
				return null;
			if (ReferenceEquals(null, rule.m_Label))
				return rule.NameCommandDefinition;
			return String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}[{1}]", rule.NameCommandDefinition, rule.m_Label.ContentCurrent);
		}

		// Writes one row per collected key, in collection order. Each entry yields its own row, so
		// a key that both a source and a target listed appears as that many rows.
		foreach (Tuple<String,Guid> rtpN in md)
		{
			Guid ctn = rtpN.Item2;
			pbLow.GetCommandRule( rtpN.Item1, ctn );
			// Each column looks the rule up by the same name and Guid pair. A missing column gives
			// a null rule, and RuleText renders a null rule as a null cell.
			CR csT = ReferenceEquals(null, pbCol1) ? null : pbCol1.GetCommandRule( rtpN.Item1, ctn );
			CR cs = ReferenceEquals(null, pbCol2) ? null : pbCol2.GetCommandRule( rtpN.Item1, ctn );
			CR csF = ReferenceEquals(null, pbCol3) ? null : pbCol3.GetCommandRule( rtpN.Item1, ctn );
			// This reads pbLow without a null check, so command-rule rows need a non-null pbLow.
			CR pbLowCs = pbLow.GetCommandRule( rtpN.Item1, ctn );
			// A nonzero result from CR.CompareNoLangText counts as a change. The flags compare
			// neighbours along the chain: pbLow against column 1, column 1 against column 2, and
			// column 2 against column 3.
			bool pbLowCrNeToT = 0 != CR.CompareNoLangText( pbLowCs, csT );
			bool crTNeToF = 0 != CR.CompareNoLangText( csT, cs );
			bool crFNeToLast = 0 != CR.CompareNoLangText( cs, csF );
			// Cell layout matches the attribute rows: slot 0 stays null and slots 1 to 3 carry the
			// columns.
			string[] lhs = new string[4]{ null, RuleText(csT), RuleText(cs), RuleText(csF) };
			// Unlike the attribute rows, which pass null, this row hands doCommon3 precomputed
			// change flags. The fourth slot is always false because there is no column after
			// column 3 to compare with.
			bool[] rhs = new bool[4]{ pbLowCrNeToT, crTNeToF, crFNeToLast, false };
			lwaRow = doCommon3( e, wrHtml, wrXml, lwaRow, pbLowName, "CommandRule", ReportStyle.bool_style_change, RuleText(pbLowCs), lhs, rhs);
		}

		// Each present step offers its list of added command rules. An absent step gives null, and
		// its column is then skipped.
		List<TakeoverCommandRule> tcrsA = ( ReferenceEquals(null, tpA) ? null : tpA.m_TakeoversCrAdd);
		List<TakeoverCommandRule> tcrsB = ( ReferenceEquals(null, tpB) ? null : tpB.m_TakeoversCrAdd);
		List<TakeoverCommandRule> tcrsC = ( ReferenceEquals(null, tpC) ? null : tpC.m_TakeoversCrAdd);

		// All three lists are resolved against pb, not against each step's own source. A null from
		// either an absent list or CollectAddedRules counts as nothing to write for that column.
		UpdateCommandRules sA = ( ReferenceEquals(null, tcrsA) ? null : CollectAddedRules( e, pb, tcrsA));
		UpdateCommandRules sB = ( ReferenceEquals(null, tcrsB) ? null : CollectAddedRules( e, pb, tcrsB));
		UpdateCommandRules sC = ( ReferenceEquals(null, tcrsC) ? null : CollectAddedRules( e, pb, tcrsC));

		// The added-rules section is written only when at least one column has something to
		// report, so chains with no added rules leave the row counter unchanged.
		if (!ReferenceEquals(null, sA) || !ReferenceEquals(null, sB) || !ReferenceEquals(null, sC))
		{
			// The section is labelled with pb's bare Name and the fixed title "Command Rules", not
			// with the name-and-type label used by the other rows.
			lwaRow = WriteAddedCommandRules( e, wrHtml, wrXml, lwaRow, pb.Name, "Command Rules", sA, sB, sC);
		}


		// A counter still at zero means no helper reported a row, so neither the HTML closing step
		// nor the XML end element is written for this property.
		if (0 < lwaRow)
		{
			// The HTML section is finished before the XML element is closed. Both happen only
			// together with at least one written row.
			doCommon5( e, wrHtml);

			wrXml.WriteEndElement();
		}
	}
}
