/*
 * Resolves tag table target folders through the shared base logic, mirroring the source folder
 * path below each scope's ControllerTagsFolder.
 */
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class TargetFolderResolverForTagTables : TargetFolderResolverForControllerTargetFolders
    {
        public TargetFolderResolverForTagTables(ICoreExtensionFacade coreExtensionFacade) : base("ControllerTagsFolder", coreExtensionFacade)
        {
        }
    }
}
