// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.BlockInterface): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.BlockInterface
{
    public partial class Section
    {
        public static dynamic Return { get; set; } = "Return"; // as the interface members name their section
    }

}
