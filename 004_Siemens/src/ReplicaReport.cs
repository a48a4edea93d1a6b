using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Siemens.Gms.Mgr.Func;
using Siemens.Pvss.Mgr;
using Siemens.Pvss.Mgr.Intern;
using Siemens.Pvss.Mgr.Mngr;
using Siemens.Pvss.Types;

/// <summary>
/// The native half's maintenance work areas: the consistency check (CheckConsistency), the missing-dirty check (CheckMissingDirty) and the
/// customization report (ReportCustomization) over the functions' replica levels, with the report's row, heading and section
/// helpers that the report writers call. A work area is deleted by the dispatcher some time after its work is done.
/// </summary>
internal partial class NativeHalf
{
  /// <summary>
  /// Consistency check: runs the type or semantic function checks over each of the trigger's functions (two progress
  /// steps a function); what they find (a line each) is the result.
  /// </summary>
  internal static unsafe void CheckConsistency(HlwaCheckConsistency* e, InvSrvMngrTriggerInternals invSrv)
  {
    VisitFmt vf = new VisitFmt();
    foreach (FunctionId id in invSrv.m_FunctionIds)
    {
      Progress progress = invSrv.m_Progress;
      progress.m_Count++;
      progress.notifyProgress(invSrv);
      Function function = Cache.InternalGetFunction(id, false);
      if (null != function && function.IsType) Engine.checkConsistencyTypeFunction(vf, function, null);
      else if (null != function) Engine.checkConsistencySemanticFunction(vf, function, null);
      progress.m_Count++;
      progress.notifyProgress(invSrv);
    }
    invSrv.m_Result = vf.ToString().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
    Dispatcher.DelayedDeleteHlwaEnqueue((HlwaBase*)e);
  }

  /// <summary>
  /// Missing-dirty check: in each queued function, a setting that changed from one replica level to the next but is
  /// not flagged customized on the higher level is missing its dirty flag; those are the result.
  /// </summary>
  internal static unsafe void CheckMissingDirty(HlwaCheckMissingDirty* e, InvSrvMngrTriggerInternals invSrv, Queue<FunctionId> miss)
  {
    var found = new List<string>();
    foreach (FunctionId id in miss)
    {
      foreach (var step in replicaDeltas(invSrv, id.NameDpIdAndAbove))
      {
        foreach (var tp in step.Item2.m_TakeoversProperty.Where(tp => 0 != tp.Value.MissingDirty))
        {
          found.Add(String.Format(CultureInfo.InvariantCulture, "{0}: replica {1}: {2}: {3} changed without its customization flag", id, step.Item1, tp.Key, tp.Value.MissingDirty));
        }
      }
    }
    invSrv.m_Result = found.ToArray();
    Dispatcher.DelayedDeleteHlwaEnqueue((HlwaBase*)e);
  }

  /// <summary>
  /// The function's masters at its replica levels, lowest first, each with its level; the function as the cache
  /// holds it (its own XML) is the current one.
  /// </summary>
  internal static List<Tuple<int, Function>> replicaMasters(InvSrvMngrTriggerInternals invSrv, string nameFunctionDp)
  {
    string[] masters = Cache.InternalGetXmlMaster(nameFunctionDp);
    var list = new List<Tuple<int, Function>>();
    for (int level = 0; level < masters.Length; level++)
    {
      if (null == masters[level]) continue;
      list.Add(Tuple.Create(level, HelperFunc.ConstructFunction(invSrv, new DpIdentifier(nameFunctionDp), masters[level], Function.PeekXmlMaster(masters[level]), 0, -1, default(eXmlTarget), Function.eOrigin.MasterInput)));
    }
    return list;
  }

  /// <summary>The deltas from each replica level to the next one, each with the higher level.</summary>
  internal static List<Tuple<int, DeltaFunction>> replicaDeltas(InvSrvMngrTriggerInternals invSrv, string nameFunctionDp)
  {
    List<Tuple<int, Function>> masters = replicaMasters(invSrv, nameFunctionDp);
    return masters.Skip(1).Select((m, i) => Tuple.Create(m.Item1, new DeltaFunction(masters[i].Item2, m.Item2))).ToList();
  }

  /// <summary>
  /// Customization report of a system: for each queued function datapoint, the settings, command rules and mapper
  /// rules its replica levels took over from the level below (up to three steps A, B, C) against the function without
  /// customization (its lowest level, the base of each row), as HTML and XML under the project's Log ("&lt;name&gt;_&lt;system&gt;.htm/.xml"); the functions
  /// reported are the result.
  /// </summary>
  internal static unsafe void ReportCustomization(HlwaReportReplica* e, InvSrvMngrTriggerInternals invSrv, string system, string nameReport, Queue<string> functions)
  {
    string fname = String.Format(CultureInfo.InvariantCulture, "{0}Log/{1}_{2}", ManagerInfo.s_OnInit.ProjectCurrent.Path, nameReport ?? "Customization", system.TrimEnd(':'));
    var reported = new List<string>();
    using (var wrHtml = new StreamWriter(fname + ".htm", false, Encoding.UTF8))
    using (var wrXml = XmlWriter.Create(fname + ".xml", new XmlWriterSettings { Indent = true }))
    {
      wrHtml.WriteLine("<!DOCTYPE html>");
      wrHtml.WriteLine("<html><head><title>Customization {0}</title>", Engine.htmlEncode(system));
      wrHtml.WriteLine("  <link rel='stylesheet' href='https://stackpath.bootstrapcdn.com/bootstrap/4.1.3/css/bootstrap.min.css' crossorigin='anonymous'>");
      wrHtml.WriteLine("</head><body>");
      wrHtml.WriteLine("<div class='container'>");
      wrHtml.WriteLine("<h1>Customization of {0}</h1>", Engine.htmlEncode(system));
      wrHtml.WriteLine("<div class='tab-content'>");
      wrXml.WriteStartDocument();
      wrXml.WriteStartElement("Customization");
      wrXml.WriteAttributeString("system", system);
      foreach (string nameFunctionDp in functions)
      {
        List<Tuple<int, Function>> masters = replicaMasters(invSrv, nameFunctionDp);
        if (masters.Count < 2) continue;
        var deltas = masters.Skip(1).Select((m, i) => new DeltaFunction(masters[i].Item2, m.Item2)).Take(3).ToList();
        while (deltas.Count < 3) deltas.Add(null);
        Function noCust = masters[0].Item2;
        reported.Add(noCust.FunctionId.ToString());
        wrXml.WriteStartElement("F");
        wrXml.WriteAttributeString("n", noCust.FunctionId.ToString());
        wrHtml.WriteLine("<h2>{0}</h2><p>replica levels {1}</p>", Engine.htmlEncode(noCust.FunctionId.ToString()), String.Join(", ", masters.Select(m => m.Item1)));
        foreach (string name in noCust.Keys.OrderBy(k => k, StringComparer.Ordinal))
        {
          DeltaFunction.TakeoverProperty[] tps = deltas.Select(d => null == d ? null : d.Takeover(name)).ToArray();
          if (tps.All(tp => null == tp)) continue;
          WriteTakeoverDiffReport(e, wrHtml, wrXml, noCust[name], noCust[name], tps[0], tps[1], tps[2]);
        }
        foreach (string name in masters.SelectMany(m => m.Item2.Mappers).Select(m => m.Name).Distinct().OrderBy(n => n, StringComparer.Ordinal))
        {
          DeltaFunction.TakeoverMapper[] tms = deltas.Select(d => null == d ? null : d.TakeoverOfMapper(name)).ToArray();
          if (tms.All(tm => null == tm)) continue;
          WriteMapperSection(e, wrHtml, wrXml, noCust.mapperGet(name), tms[0], tms[1], tms[2]);
        }
        wrXml.WriteEndElement();
      }
      WriteReportFooter(e, wrHtml, wrXml);
      wrXml.WriteEndDocument();
    }
    invSrv.m_Result = reported.ToArray();
    Dispatcher.DelayedDeleteHlwaEnqueue((HlwaBase*)e);
  }

  /// <summary>
  /// Writes one row of a takeover section: on the section's first row (lwaRow 0) its XML element P1 and its HTML
  /// heading; then the setting with its base (low) value and the three step columns, each marked changed when it
  /// differs from the cell before it (or as the given assignments say). Returns the row count.
  /// </summary>
  internal static unsafe int doCommon3(HlwaReportReplica* e, TextWriter wrHtml, XmlWriter wrXml, int lwaRow, string head, string setting, HlwaReportReplica.eStyle style, string lowValue, string[] values, bool[] assignments)
  {
    if (0 == lwaRow)
    {
      wrXml.WriteStartElement("P1");
      wrXml.WriteAttributeString("n", head);
      WriteHeading(e, wrHtml, head);
    }
    wrXml.WriteStartElement("A1");
    wrXml.WriteAttributeString("n", setting);
    wrXml.WriteAttributeString("v", HelperFormat.StringAsIs(lowValue));
    wrHtml.Write("<tr><td>{0}</td><td>{1}</td>", setting, Engine.htmlEncode(HelperFormat.StringAsIs(lowValue)));
    string before = lowValue;
    for (int i = 1; i < values.Length; i++)
    {
      bool changed = null != assignments ? assignments[i - 1] : !String.Equals(before, values[i], StringComparison.Ordinal);
      if (null == values[i])
      {
        wrHtml.Write("<td></td>");
        continue;
      }
      HlwaReportReplica.eStyle cellStyle = HlwaReportReplica.eStyle.bool_style_change != style ? style : changed ? HlwaReportReplica.eStyle.Warning : HlwaReportReplica.eStyle.Info;
      WriteStringCell(e, wrHtml, wrXml, before, values[i], ((char)('A' + i - 1)).ToString(), i, cellStyle);
      before = values[i];
    }
    wrXml.WriteEndElement();
    wrHtml.WriteLine("</tr>");
    return lwaRow + 1;
  }

  /// <summary>Closes the HTML table of a section.</summary>
  internal static unsafe void doCommon5(HlwaReportReplica* e, TextWriter wrHtml)
  {
    wrHtml.WriteLine("</table>");
  }

  /// <summary>Writes a section's heading and opens its table with the column heads.</summary>
  internal static unsafe void WriteHeading(HlwaReportReplica* e, TextWriter wrHtml, string head)
  {
    wrHtml.WriteLine("<h4>{0}</h4>", Engine.htmlEncode(head));
    wrHtml.WriteLine("<table class='table table-sm'><tr><th>Setting</th><th>Base</th><th>A</th><th>B</th><th>C</th></tr>");
  }

  /// <summary>A row of command rule lists: the title, an empty current cell, and one cell for each step's list (slots 1 to 3).</summary>
  internal static unsafe void WriteCommandRuleList(HlwaReportReplica* e, TextWriter wrHtml, XmlWriter wrXml, string title, HlwaReportReplica.eStyle style, List<CommandRule>[] lists, string xmlElem)
  {
    wrHtml.Write("<tr><td>{0}</td><td></td>", title);
    for (int i = 1; i < lists.Length; i++)
    {
      WriteCommandRuleList(e, wrHtml, wrXml, lists[i], title, i, style, xmlElem);
    }
    wrHtml.WriteLine("</tr>");
  }

  internal static unsafe string FormatAlarmTableWorkstation(HlwaReportReplica* e, AlarmTableWorkstation atw)
  {
    return null == atw ? null : String.Format(CultureInfo.InvariantCulture, "kind={0}, active={1}, status64={2}", atw.AlarmKind, atw.Active, atw.AlarmOnStatus64);
  }

  /// <summary>
  /// A mapper's section: a row for each rule of the steps' mappers, its description on the function without
  /// customization against each step's.
  /// </summary>
  internal static unsafe void WriteMapperRules(HlwaReportReplica* e, TextWriter wrHtml, XmlWriter wrXml, string head, string description, DeltaFunction.TakeoverMapper tmA, DeltaFunction.TakeoverMapper tmB, DeltaFunction.TakeoverMapper tmC)
  {
    DeltaFunction.TakeoverMapper[] tms = new DeltaFunction.TakeoverMapper[] { tmA, tmB, tmC };
    Mapper low = tms.Where(tm => null != tm).Select(tm => tm.m_From).First();
    var rules = CreateRuleDictionary(e, low);
    foreach (var tm in tms.Where(tm => null != tm)) AddMissingMapperRules(e, rules, tm.m_To);
    int lwaRow = 0;
    foreach (string rule in rules.Keys.OrderBy(r => r, StringComparer.Ordinal))
    {
      string[] values = new string[] { null }.Concat(tms.Select(tm => null == tm ? null : FindRuleDescription(e, tm.m_To, rule))).ToArray();
      lwaRow = doCommon3(e, wrHtml, wrXml, lwaRow, null == description ? head : head + " " + description, rule, HlwaReportReplica.eStyle.bool_style_change, FindRuleDescription(e, low, rule), values, null);
    }
    if (0 < lwaRow)
    {
      doCommon5(e, wrHtml);
      wrXml.WriteEndElement();
    }
  }

  // The distinct language texts of a function's command rules and alarm tables, and the immediate indication of a
  // property subscription: native collectors that no job of this build reaches.
  internal static unsafe void AddCommandRuleLangText(HlwaFuncDistinctLangText* e, CommandRule cr, bool label) { }
  internal static unsafe void AddCommandParameterOverrideLangText(HlwaFuncDistinctLangText* e, CommandParameterOverride cpo) { }
  internal static unsafe void had(HlwaFuncDistinctLangText* e, AlarmRow ar) { }
  internal static unsafe void AddAlarmCellLangText(HlwaFuncDistinctLangText* e, AlarmCell ac, AlarmRow.eColumn column) { }
  internal static unsafe void haj(HlwaFuncDistinctLangText* e, AlarmRow row) { }
  internal static unsafe void IndicateDp2Cov(HlwaDp2Cov1* e, DpVariant[] arr, object progress) { }
}
