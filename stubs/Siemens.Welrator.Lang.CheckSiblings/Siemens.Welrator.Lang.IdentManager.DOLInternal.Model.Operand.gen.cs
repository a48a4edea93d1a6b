// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IdentManager.DOLInternal.Model.Operand): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.IdentManager.DOLInternal.Model.Operand
{
    public partial interface ISymbolicDictionaryKey
    {
    }

}
