/*
 * Renders report table cells to an HTML writer and an XML writer in step, and turns text-group
 * references and mapper rules into display strings. The list-cell writers always emit a td pair.
 * Only when the list has entries do they call WriteStyledBadge, then write one XML element through
 * WriteXmlItem and one br-prefixed name in HTML per item. The mapper helpers build or merge rule
 * dictionaries keyed by rule name and format rules as "nav:… | prop:…". Every method takes the
 * replica pointer as self and passes it on to the helpers it calls.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Siemens.Gms.Mgr.Func;
using Siemens.Pvss.Mgr.Intern;
using Siemens.Pvss.Types;

internal static partial class NativeHalf
{
    /// <summary>
    /// The td pair is written even for a null or empty list, so the cell still exists; it then
    /// holds no badge, and no XML elements are produced.
    /// </summary>
    internal static unsafe void WritePropertyListCell(HlwaReportReplica* self, TextWriter wrHtml, XmlWriter wrXml, List<PropertyBase> list, string title, int header, HlwaReportReplica.eStyle style, string xmlElem)
    {
        wrHtml.Write("<td>");
        if (null != list && 0 != list.Count)
        {
            WriteStyledBadge(self, wrHtml, wrXml, title, header, style);

            foreach (PropertyBase i in list)
            {
                WriteXmlItem(self, wrXml, i.Name, header, xmlElem);
                // The br comes before each name, so every name sits on its own line below the
                // badge.
                wrHtml.Write("<br/>");
                wrHtml.Write(i.Name);
            }
        }
        wrHtml.Write("</td>");
    }
    /// <summary>
    /// Returns null if any link of tr.LangTextRef.TxGroupId is null. Otherwise a group name with
    /// Index 3 yields the name, passed through cutSystemPartWhenNoConfig, followed by " [3]".
    /// Unlike the two helpers below, Name itself is not checked for null here.
    /// </summary>
    internal static unsafe string FormatTextRefGroup(HlwaReportReplica* self, TextRef tr)
    {
        if (null == tr)
            return null;
        if (null == tr.LangTextRef)
            return null;
        if (null == tr.LangTextRef.TxGroupId)
            return null;
        string name = tr.LangTextRef.TxGroupId.Name;
        return string.Format(CultureInfo.InvariantCulture, "{0} [{1}]", DpIdentifier.cutSystemPartWhenNoConfig(name), tr.LangTextRef.Index);
    }
    /// <summary>
    /// Same null chain as GetBitStringGroupName; it returns only the processed group name, with no
    /// index.
    /// </summary>
    internal static unsafe string GetMultiStateGroupName(HlwaReportReplica* self, MultiStateRef msr)
    {
        if (null == msr)
            return null;
        if (null == msr.TxGroupId)
            return null;
        if (null == msr.TxGroupId.Name)
            return null;
        return DpIdentifier.cutSystemPartWhenNoConfig(msr.TxGroupId.Name);
    }
    internal static unsafe string GetBitStringGroupName(HlwaReportReplica* self, BitStringRef bsr)
    {
        if (null == bsr)
            return null;
        if (null == bsr.TxGroupId)
            return null;
        if (null == bsr.TxGroupId.Name)
            return null;
        return DpIdentifier.cutSystemPartWhenNoConfig(bsr.TxGroupId.Name);
    }
    /// <summary>
    /// Writes one empty element named xmlElem, with attribute n holding the item name and h1
    /// holding the header number as text.
    /// </summary>
    internal static unsafe void WriteXmlItem(HlwaReportReplica* self, XmlWriter wrXml, string name, int header, string xmlElem)
    {
        wrXml.WriteStartElement(xmlElem);
        wrXml.WriteAttributeString("n", name);
        wrXml.WriteAttributeString("h1", header.ToString());
        wrXml.WriteEndElement();
    }
    /// <summary>
    /// A null mapper gives the title "Mapper ???". Otherwise a function F with view type X gives
    /// "Mapper F [X View]". The title, a null fifth argument and the three takeover mappers are
    /// handed to WriteMapperRules.
    /// </summary>
    internal static unsafe void WriteMapperSection(HlwaReportReplica* self, TextWriter wrHtml, XmlWriter wrXml, Mapper mNoCust, DeltaFunction.TakeoverMapper tpA, DeltaFunction.TakeoverMapper tpB, DeltaFunction.TakeoverMapper tpC)
    {
        string s = null;
        if (null == mNoCust)
        {
            s = "Mapper " + "???";
        }
        else
        {
            s = string.Format(CultureInfo.InvariantCulture, "Mapper {0} [{1} View]", mNoCust.FunctionName, mNoCust.CnsViewType);
        }
        WriteMapperRules(self, wrHtml, wrXml, s, null, tpA, tpB, tpC);
    }
    /// <summary>
    /// mapper must be non-null. Dictionary.Add throws ArgumentException if two rules share a name.
    /// </summary>
    internal static unsafe Dictionary<string, Rule> CreateRuleDictionary(HlwaReportReplica* self, Mapper mapper)
    {
        Dictionary<string, Rule> ans = new Dictionary<string, Rule>();
        foreach (Rule r in mapper.Values)
        {
            ans.Add(r.Name, r);
        }
        return ans;
    }
    /// <summary>
    /// Entries already in dictRules win, so a rule name seen earlier keeps its first Rule and later
    /// mappers only add unseen names.
    /// </summary>
    internal static unsafe void AddMissingMapperRules(HlwaReportReplica* self, Dictionary<string, Rule> dictRules, Mapper mapper)
    {
        foreach (Rule r in mapper.Values)
        {
            if (!dictRules.ContainsKey(r.Name))
            {
                dictRules.Add(r.Name, r);
            }
        }
    }
    /// <summary>
    /// Returns null when rName is not found in mp; a found entry is formatted by
    /// FormatRuleDescription.
    /// </summary>
    internal static unsafe string FindRuleDescription(HlwaReportReplica* self, Mapper mp, string rName)
    {
        Rule r = null;
        if (true == mp.TryGetValue(rName, out r))
        {
            return FormatRuleDescription(self, r);
        }
        return null;
    }
    /// <summary>
    /// A null Rule returns the literal text "null". An empty navigation or property becomes the
    /// HTML entity &amp;ndash;, e.g. "nav:&amp;ndash; | prop:P", so the result is meant for HTML
    /// output.
    /// </summary>
    internal static unsafe string FormatRuleDescription(HlwaReportReplica* self, Rule r)
    {
        if (null != r)
        {
            string navgOrEmDash, propOrEmDash;
            if (true == string.IsNullOrEmpty(r.m_Navigation))
               { navgOrEmDash = "&ndash;";  }
            else { navgOrEmDash = r.m_Navigation; }
            if (true == string.IsNullOrEmpty(r.m_Property))
               { propOrEmDash = "&ndash;";  }
            else { propOrEmDash = r.m_Property; }
            return string.Format(CultureInfo.InvariantCulture, "nav:{0} | prop:{1}", navgOrEmDash, propOrEmDash);
        }
        return "null";
    }
    /// <summary>
    /// Same layout as WritePropertyListCell, using each Rule's Name.
    /// </summary>
    internal static unsafe void WriteRuleListCell(HlwaReportReplica* self, TextWriter wrHtml, XmlWriter wrXml, List<Rule> list, string title, int header, HlwaReportReplica.eStyle style, string xmlElem)
    {
        wrHtml.Write("<td>");
        if (null != list && 0 != list.Count)
        {
            WriteStyledBadge(self, wrHtml, wrXml, title, header, style);

            foreach (Rule i in list)
            {
                WriteXmlItem(self, wrXml, i.Name, header, xmlElem);
                wrHtml.Write("<br/>");
                wrHtml.Write(i.Name);
            }
        }
        wrHtml.Write("</td>");
    }
    /// <summary>
    /// Overload for plain strings, written as the item name unchanged.
    /// </summary>
    internal static unsafe void WriteRuleListCell(HlwaReportReplica* self, TextWriter wrHtml, XmlWriter wrXml, List<string> list, string title, int header, HlwaReportReplica.eStyle style, string xmlElem)
    {
        wrHtml.Write("<td>");
        if (null != list && 0 != list.Count)
        {
            WriteStyledBadge(self, wrHtml, wrXml, title, header, style);

            foreach (string i in list)
            {
                WriteXmlItem(self, wrXml, i, header, xmlElem);
                wrHtml.Write("<br/>");
                wrHtml.Write(i);
            }
        }
        wrHtml.Write("</td>");
    }
}
