// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Model.DemBlocks): only the members the parts call.
namespace Siemens.Welrator.Lang.Model.DemBlocks
{
    public enum OperandScope
    {
        Interface,
    }

}
