// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Utilities.Toolbox): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.Utilities.Toolbox
{
    public partial class BlockInterfaceBaseData
    {
        public static object CurrentLibraryInterface { get; set; } = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateRelationId(3216);
        public static dynamic InterfaceComments { get; set; }
        public static object CurrentInterface { get; set; }
    }

}
