// Missing own types (Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryModel): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryModel
{
    public partial interface ISystemLibraryElementVersion
    {
        string Version { get; }
    }

}
