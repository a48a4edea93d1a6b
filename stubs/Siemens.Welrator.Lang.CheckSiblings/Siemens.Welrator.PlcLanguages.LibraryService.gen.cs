// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.LibraryService): only the members the parts call. // stubgen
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

    public partial class PlcInfoContainer
    {
        public dynamic VersionGuidVersionInfoHt { get; set; }
        public dynamic FCNumHtTypeGuidHt { get; set; }
        public string PLC { get; set; }
        public dynamic FBNumHtTypeGuidHt { get; set; }
        public PlcInfoContainer(string plc) { }
        public dynamic UDTNumHtTypeGuidHt { get; set; }
        public dynamic ObNumHtObInfoHt { get; set; }
        public dynamic BlockTypeHtVersionGuidListHt { get; set; }
        public dynamic FamilyVersionGuidHtForbidFurthermoreUseConditionsHt { get; set; }
        public dynamic FBTNumHtTypeGuidHt { get; set; }
        public dynamic FTypeNameTypeInfoHt { get; set; }
        public dynamic TypeNameTypeInfoHt { get; set; }
        public dynamic TypeBlockNameTypeGuidHt { get; set; }
        public dynamic SfbNumHtTypeGuidHt { get; set; }
        public dynamic SfcNumHtTypeGuidHt { get; set; }
        public dynamic SDTNumHtTypeGuidHt { get; set; }
        public PlcInfoContainer(global::Siemens.Welrator.PlcLanguages.LibraryService.PlcInfoContainer arg0) { }
    }

}
