// Stand-in (part 014): joining two multi-language texts, as the compare details texts do.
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

        public static MultiLanguageString operator +(MultiLanguageString left, MultiLanguageString right)
            => new MultiLanguageString((left?.JoinedText ?? left?.ToString()) + (right?.JoinedText ?? right?.ToString()), true);
    }
}
