/*
 * Resolves program unit target folders by mirroring the source folder path below each scope's
 * ProgramUnitsFolder, using the shared base logic unchanged.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class TargetFolderResolverForProgramUnits : TargetFolderResolverForControllerTargetFolders
    {
        public TargetFolderResolverForProgramUnits(ICoreExtensionFacade coreExtensionFacade)
            : base("ProgramUnitsFolder", coreExtensionFacade)
        { }
    }
}
