// Missing own types (Siemens.Welrator.Lang.Infrastructure.DI.Library.SystemLibrary): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Infrastructure.DI.Library.SystemLibrary
{
    public partial class DocumentLibraryElementsInfoProviderFactory
    {
        public DocumentLibraryElementsInfoProviderFactory(object documentLibraryServiceFactory, object predicateFactory, object libraryVersionProvider) { }
        public global::Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryInfo.IDocumentLibraryElementsInfoProvider CreateDocumentLibraryElementsInfoProvider() { throw new System.NotImplementedException(); }
    }

    public partial class DocumentLibraryServiceFactory
    {
        public DocumentLibraryServiceFactory(dynamic arg0) { }
        public (global::Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal.Result, global::Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService.IDocumentLibraryService) Create() { throw new System.NotImplementedException(); }
    }

    public partial interface IDocumentLibraryElementsInfoProviderFactory
    {
        global::Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryInfo.IDocumentLibraryElementsInfoProvider CreateDocumentLibraryElementsInfoProvider();
    }

}
