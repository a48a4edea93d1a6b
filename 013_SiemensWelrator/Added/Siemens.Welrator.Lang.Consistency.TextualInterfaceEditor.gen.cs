// Missing own types (Siemens.Welrator.Lang.Consistency.TextualInterfaceEditor): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.TextualInterfaceEditor
{
    public partial interface ITextualEditorConsistencyManager
    {
        bool Check();
        bool Repair();
        void ReportErrors();
    }

}
