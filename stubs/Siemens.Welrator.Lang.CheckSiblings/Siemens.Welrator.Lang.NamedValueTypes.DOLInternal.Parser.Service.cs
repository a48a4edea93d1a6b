// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Parser.Service): only the members the parts call.
namespace Siemens.Welrator.Lang.NamedValueTypes.DOLInternal.Parser.Service
{
    public partial interface INamedValueTypesParserServiceFactory
    {
    }

}
