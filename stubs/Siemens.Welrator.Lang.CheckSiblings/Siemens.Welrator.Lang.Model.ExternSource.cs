// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Model.ExternSource): only the members the parts call.
namespace Siemens.Welrator.Lang.Model.ExternSource
{
    public partial class TypeOfInstructionImplementation
    {
        public static dynamic Deduced { get; set; }
        public static dynamic Missing { get; set; }
    }

}
