/*
 * Adds assembly-internal metadata queries to the library meta: type info lookup by name within a
 * context, the PLC info container, and a version id's type name.
 */
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.LibraryService;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL
{
    internal interface IPlcLibMetaInternal : IPlcLibMeta
    {
        LcsResourceManager.TypeInfoContainer LookupTypeInfoByName(string typeName, LookupContext context);
        PlcInfoContainer PlcInfo { get; }
        string GetTypeName(PlcLibElementVersionId versionId);
    }
}
