// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOL.Consistency.Interfaces): only the members the parts call.
namespace Siemens.Welrator.Lang.IdentManager.DOL.Consistency.Interfaces
{
    public partial interface IPlusCodeBlock
    {
        int SymbolInformationRequested { get; set; }
        int SymbolInformationPathRequested { get; set; }
    }

}
