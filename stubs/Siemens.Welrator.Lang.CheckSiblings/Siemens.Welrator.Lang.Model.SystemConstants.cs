// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Model.SystemConstants): only the members the parts call.
namespace Siemens.Welrator.Lang.Model.SystemConstants
{
    public partial class BlockAttribute
    {
        public static dynamic IecCheck { get; set; } = "IecCheck";
        public static dynamic CompileOnlySymbolicAccess { get; set; } = "CompileOnlySymbolicAccess";
    }

}
