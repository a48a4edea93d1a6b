// Missing own types (Siemens.Welrator.PlcLanguages.Public.BlockInterface): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.Public.BlockInterface
{
    public partial class LibBlockRef
    {
        public string BlockLookup() { throw new System.NotImplementedException(); }
        public global::Siemens.Welrator.PlcLanguages.Public.BlockInterface.LibBlockRef Retrieve(object coreObject) { throw new System.NotImplementedException(); }
        public static global::Siemens.Welrator.PlcLanguages.Public.BlockInterface.LibBlockRef ParseReference(string libElementLookup) { throw new System.NotImplementedException(); }
        public dynamic PartName { get; set; }
        public global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId VersionGuid { get; set; }
        public LibBlockRef(object typeId, object versionGuid, object partName, object version, object compilerSwitch) { }
        public LibBlockRef(global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId refguid, object dataTypeName) { }
        public LibBlockRef(object typeGuid, global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId vg, object partName, object arg3, object compilerSwitch) { }
        public dynamic CompilerSwitch { get; set; }
        public LibBlockRef(global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId versionGuid, string partName, object arg2, string implDetails) { }
        public LibBlockRef(global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId versionGuid, string partName, object arg2, object arg3) { }
    }

}
