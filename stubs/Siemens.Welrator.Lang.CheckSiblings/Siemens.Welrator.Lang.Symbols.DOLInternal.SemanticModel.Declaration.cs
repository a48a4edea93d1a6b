// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Symbols.DOLInternal.SemanticModel.Declaration): only the members the parts call.
namespace Siemens.Welrator.Lang.Symbols.DOLInternal.SemanticModel.Declaration
{
    public partial interface INamedValueTypeMessage
    {
    }

}
