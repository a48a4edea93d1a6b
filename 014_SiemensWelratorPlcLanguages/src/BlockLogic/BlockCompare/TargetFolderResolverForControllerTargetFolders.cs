/*
 * Maps a source object onto a folder in a target scope by mirroring the folder path between the
 * object and a root folder of a fixed type, which each subclass passes in. Resolve returns the
 * parent of a live target object at once. Otherwise AdjustScopeObjects may swap both roots for
 * program units, the typed root folder is found on each side, the chain of source folder names and
 * subtypes is collected, and that chain is walked in the target, reusing or creating folders
 * through Helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics.System;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.ProgUnit.DOLExternal;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Automation.DomainServices.ProgUnit;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal abstract class TargetFolderResolverForControllerTargetFolders : ITargetFolderResolver
    {
        private const GetLinkedObjectsFlags SnapshotNoTRefs = GetLinkedObjectsFlags.External | GetLinkedObjectsFlags.Literal;
        private readonly string m_FolderType;
        private readonly ICoreExtensionFacade m_CoreExtensionFacade;
        protected Helper m_Helper;

        protected TargetFolderResolverForControllerTargetFolders(string folderType, ICoreExtensionFacade coreExtensionFacade)
        {
            if (folderType == null)
                throw new ArgumentNullException("folderType");
            if (coreExtensionFacade == null)
                throw new ArgumentNullException("coreExtensionFacade");

            m_FolderType = folderType;
            m_CoreExtensionFacade = coreExtensionFacade;
            m_Helper = new Helper();
        }

        /// <summary>
        /// When the target scope offers an ISplSwUnitManager and the source object is not itself an
        /// ISplSwUnit, the source scope becomes the unit that contains the source object. The
        /// target scope becomes the target unit of the same name, which is created with the current
        /// OS user as author if it is missing. If the containing unit has no name, only the source
        /// scope moves. Without a manager, neither scope changes.
        /// </summary>
        protected void AdjustScopeObjects(ICoreObject sourceObject, ref ICoreObject sourceScope, ref ICoreObject targetScope)
        {
            if (sourceObject == null)
                throw new ArgumentNullException("sourceObject");
            if (sourceScope == null)
                throw new ArgumentNullException("sourceScope");
            if (targetScope == null)
                throw new ArgumentNullException("targetScope");

            ISplSwUnitManager splSwUnitManger = m_CoreExtensionFacade.GetUnitService<ISplSwUnitManager>(targetScope);
            if (splSwUnitManger != null && m_CoreExtensionFacade.GetUnitService<ISplSwUnit>(sourceObject) == null)
            {
                ICoreObject containingUnit = UnitUtilities.GetContainingProgramUnit(sourceObject);
                String unitName = m_CoreExtensionFacade.GetUnitService<ISplSwUnit>(containingUnit)?.Name;
                if (unitName != null)
                {
                    ICoreObject addedProgramUnit = splSwUnitManger.FindUnit(unitName)?.CoreObject;
                    if (addedProgramUnit == null)
                    {
                        ISplSwUnit programUnit = splSwUnitManger.CreateUnit(unitName, 0, null);
                        programUnit.Author = Environment.UserName;
                        addedProgramUnit = programUnit.CoreObject;
                    }
                    targetScope = addedProgramUnit;
                }
                sourceScope = containingUnit;
            }
        }

        public virtual ICoreObject Resolve(ICoreObject sourceRoot, ICoreObject targetRoot, ICoreObject sourceObject, ICoreObject targetObject) {
            // An undeleted target object already sits in its folder, so its parent is returned
            // without touching the scopes or creating anything.
            if (targetObject != null && !targetObject.IsDeleted)
                return targetObject.GetParent();

            ICoreObject adjustedTargetRoot = targetRoot;
            ICoreObject adjustedSourceRoot = sourceRoot;
            AdjustScopeObjects(sourceObject, ref adjustedSourceRoot, ref adjustedTargetRoot);

            // The source folder bounds the upward path walk, and the target folder is where the
            // rebuilding starts.
            ICoreObject sourceRootFolder = m_Helper.GetSubFolderByType(adjustedSourceRoot, m_FolderType);
            ICoreObject targetRootFolder = m_Helper.GetSubFolderByType(adjustedTargetRoot, m_FolderType);
            IEnumerable<Tuple<string, string>> sourceFolderHierarchy = GetSourceFolderHierarchy(sourceRootFolder, sourceObject);

            return CreateTargetFolderHierarchy(targetRootFolder, sourceFolderHierarchy);
        }

        /// <summary>
        /// Descends one level per name/subtype pair from outermost to innermost and returns the
        /// innermost folder, or targetRootFolder itself when the hierarchy is empty. Example: for
        /// the source path Root/A/B, it finds or creates A under the target root, then B under A,
        /// and returns B.
        /// </summary>
        private ICoreObject CreateTargetFolderHierarchy(ICoreObject targetRootFolder, IEnumerable<Tuple<string, string>> sourceFolderHierarchy)
        {
            ICoreObject currentTargetFolder = targetRootFolder;
            foreach (Tuple<string, string> folderData in sourceFolderHierarchy)
            {
                // Only the name is compared, so a same-named folder with a different subtype is
                // reused.
                ICoreObject subFolder = GetChildFolderByName(currentTargetFolder, folderData.Item1);
                if (subFolder != null)
                    currentTargetFolder = subFolder;
                else
                {
                    currentTargetFolder = m_Helper.CreateFolder(currentTargetFolder, folderData.Item1, folderData.Item2);
                    if (currentTargetFolder == null)
                        return null;  // We may not create folders at this point because there is no version management in Engineering
                }
            }
            return currentTargetFolder;
        }

        /// <summary>
        /// Returns the first FolderData child whose name matches by ordinal, case-sensitive
        /// comparison, or null; the result is taken before the collection is disposed.
        /// </summary>
        private static ICoreObject GetChildFolderByName(ICoreObject parent, string folderName)
        {
            using (ICoreObjectCollection childCoreObjectCollection = parent.GetLinkedObjects(CoreObject.Children, SnapshotNoTRefs))
            {
                return childCoreObjectCollection.Cast<ICoreObject>().FirstOrDefault(x => x.IsTypeOf(typeof(FolderData)) && String.Equals(x.GetName(), folderName));
            }
        }

        /// <summary>
        /// Pushes each ancestor from the parent up to, but not including, sourceRootFolder, or up
        /// to the top when that folder is never reached. The stack enumerates last-pushed first, so
        /// for Root/A/B/obj it pushes B then A and yields A, B.
        /// </summary>
        private static IEnumerable<Tuple<string, string>> GetSourceFolderHierarchy(ICoreObject sourceRootFolder, ICoreObject sourceObject)
        {
            Stack<Tuple<string, string>> s = new Stack<Tuple<string, string>>();
            for (ICoreObject current = sourceObject.GetParent(); current != null && current != sourceRootFolder; current = current.GetParent())
            {
                s.Push(new Tuple<string, string>(current.GetName(), current.GetCoreSubtype()));
            }
            return s;
        }
    }
}
