// Own types of the part (Siemens.Welrator.Lang.NamedValueTypes.DOLExternal.DomainObjects): only the members the parts call.
namespace Siemens.Welrator.Lang.NamedValueTypes.DOLExternal.DomainObjects
{
    public partial interface INamedValueTypesCheck
    {
        global::System.Collections.Generic.IEnumerable<global::Siemens.Welrator.Lang.Symbols.DOLInternal.SemanticModel.Declaration.INamedValueTypeMessage> GetMessages(global::Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.SplDocumentId splDocumentId);
    }

}
