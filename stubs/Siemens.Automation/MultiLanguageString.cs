// Stand-in (part 014): joining two multi-language texts, as the compare details texts do, and reading a text.
namespace Siemens.Automation.Basics
{
    public partial class MultiLanguageString
    {
        private readonly string m_JoinedText;

        private MultiLanguageString(string joinedText, bool joined)
        {
            m_JoinedText = joinedText;
        }

        /// <summary>A text named by its id in a resource set; the id stands for the text.</summary>
        public MultiLanguageString(string textId, string resourceSetName)
            : this(textId, true)
        {
        }

        /// <summary>A text named by its id in a resource set of an assembly, with its arguments.</summary>
        public MultiLanguageString(string textId, string assemblyName, string resourceSetName, params object[] arguments)
            : this(textId, true)
        {
        }

        /// <summary>The text of a joined string; null for others.</summary>
        public string JoinedText => m_JoinedText;

        /// <summary>No text resources are shipped: a text reads as its id (with its arguments), a joined text as the joined text.</summary>
        public override string ToString()
        {
            if (m_JoinedText != null || ResourceId == null)
                return m_JoinedText ?? base.ToString();
            return Arguments.Length == 0 ? ResourceId : ResourceId + "(" + string.Join(", ", Arguments) + ")";
        }

        public static MultiLanguageString operator +(MultiLanguageString left, MultiLanguageString right)
            => new MultiLanguageString((left?.JoinedText ?? left?.ToString()) + (right?.JoinedText ?? right?.ToString()), true);
    }
}
