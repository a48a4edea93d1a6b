// Own types of the part (Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryModel): only the members the parts call.
namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOL.LibraryModel
{
    public partial interface ISystemLibraryElementVersion
    {
        string Version { get; }
    }

}
