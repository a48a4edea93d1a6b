// Stand-in (part 014): a core context's queries of the objects of a type and of the types derived from it, optionally with one
// attribute equal to a literal ("SELECT OBJECTS FROM DERIVED(TYPES(<type>)) [WHERE <attribute set>.<property> = '<value>']").
using System.Linq;
using System.Text.RegularExpressions;
using Siemens.Automation.ObjectFrame.Filter;

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInQuery
    {
        private static readonly Regex s_DerivedForm = new Regex(@"\bFROM\s+DERIVED\(TYPES\((?<type>[\w.]+)\)\)\s*(WHERE\s+(?<set>\w+)\.(?<property>\w+)\s*=\s*'(?<value>[^']*)')?\s*$", RegexOptions.IgnoreCase);

        private StandInQuery(Match form, string query, bool derived)
        {
            TypeName = form.Groups["type"].Value;
            m_TypeNames.Add(TypeName);
            foreach (Match usingNamespace in Regex.Matches(query, @"\bUSING\s+(?<namespace>[\w.]+)", RegexOptions.IgnoreCase)) m_TypeNames.Add(usingNamespace.Groups["namespace"].Value + "." + TypeName);
            foreach (string name in ModelRegistry.TypeNames.Values.Where(name => m_TypeNames.Any(type => StandInCoreContext.IsDerivedFrom(name, type))).ToList()) m_TypeNames.Add(name);
            if (form.Groups["set"].Success)
                m_Conditions.Add(System.Tuple.Create(form.Groups["set"].Value, form.Groups["property"].Value, new StandInQueryParameter { Value = form.Groups["value"].Value }, (string)null));
        }

        /// <summary>A query of the derived-types form, or null for a text of another form.</summary>
        internal static IQueryExpression TryCreateDerived(string text)
        {
            Match form = s_DerivedForm.Match(text ?? string.Empty);
            return form.Success ? StandInProxy.Create<IQueryExpression>(new StandInQuery(form, text, true)) : null;
        }
    }

    public sealed partial class StandInCoreContext
    {
        public IQueryExpression CreateQuery(string text) { return StandInQuery.TryCreateDerived(text) ?? StandInQuery.Create(text); }
    }
}
