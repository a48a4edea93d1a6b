/*
 * Queries that detailed comparison needs about core objects. They cover know-how and system
 * know-how protection, whether two objects match in block type, language and interface, and online
 * tag table support. They also cover library membership and resolving a library type to its inner
 * core object.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;

namespace Siemens.Welrator.Lang.Compare.UI.DetailedCompare
{
    internal interface IDetailedCompareHelper
    {
        bool IsKnowHowProtected(ICoreObject coreObject);

        bool IsSystemKnowHowProtected(ICoreObject coreObject);

        bool BlockTypesAreMatching(ICoreObject left, ICoreObject right);

        bool BlockLanguagesAreMatching(ICoreObject left, ICoreObject right);

        ProgrammingLanguage GetBlockLanguage(ICoreObject coreObject);

        bool IsOnlineTagTable(ICoreObject coreObject);

        bool TargetSupportsOnlineTagTables(ICoreObject coreObject);

        bool AreSameBlockInterface(ICoreObject left, ICoreObject right);

        bool IsFromLibrary(ICoreObject coreObject);

        bool IsSupportedElementFromLibrary(ICoreObject coreObject);

        ICoreObject GetInnerCoreObjectFromLibraryType(ICoreObject coreObject);
    }
}
