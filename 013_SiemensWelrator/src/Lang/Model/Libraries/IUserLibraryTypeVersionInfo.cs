// Missing own types (Siemens.Welrator.Lang.Model.Libraries): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Model.Libraries
{
    public partial interface IUserLibraryTypeVersionInfo
    {
        string LibraryTypeName { get; }
        string ObjectVersion { get; }
        bool IsLatestVersion { get; }
    }

}
