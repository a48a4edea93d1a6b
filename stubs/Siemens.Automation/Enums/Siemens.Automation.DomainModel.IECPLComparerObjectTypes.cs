// Stand-in (part 014): engineering host framework; only the members part 014 calls.
namespace Siemens.Automation.DomainModel
{
    public enum IECPLComparerObjectTypes
    {
        PlcTagsFolder,
        Datablock,
        FC,
        FB,
        OB,
        SFB,
        SFC,
        Udt,
        Tag,
        TagTable,
        Unit,
        Document,
        Unknown,
        Unsupported,
        LibraryType,
        MasterCopy,
        VersionObject,
        None,
        GlobalDb,
        ExternSource,
        GenericLibraryInstances,
        eUDTInst,
        eUDTInstDB,
        TagEntity,
        BlockInterface,
        Block,
        Library,
    }
}
