// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Block.Compiler.SymbolTable): only the members the parts call.
namespace Siemens.Welrator.Lang.Block.Compiler.SymbolTable
{
    public partial class OperationContext
    {
        public static dynamic DRIVE_DIAG_FW { get; set; }
    }

}
