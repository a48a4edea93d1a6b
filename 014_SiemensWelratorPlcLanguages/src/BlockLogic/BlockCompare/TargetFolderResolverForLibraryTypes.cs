/*
 * Chooses the system folder that receives a library type or master copy in a target. The source
 * object is first reduced to the visible part of its default version or of a monolithic master
 * copy, and then matched by kind. Blocks, class data and code block types go to the program blocks
 * folder; data types to the data type folder; technological objects to the technological parameter
 * folder; units to the program units folder. Tag tables go to the first linked folder with the
 * ControllerTagsFolder subtype. No folder is created, and unmatched kinds yield null.
 */
using System;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.FLDiagram;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.DocMgmt;
using Siemens.Welrator.Lang.ProgUnit;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Automation.DomainServices.ProgUnit;
using Siemens.Welrator.Lang.SwUnitLib;
using Siemens.Welrator.Lang.UDT;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal class TargetFolderResolverForLibraryTypes : ITargetFolderResolver
    {
        private readonly IIECPLSystemfolderServiceInternal m_IecplSystemfolderService;
        private readonly IIecplFacade m_IecplFacade;
        private Helper m_Helper;

        public TargetFolderResolverForLibraryTypes(IIECPLSystemfolderServiceInternal iecplSystemfolderService,
                                                   IIecplFacade iecplFacade)
        {
            if (iecplFacade == null)
                throw new ArgumentNullException("iecplFacade");

            m_IecplSystemfolderService = iecplSystemfolderService;
            m_IecplFacade = iecplFacade;
            m_Helper = new Helper();
        }

        public ICoreObject Resolve(ICoreObject sourceRoot, ICoreObject targetRoot, ICoreObject sourceObject, ICoreObject targetObject) {
            if (sourceRoot == null)
                throw new ArgumentNullException("sourceRoot");
            if (targetRoot == null)
                throw new ArgumentNullException("targetRoot");
            if (sourceObject == null)
                throw new ArgumentNullException("sourceObject");

            // The constructor accepts a null service, and in that case no folder can be resolved.
            if (m_IecplSystemfolderService == null)
                return null;

            // Get main library version or monolith
            if (m_Helper.IsLibraryTypeData(sourceObject))
            {
                // A library type is replaced by its default version, which the next check reduces
                // to its main visible part.
                sourceObject = m_Helper.GetDefaultVersionOfLibraryType(sourceObject);
            }

            // A null from the previous step fails this check and goes to the master-copy branch.
            if (sourceObject != null && m_Helper.IsLibraryVersionData(sourceObject))
            {
                sourceObject = IecplLibraryTypeHelper.GetMainVisiblePartOfVersionCoreObject(sourceObject);
            }
            else
            {
                sourceObject = IecplLibraryTypeHelper.GetVisiblePartOfMonoMasterCopy(sourceObject);
            }

            // Get folder
            if (m_Helper.IsInsideUnit(targetObject))
            {
                // When the target object lies inside a program unit, that unit replaces
                // targetRoot, so the system folder is looked up within the unit.
                targetRoot = UnitUtilities.GetContainingProgramUnit(targetObject);
            }

            ICoreObject targetFolder = null;
            if (m_Helper.IsBlock(sourceObject) ||
                m_Helper.IsClassData(sourceObject) ||
                m_Helper.IsLibraryTypeCodeBlock(sourceObject))
            {
                targetFolder = m_IecplSystemfolderService.GetSystemfolder(targetRoot, "ProgramBlocksFolder");
            }
            else if (m_Helper.IsUdt(sourceObject) || m_Helper.IsLibraryTypeUdt(sourceObject))
            {
                targetFolder = m_IecplSystemfolderService.GetSystemfolder(targetRoot, "ControllerDataTypeFolder");
            }
            else if (m_Helper.IsDocument(sourceObject) || m_Helper.IsLibraryVersionDocument(sourceObject))
            {
                // Documents get a folder only when the target root is a unit; otherwise the result
                // stays null.
                if (targetRoot.IsTypeOf(Siemens.Welrator.Lang.Model.ProgUnit.UnitData.FullName))
                {
                    targetFolder = m_IecplSystemfolderService.GetSystemfolder(targetRoot, "ControllerDataTypeFolder");
                }
            }
            else if (m_Helper.IsTechnologicalObject(sourceObject))
            {
                targetFolder = m_IecplSystemfolderService.GetSystemfolder(targetRoot, "TechnologicalParamFolder");
            }
            else if (m_Helper.IsTagTable(sourceObject))
            {
                // Tag tables bypass the system folder service. The target root is turned into its
                // core object, and its Folders links are scanned by attribute subtype.
                ICoreObject coreObject = m_IecplFacade.GetCoreObjectFromBrowsable(targetRoot as IBrowsable, true);
                using (ICoreObjectCollection tagfolders = coreObject.GetLinkedObjects(ControllerTargetData.Folders, GetLinkedObjectsFlags.ClearChildForeign))
                {
                    for (Int32 i = 0; i < tagfolders.Count; ++i)
                    {
                        ICoreObject folder = tagfolders[i];
                        ICoreAttributes currentAttributes = folder.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes;
                        // Folders without core attributes are skipped, and the first match ends
                        // the scan.
                        if (currentAttributes != null && currentAttributes.Subtype.Equals("ControllerTagsFolder"))
                        {
                            targetFolder = folder;
                            break;
                        }
                    }
                }
            }
            else if (m_Helper.IsUnit(sourceObject))
            {
                targetFolder = m_IecplSystemfolderService.GetSystemfolder(targetRoot, "ProgramUnitsFolder");
            }

            return targetFolder;
        }
    }
}
