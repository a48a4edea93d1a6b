// Stand-in for the sibling textual interface editor's consistency manager: the interface text a block keeps for the textual view must
// be readable declarations, VAR... sections closed by END_VAR that declare each member once as "name : type [:= value];".
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.TextualInterfaceEditor.Consistency
{
    public partial class TextualEditorConsistencyManager : global::Siemens.Welrator.Lang.Consistency.TextualInterfaceEditor.ITextualEditorConsistencyManager
    {
        private readonly object m_Logger;
        private readonly global::Siemens.Automation.ObjectFrame.Private.StandInBlockLogic m_Block;
        private readonly List<string> m_Errors = new List<string>();

        public TextualEditorConsistencyManager(object logger, object codeBlock, bool repair)
        {
            m_Logger = logger;
            m_Block = (global::Siemens.Automation.ObjectFrame.Private.StandInBlockLogic)global::Siemens.Automation.ObjectFrame.Private.StandInProxy.TargetOf(codeBlock);
        }

        /// <summary>Reads the interface text; true when it holds no faults.</summary>
        public bool Check()
        {
            m_Errors.Clear();
            Read(m_Errors);
            return m_Errors.Count == 0;
        }

        /// <summary>Closes the sections left open and drops the repeated declarations; a line that is no declaration is not repaired.</summary>
        public bool Repair()
        {
            var errors = new List<string>();
            m_Block.TextualInterface = string.Join("\n", Read(errors));
            foreach (string error in errors) Log(Repairable(error) ? "Success" : "Error", (Repairable(error) ? "Repaired: " : string.Empty) + error);
            return errors.All(Repairable);
        }

        private static bool Repairable(string error) { return !error.Contains("is no declaration"); }

        public void ReportErrors() { foreach (string error in m_Errors) Log("Error", error); }

        /// <summary>The lines of the text as a repair leaves them; the faults found are added to the errors.</summary>
        private List<string> Read(List<string> errors)
        {
            var lines = new List<string>();
            var members = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
            string section = null;
            int number = 0;
            foreach (string line in (m_Block.TextualInterface ?? string.Empty).Replace("\r", string.Empty).Split('\n'))
            {
                number++;
                string text = line.Split(new[] { "//" }, System.StringSplitOptions.None)[0].Trim();
                string word = text.Split(' ', ';')[0].ToUpperInvariant();
                if (word.StartsWith("VAR", System.StringComparison.Ordinal))
                {
                    if (section != null)
                    {
                        errors.Add("Section " + section + " is not closed before line " + number);
                        lines.Add("END_VAR");
                    }
                    section = word;
                }
                else if (word == "END_VAR")
                {
                    section = null;
                }
                else if (text.Length > 0)
                {
                    int colon = text.IndexOf(':');
                    if (section == null || colon <= 0 || !text.EndsWith(";", System.StringComparison.Ordinal))
                    {
                        errors.Add("Line " + number + " is no declaration of a section: " + text);
                    }
                    else if (!members.Add(text.Substring(0, colon).Trim()))
                    {
                        errors.Add("Member " + text.Substring(0, colon).Trim() + " is declared again in line " + number);
                        continue;
                    }
                }
                lines.Add(line);
            }
            if (section != null)
            {
                errors.Add("Section " + section + " is not closed");
                lines.Add("END_VAR");
            }
            return lines;
        }

        /// <summary>Adds a message of the given kind to the check's logger.</summary>
        private void Log(string kind, string text)
        {
            System.Reflection.MethodInfo add = m_Logger.GetType().GetMethods().First(m => m.Name == "Add" && m.GetParameters().Length == 4);
            add.Invoke(m_Logger, new[] { System.Enum.Parse(add.GetParameters()[0].ParameterType, kind), null, text, null });
        }
    }
}

namespace Siemens.Welrator.Lang.Consistency.TextualInterfaceEditor
{
    public partial interface ITextualEditorConsistencyManager
    {
        bool Check();
        bool Repair();
        void ReportErrors();
    }
}
