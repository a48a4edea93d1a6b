// Own types of the part (Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl._Enums): only the members the parts call.
namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl._Enums
{
    public partial interface IPlcLibElementInstanciateInfo
    {
        /// <summary>
        /// Instances of library elements are described by these read-only members.
        /// </summary>
        string NamePrefix { get; }
        bool IsTechnologyObject { get; }
        string DBSubtypePostFix { get; }
        global::Siemens.Welrator.Lang.Model.Blocks.ProgrammingLanguage DBLanguage { get; }
        global::Siemens.Welrator.Lang.Blocks.DOLExternal.SplFolder Folder { get; }
    }

    public partial interface IPlcLibraryInfo
    {
        string DisplayName { get; }
        /// <summary>
        /// Being a System.Version, this compares field by field, so 1.10 sorts after 1.9, which a
        /// plain string comparison would not give.
        /// </summary>
        global::System.Version Version { get; }
        /// <summary>
        /// The type id and the version id have distinct types, so the compiler stops one being
        /// passed where the other is wanted.
        /// </summary>
        global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementTypeId TypeGuid { get; }
        global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId VersionGuid { get; }
        string PartName { get; }
        global::Siemens.Welrator.Lang.Types.DOLExternal.RuntimeId.RId2 RId { get; }
        int OriginalPartNumber { get; }
        bool IsFwElement { get; }
    }

}
