// Own types of the part (Siemens.Welrator.Lang.Types.DOLInternal.TypeSystem): only the members the parts call.
namespace Siemens.Welrator.Lang.Types.DOLInternal.TypeSystem
{
    public partial interface IPlcLibGenerationSupport
    {
        /// <summary>
        /// Finds a part by its name alone; Lookup below also narrows the search by element version
        /// id.
        /// </summary>
        global::Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject LookupByName(string partName);
        /// <summary>
        /// Takes a block-logic object and returns the library element it is registered as.
        /// </summary>
        global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.IPlcLibElement RegisterLibElement(global::Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject libElement);
        /// <summary>
        /// Resolves a part within one element version, given both the version id and the part name.
        /// </summary>
        global::Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject Lookup(global::Siemens.Welrator.Lang.PlcLibrary.DOLExternal.PlcLibElementVersionId versionId, string partName);
    }

}
