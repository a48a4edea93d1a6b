// Stand-in for the sibling textual interface editor's consistency manager: the stand-in block model holds no textual interface, so it finds no errors.
namespace Siemens.Welrator.PlcLanguages.TextualInterfaceEditor.Consistency
{
    public partial class TextualEditorConsistencyManager : global::Siemens.Welrator.Lang.Consistency.TextualInterfaceEditor.ITextualEditorConsistencyManager
    {
        public TextualEditorConsistencyManager(object logger, object codeBlock, bool repair) { }
        public bool Check() { return true; }
        public bool Repair() { return true; }
        public void ReportErrors() { }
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
