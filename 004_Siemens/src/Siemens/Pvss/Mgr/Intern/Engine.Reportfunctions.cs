/*
 * Writes the HTML report section for one function or object-model entry: a heading, a description
 * table, a property table with command rules and alarm settings, then the mapper tables.
 * rprtFunction drives this and calls rprtAlarmtable for alarm-table properties and rprtMapper for
 * each mapper it prints. It also fills state owned by the caller: the statistics counters and
 * crossCmdDef, which maps each command definition name to the entry names whose properties use it.
 * wrCsv is used only through rprtRangeTextGroup.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using FunctionId = Siemens.Gms.Mgr.Func.FunctionId;
using Mapper = Siemens.Gms.Mgr.Func.Mapper;
using PropertyBase = Siemens.Gms.Mgr.Func.PropertyBase;
using Rule = Siemens.Gms.Mgr.Func.Rule;

namespace Siemens.Pvss.Mgr.Intern {
  partial class Engine {
    #region Support
    /// <summary>
    /// For a semantic function, list holds the object models hosting a mapper for it, and null
    /// means there are none. textGroups and wrCsv are only passed on to rprtRangeTextGroup.
    /// </summary>
    internal static void rprtFunction(StreamWriter wrHtml, StreamWriter wrCsv, string libName, FunctionId entry, List<string> list, Dictionary<string,List<string>> crossCmdDef, Dictionary<string,TextGroup> textGroups, Statistics statistics) {
      // Each comparison against ls holds only when the flag equals true.
      const bool ls = true;
      var sysObjModel = ls==entry.IsType;
      String title = null;
      // IsType is tested before IsSemantic. An entry with neither flag keeps a null title, which
      // the format calls below print as an empty string.
      if(sysObjModel) {
        if(!ReferenceEquals(null, libName)) {
          title = string.Format(CultureInfo.InvariantCulture, "Object Model (in library='{0}')", libName);
        }else {
          title = "Object Model (no library)";
        }
      }else if(ls==entry.IsSemantic){
        if(!ReferenceEquals(null, libName)) {
          title = string.Format(CultureInfo.InvariantCulture, "Function (in library='{0}')", libName);
        }else {
          title = "Function (no library)";
        }
      }
      #region PVSS native
      var f = Cache.InternalGetFunction(entry, false);
      #endregion
      #region Properties
      int cntCmd;
      {
        const bool lsx = true;
        // Names matching s_RegexSystemTypes get "suggest" and all others get "warn"; the value is
        // handed to rprtRangeTextGroup.
        var opt = lsx==s_RegexSystemTypes.Match(entry.Name).Success?
          "suggest":
          "warn"
          ;
        // The anchor F-{name} is the target of the #F- links written in the mapper sections.
        wrHtml.WriteLine("<h1><a name='F-{0}'>{0}</a>: {1}</h1>", entry.Name, title);
        wrHtml.WriteLine("<table class='dsc visProp' cellspacing='0'><colgroup><col span='2'/></colgroup><tr><th>Language</th><th>Description</th></tr>");
        rprtLangText(wrHtml, f.Description);
        wrHtml.Write("</table>");
        if(0<f.Count) {
          wrHtml.WriteLine("<table class='prp visProp' cellspacing='0'><colgroup><col span='7'/></colgroup><tr><th>Order</th><th>Property Name (#={0})</th><th>Type</th><th>Range</th><th>TextGroup(s)</th><th class='visCmd'>Command Definitions</th><th class='visAlm'>Alarming</th></tr>", f.Count);
          // The values are copied to a list and sorted by PropertyBase's own ordering, so the rows
          // come out in a stable order.
          var props = new List<PropertyBase>(f.Values);
          props.Sort();
          foreach(var p in props) {
            ++statistics.cntProperty;
            cntCmd = 0;
            // This first pass over the rules counts them and records cross-references before the
            // row is written. The count feeds rprtRangeTextGroup and decides how the command cell
            // is drawn.
            if(!ReferenceEquals(null, p.m_CommandRules)) {
              foreach(var rCmd in p.m_CommandRules) {
                ++statistics.cntCommandRule;
                ++cntCmd;
                List<string> fa = null;
                // A command definition seen for the first time gets a new list in crossCmdDef.
                if(!crossCmdDef.TryGetValue(rCmd.NameCommandDefinition, out fa)) {
                  fa = new List<string>();
                  crossCmdDef.Add(rCmd.NameCommandDefinition, fa);
                }
                // The entry name is added once per definition. For example, two properties that
                // both use rule "X" leave crossCmdDef["X"] holding this entry a single time.
                if(!fa.Contains(entry.Name)) {
                  fa.Add(entry.Name);
                }
              }
            }
            // The data type is cast to eGmsDataType and printed by its enum name; a value without
            // a name prints as its number.
            wrHtml.Write("<tr><td>{0}</td><td>{1}</td><td>{2}", p.m_Order,p.m_Name,((Siemens.Pvss.Types.eGmsDataType)p.GmsDataType).ToString());
            rprtRangeTextGroup(wrHtml, wrCsv, p, textGroups, cntCmd, opt);

            wrHtml.Write("<td class='visCmd'>");
            // cntCmd is zero when m_CommandRules is null, so the else branch only iterates a
            // non-null collection.
            if(0==cntCmd) {
              wrHtml.Write("&mdash;");
            }else {
              wrHtml.Write("<table class='cmd' cellspacing='0' width='100%'><colgroup><col width='50%'/><col width='25%'/><col width='25%'/></colgroup><tr><th>CmdDef</th><th>PrmOverride</th><th>Value</th></tr>");
              foreach(var rCmd in p.m_CommandRules) {
                wrHtml.Write("<tr><td><a href='#C-{0}'>{0}</a></td>", rCmd.NameCommandDefinition);
                // A rule without overrides closes its row with two dashes in the override and
                // value cells.
                if(0==rCmd.Count) {
                  wrHtml.Write("<td>&mdash;</td><td>&mdash;</td></tr>");
                }else {
                  int cnt=0;
                  foreach(var ovr in rCmd.Values) {
                    ++cnt;
                    // The first override shares the row that holds the CmdDef link, and each later
                    // one opens a new row with a blank first cell. A rule with three overrides
                    // therefore spans three rows.
                    if(cnt>1) {
                      wrHtml.Write("<tr><td>&nbsp;</td>");
                    }
                    string valuestr;
                    if(ReferenceEquals(null, ovr.ValueProvided)) {
                      valuestr = "&mdash;";
                    }else {
                      // Spaces become &nbsp; so that each value stays on one line in the cell.
                      valuestr=ovr.ValueProvided.ToString().Replace(" ","&nbsp;");
                    }
                    wrHtml.Write("<td>{0}</td><td>{1}</td></tr>", ovr.Name, valuestr);
                  }
                }
              }
              wrHtml.Write("</table>");
            }
            wrHtml.WriteLine("</td>");

            wrHtml.Write("<td class='visAlm'>");
            // Only the first non-null alarm setting is shown, in this order: FieldSystemReference,
            // then AlarmTableField, then AlarmTableWorkstation.
            if(!ReferenceEquals(null, p.AlarmFieldSystemReference)) {
              wrHtml.Write("<table class='alm' cellspacing='0' width='100%'><colgroup><col span='2'/></colgroup><tr><th colspan='2'>FieldSystemReference</th></tr>");
              wrHtml.WriteLine("<tr><td>Reference</td><td>{0}</td></tr>", p.AlarmFieldSystemReference);
              wrHtml.WriteLine("</table>");
            }else if(!ReferenceEquals(null, p.AlarmTableField)) {
              var at = p.AlarmTableField;
              wrHtml.Write("<table class='alm' cellspacing='0' width='100%'><colgroup><col span='2'/></colgroup><tr><th colspan='2'>AlarmTableField</th></tr>");
              wrHtml.WriteLine("<tr><td>ColumStructure</td><td>{0}</td></tr>", at.ColumnStructure);
              wrHtml.WriteLine("<tr><td>ColumnTextGroup</td><td>{0}</td></tr>", at.ColumnTextGroup);
              wrHtml.WriteLine("</table>");

              // The full alarm table is written after its summary, inside the same cell.
              rprtAlarmtable(wrHtml, at);
            }else if(!ReferenceEquals(null, p.AlarmTableWorkstation)) {
              var at = p.AlarmTableWorkstation;
              wrHtml.Write("<table class='alm' cellspacing='0' width='100%'><colgroup><col span='2'/></colgroup><tr><th colspan='2'>AlarmTableWorkstation</th></tr>");
              wrHtml.WriteLine("<tr><td>AlarmKind</td><td>{0}</td></tr>", at.AlarmKind);
              wrHtml.WriteLine("<tr><td>Active</td><td>{0}</td></tr>", at.Active);
              wrHtml.WriteLine("<tr><td>AlarmOnStatus64</td><td>{0}</td></tr>", at.AlarmOnStatus64);
              wrHtml.WriteLine("</table>");

              rprtAlarmtable(wrHtml, at);
            }else { 
              wrHtml.Write("&mdash;");
            }
            wrHtml.WriteLine("</td>");
            wrHtml.WriteLine("</tr>");
          }
          wrHtml.WriteLine("</table>");
        }else {
          wrHtml.WriteLine("<div class='visProp'>No Properties found in {0} <b>{1}</b>.</div>", title, entry.Name);
        }
      }
      #endregion
      #region Mappings
      {
        var mar = f.Mappers;
        // Semantic functions show their fallback mapper and the object models that host mappers
        // for them. Other entries list their own mappers, one per target function.
        if(ls==entry.IsSemantic) {
          if(!ReferenceEquals(null, f.MapperFallback)) {
            // cntMapper counts the fallback mapper here and each object-model mapper below.
            ++statistics.cntMapper;
            wrHtml.WriteLine("<table class='map visMap' cellspacing='0'><colgroup><col/></colgroup><tr><th>Fallback Mapper of Function <q>{0}</q> (OM-independent)</th></tr><tr><td>", entry.Name);
            var map = f.MapperFallback;
            rprtMapper(wrHtml, map);
            wrHtml.WriteLine("</td></tr></table>");
          }else {
            wrHtml.WriteLine("<div class='visMap'>No Fallback Mapper found in Function <q>{0}</q>.</div>", entry.Name);
          }
          // A null list prints the "none" message; an empty non-null list still prints the table
          // header with #=0.
          if(!ReferenceEquals(null, list)) {
            wrHtml.WriteLine("<table class='map visMap' cellspacing='0'><colgroup><col/></colgroup><tr><th>Object Models (#={0}) hosting a mapper for Function <q>{1}</q></th></tr>", list.Count, entry.Name);
            foreach(var v in list) {
              wrHtml.WriteLine("<tr><td><a href='#F-{0}'>{0}</a></td></tr>", v);
            }
            wrHtml.WriteLine("</table>");
          }else {
            wrHtml.WriteLine("<div class='visMap'>None of the Object Models is hosting a Mapper for Function <q>{0}</q>.</span></div>", entry.Name);
          }
        }else {
          // A null Mappers array is treated the same as an empty one.
          int cnt = ReferenceEquals(null, mar) ? 0 : mar.Length;
          if(cnt>0) {
            wrHtml.WriteLine("<table class='map visMap' cellspacing='0'><colgroup><col span='2'/></colgroup><tr><th>Function (#={0})</th><th>Mapper</th></tr>", cnt);
            for(int i=0;i<mar.Length;++i) {
              var map = mar[i];
              ++statistics.cntMapper;
              // The anchor F-{entry}_M-{function} identifies this mapper, and the inner link jumps
              // to the target function's section.
              wrHtml.Write("<tr><td><a name='F-{0}_M-{1}'><a href='#F-{1}'>{1}</a></a></td><td>", entry.Name, map.FunctionName);
              rprtMapper(wrHtml, map);
              wrHtml.WriteLine("</td></tr>");
            }
            wrHtml.WriteLine("</table>");
          }else {
            wrHtml.WriteLine("<div class='visMap'>No Mappers found in Object Model <q>{0}</q>.</div>", entry.Name);
          }
        }
      }
      #endregion
    }
    /// <summary>
    /// Columns follow the order of VfInject.__OrderedKey and are limited to keys present in the
    /// table, so keys missing from __OrderedKey are never shown. The headers, the operations row
    /// and every data row all loop over the same cols list, which keeps the cells aligned.
    /// </summary>
    internal static void rprtAlarmtable(StreamWriter wrHtml, Gms.Mgr.Func.AlarmTable at) {
      // A single VisitFmt is reused for every cell and is cleared before each use, so text does
      // not carry over from the previous cell.
      var fmt = new Siemens.Pvss.Types.VisitFmt();
      var cols = new List<Gms.Mgr.Func.AlarmRow.eColumn>(at.Keys.Count);
      foreach(var k in Gms.Mgr.Func.VfInject.__OrderedKey) {
        if(at.ContainsKey(k)){cols.Add(k);}
      }
      wrHtml.Write("<table class='alm' cellspacing='0' width='100%'><colgroup><col span='{0}'/></colgroup>", cols.Count);
      {/* determine headers */
        wrHtml.Write("<tr>");
        // Headers come from cols in __OrderedKey order, the same order as the cells below, so
        // headers and cells line up.
        foreach(var c in cols) {
          wrHtml.Write("<th>{0}</th>", c);
        }
        wrHtml.Write("</tr>");
      }
      {/* column information */
        // This extra row, marked class 'head', shows each column's m_Operations array.
        wrHtml.Write("<tr class='head'>");
        foreach(var c in cols) {
          var ac = at[c];
          fmt.Clear();
          fmt.VisitArrayEnum<Gms.Mgr.Func.AlarmCell.eOperation>("AlarmColumn.Operations: ", ac.m_Operations, int.MaxValue);
          wrHtml.Write("<td><pre>{0}</pre></td>", fmt.ToString());
        }
        wrHtml.Write("</tr>");
      }
      foreach(var row in at.Rows) {/* row cells */
        wrHtml.Write("<tr>");
        foreach(var c in cols) {
          // Each row is indexed by every selected column, so rows are expected to hold a cell for
          // each key of the table.
          var cell = row[c];
          wrHtml.Write("<td><pre>");
          fmt.Clear();
          fmt.Visit((string)null, cell);
          wrHtml.Write(fmt.ToString());
          wrHtml.Write("</pre></td>");
        }
        wrHtml.Write("</tr>");
      }
      wrHtml.WriteLine("</table>");
    }
    /// <summary>
    /// Writes one nested table per mapper, with one row per rule sorted by Rule's own ordering. The
    /// header count is mapper.Count.
    /// </summary>
    internal static void rprtMapper(StreamWriter wrHtml, Mapper mapper) {
      wrHtml.WriteLine("<table class='prp' cellspacing='0' width='100%'><colgroup><col span='3'/></colgroup><tr><th>Rule for Property</th><th>Navigation</th><th>mapping to (#={0})</th></tr>", mapper.Count);
      var rules = new List<Rule>(mapper.Values);
      rules.Sort();
      foreach(var rule in rules) {
        wrHtml.Write("<tr><td>{0}</td><td>{1}</td><td>{2}</td></tr>", rule.Name, rule.Navigation, rule.Property);
      }
      wrHtml.WriteLine("</table>");
    }
    #endregion
  }
}
