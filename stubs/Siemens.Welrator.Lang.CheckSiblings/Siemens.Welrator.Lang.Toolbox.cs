// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Toolbox): only the members the parts call.
namespace Siemens.Welrator.Lang.Toolbox
{
    public partial class ArrayOfTemplateParameter : System.Collections.Generic.List<global::Siemens.Automation.ObjectFrame.ArchiveService.ArchiveQueries.TemplateParameter>
    {
    }

    public partial class CommentUtilities
    {
        public static object GetOrCreateCategory(global::Siemens.Automation.ObjectFrame.ICoreContext coreContext, bool arg1) { throw new System.NotImplementedException(); }
        public static dynamic GetOrCreateCategory(global::Siemens.Automation.ObjectFrame.ICoreObject instructionObject, bool arg1, object arg2) { throw new System.NotImplementedException(); }
    }

}
