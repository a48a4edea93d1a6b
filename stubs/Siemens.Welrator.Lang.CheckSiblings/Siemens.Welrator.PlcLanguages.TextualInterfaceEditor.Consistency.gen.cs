// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.TextualInterfaceEditor.Consistency): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.TextualInterfaceEditor.Consistency
{
    public partial class TextualEditorConsistencyManager
    {
        public TextualEditorConsistencyManager(object logger, object codeBlock, bool repair) { }
    }

}
