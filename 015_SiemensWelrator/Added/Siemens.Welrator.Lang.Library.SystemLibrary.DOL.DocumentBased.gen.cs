// Missing own types (Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentBased): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentBased
{
    public partial interface ILibraryFile
    {
    }

}
