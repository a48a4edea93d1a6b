// Stand-in for the engineering host framework (Siemens.Automation.Basics): texts from plain strings and string helpers.
namespace Siemens.Automation.Basics
{
    public partial class MultiLanguageString
    {
        public static implicit operator MultiLanguageString(string text) { return new MultiLanguageString(text); }
        public static implicit operator string(MultiLanguageString text) { return (object)text == null ? null : text.ToString(); }
    }
}

namespace Siemens.Automation.Basics.Extensions
{
    public static partial class StringExtensions
    {
        public static bool IsNullOrEmpty(this string text) { return string.IsNullOrEmpty(text); }
        public static bool IsNullOrEmpty(this global::Siemens.Automation.ObjectFrame.ICoreObjectCollection objects) { return objects == null || objects.Count == 0; }
        public static bool IsNullOrEmpty<T>(this global::System.Collections.Generic.ICollection<T> items) { return items == null || items.Count == 0; }
    }
}
