// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.SCL): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.SCL
{
    public partial class HookingContext
    {
        public static dynamic None { get; set; }
    }

}
