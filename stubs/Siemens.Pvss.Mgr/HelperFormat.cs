// Stand-in: the manager framework's text formatting for traces and reports.
using System.Collections;
using System.Linq;

namespace Siemens.Pvss.Mgr
{
    public partial class HelperFormat
    {
        /// <summary>The text as it is; null shows as "null".</summary>
        public static string StringAsIs(string s) { return s ?? "null"; }
        /// <summary>A title followed by the items (at most max of them), one per line.</summary>
        public static string Array(string title, IEnumerable items, int max)
        {
            var list = items == null ? new object[0] : items.Cast<object>().Take(max).ToArray();
            return title + "\n  " + string.Join("\n  ", list.Select(o => o == null ? "null" : o.ToString()));
        }
        public static string String(object o) { return o == null ? "null" : "'" + o + "'"; }
        /// <summary>The identifier's name; null shows as "null".</summary>
        public static string DpIdentifierName(Siemens.Pvss.Types.DpIdentifier dpId) { return dpId == null ? "null" : dpId.Name; }
    }
}
