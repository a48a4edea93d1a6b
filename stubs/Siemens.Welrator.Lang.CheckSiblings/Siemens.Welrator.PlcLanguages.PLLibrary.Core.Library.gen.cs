// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.PLLibrary.Core.Library): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.PLLibrary.Core.Library
{
    public partial class SPLCoreObjectEnvironmentType
    {
        public static dynamic Lib { get; set; }
        public static dynamic LinkedLibraryInstruction { get; set; }
        public static dynamic Project { get; set; }
        public static dynamic ProjectLib { get; set; }
        public static dynamic CodeBlock { get; set; }
    }

}
