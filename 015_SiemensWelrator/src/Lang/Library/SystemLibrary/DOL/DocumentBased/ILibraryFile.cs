// Own types of the part (Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentBased): only the members the parts call.
namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOL.DocumentBased
{
    public partial interface ILibraryFile
    {
        string LibraryName { get; }
        string Name { get; }
        global::System.IO.Stream GetStream();
    }

}
