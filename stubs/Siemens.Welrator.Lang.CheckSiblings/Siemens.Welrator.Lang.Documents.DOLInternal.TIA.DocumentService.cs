// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService): only the members the parts call.
namespace Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService
{
    public partial interface ISplDocumentServiceTiaFactory
    {
        global::Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.ISplDocumentService CreateGlobalService();
        global::Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.ISplDocumentService CreateGlobalService(DocumentServiceFeatures features);
    }

    public enum DocumentServiceFeatures
    {
        None,
    }

}
