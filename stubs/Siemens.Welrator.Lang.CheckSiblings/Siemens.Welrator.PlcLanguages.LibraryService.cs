// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.LibraryService): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.LibraryService
{
    public partial interface IMDDLibraryAttributes
    {
        bool TryGetDefaultMajorLibraryVersion(global::System.Guid libGuid, out byte majorVersion);
    }

    public enum MDDDirectAccessResult
    {
        Success,
        Unsupported,
        UnusedFeature,
    }


}
