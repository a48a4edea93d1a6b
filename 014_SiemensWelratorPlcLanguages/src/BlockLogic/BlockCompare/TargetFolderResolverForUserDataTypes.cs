/*
 * Resolves user data type target folders through the shared base logic, mirroring the source
 * folder path below each scope's ControllerDataTypeFolder.
 */
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class TargetFolderResolverForUserDataTypes : TargetFolderResolverForControllerTargetFolders
    {
        public TargetFolderResolverForUserDataTypes(ICoreExtensionFacade coreExtensionFacade)
            : base("ControllerDataTypeFolder", coreExtensionFacade)
        { }
    }
}
