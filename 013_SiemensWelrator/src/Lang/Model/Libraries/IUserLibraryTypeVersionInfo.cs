// Own types of the part (Siemens.Welrator.Lang.Model.Libraries): only the members the parts call.
namespace Siemens.Welrator.Lang.Model.Libraries
{
    public partial interface IUserLibraryTypeVersionInfo
    {
        string LibraryTypeName { get; }
        string ObjectVersion { get; }
        bool IsLatestVersion { get; }
    }

}
