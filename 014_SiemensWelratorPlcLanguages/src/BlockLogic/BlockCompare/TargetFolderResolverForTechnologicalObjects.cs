/*
 * Resolves technological object target folders through the shared base logic, mirroring the source
 * folder path below each scope's TechnologicalParamFolder.
 */
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class TargetFolderResolverForTechnologicalObjects : TargetFolderResolverForControllerTargetFolders
    {
        public TargetFolderResolverForTechnologicalObjects(ICoreExtensionFacade coreExtensionFacade) : base("TechnologicalParamFolder", coreExtensionFacade)
        {
        }
    }
}
