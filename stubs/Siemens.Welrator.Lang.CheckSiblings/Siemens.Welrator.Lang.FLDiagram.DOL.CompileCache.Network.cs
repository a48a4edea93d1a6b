// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.FLDiagram.DOL.CompileCache.Network): only the members the parts call.
namespace Siemens.Welrator.Lang.FLDiagram.DOL.CompileCache.Network
{
    public partial interface IBaseStatement
    {
        dynamic CallInfo { get; set; }
        dynamic Operands { get; set; }
    }

}
