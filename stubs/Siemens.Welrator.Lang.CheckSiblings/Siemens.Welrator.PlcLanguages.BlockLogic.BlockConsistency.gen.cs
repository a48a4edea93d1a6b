// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.BlockLogic.BlockConsistency): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockConsistency
{
    public partial interface IClassicBlockHeader
    {
        object LastModifiedInterface { get; set; }
    }

}
