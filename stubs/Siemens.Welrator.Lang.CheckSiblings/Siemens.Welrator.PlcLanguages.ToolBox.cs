// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.ToolBox): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.ToolBox
{
    public partial class ProjectVersionConstants
    {
        public static global::System.Version Current { get; set; } = new global::System.Version(11, 0, 0);
    }

}
