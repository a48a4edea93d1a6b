/*
 * Resolves target folders for program blocks on top of the shared logic keyed to
 * "ProgramBlocksFolder". When the source object's parent is an application resource folder, both
 * roots are first redirected into program units, and the system folder named like that parent
 * under the adjusted target root is returned. This branch runs before the base check for an
 * existing target object. In every other case the base class mirrors the source folder path.
 */
using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using Siemens.Welrator.Lang.ProgUnit.DOLExternal;
using Siemens.Welrator.Lang.Toolbox;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class TargetFolderResolverForBlocks : TargetFolderResolverForControllerTargetFolders
    {
        private readonly IIECPLSystemfolderServiceInternal m_IecplSystemfolderService;

        public TargetFolderResolverForBlocks(IIECPLSystemfolderServiceInternal iecplSystemfolderService, ICoreExtensionFacade coreExtensionFacade) :
            base("ProgramBlocksFolder", coreExtensionFacade)
        {
            if (iecplSystemfolderService == null)
                throw new ArgumentNullException("iecplSystemfolderService");

            m_IecplSystemfolderService = iecplSystemfolderService;
        }

        public override ICoreObject Resolve(ICoreObject sourceRoot, ICoreObject targetRoot, ICoreObject sourceObject, ICoreObject targetObject) {
            ICoreObject adjustedTargetRoot = targetRoot;
            ICoreObject adjustedSourceRoot = sourceRoot;

            ICoreObject parentObject = sourceObject.GetParent();
            if (m_IecplSystemfolderService.IsApplicationResourcefolder(parentObject)) {
                AdjustScopeObjects(sourceObject, ref adjustedSourceRoot, ref adjustedTargetRoot);
                // If a folder of the parent's subtype may not be created here, or the lookup
                // yields null, control falls through to the base resolution with the already
                // adjusted roots.
                if (m_Helper.CanCreateFolder(adjustedTargetRoot, parentObject.GetCoreSubtype())) {
                    ICoreObject resourceFolder = m_IecplSystemfolderService.GetSystemfolder(adjustedTargetRoot, parentObject.GetName());
                    if (resourceFolder != null)
                        return resourceFolder;
                }
            }
            return base.Resolve(adjustedSourceRoot, adjustedTargetRoot, sourceObject, targetObject);
        }
    }
}
