// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Public): only the members the parts call.
namespace Siemens.Welrator.Lang.Public
{
    public partial class Section
    {
        public static dynamic Undefined { get; set; }
    }

}
