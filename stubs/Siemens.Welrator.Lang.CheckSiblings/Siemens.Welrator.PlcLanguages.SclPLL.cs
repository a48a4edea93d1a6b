// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.SclPLL): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.SclPLL
{
    public partial class HasIndex
    {
        public static dynamic Write { get; set; }
        public static dynamic None { get; set; }
    }

}
