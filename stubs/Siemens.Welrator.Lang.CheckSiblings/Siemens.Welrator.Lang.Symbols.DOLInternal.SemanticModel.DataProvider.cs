// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Symbols.DOLInternal.SemanticModel.DataProvider): only the members the parts call.
namespace Siemens.Welrator.Lang.Symbols.DOLInternal.SemanticModel.DataProvider
{
    public partial interface INamedValueType
    {
    }

}
