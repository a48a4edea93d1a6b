// Missing own types (Siemens.Welrator.Lang.Infrastructure.DI.Library.SystemLibrary): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Infrastructure.DI.Library.SystemLibrary
{
    public partial interface IDocumentLibraryElementsInfoProviderFactory
    {
        global::Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryInfo.IDocumentLibraryElementsInfoProvider CreateDocumentLibraryElementsInfoProvider();
    }

}
