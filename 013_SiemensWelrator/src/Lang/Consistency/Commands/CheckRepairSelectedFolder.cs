/*
 * Turns a selected folder into a flat list of objects to check. The folder's subtype prefix picks
 * the path. Library type and master-copy system folders keep only library type, version and
 * master-copy objects and expand each through the library-object handler. Controller tags folders
 * pass every contained object to the tag-table handler. Any other folder yields its recursive
 * contents, and GetAllAggregatedObjects supplies those contents on all three paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Model;
using Siemens.Automation.DomainModel;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.PlcLanguages.Utilities;

namespace Siemens.Welrator.Lang.Consistency.Commands
{
    internal class CheckRepairSelectedFolder : ConsistencyChecksBase
    {
        internal override string LoggingName { get; set; }

        internal override IList<ICoreObject> HandleSelectedObject(ICoreObject selectedObject)
        {
            LoggingName = selectedObject.GetName() ?? "";

            var sub =  selectedObject.GetAttributeSet<ICoreAttributes>().Subtype;
            // This is a prefix match, so any subtype that begins with one of these names takes
            // this path.
            if (sub.StartsWith("LibraryTypeSystemFolder") ||
                sub.StartsWith("LibraryMasterCopySystemFolder"))
            {
                IList<ICoreObject> retList = new List<ICoreObject>();
                var subHandler = new CheckRepairSelectedProjectLibraryObject();
                var objCol = new List<ICoreObject>(GetAllAggregatedObjects(selectedObject));
                foreach (var coreObject in objCol)
                {
                    if (IsRelevantProjectLibraryObject(coreObject))
                        retList.AddRange(subHandler.HandleSelectedObject(coreObject));  
                }
                return retList;
            }
            // No type filter applies here: each contained object goes to the tag-table handler,
            // which returns that object followed by its content links.
            if (sub.StartsWith("ControllerTagsFolder"))
            {
                IList<ICoreObject> retList = new List<ICoreObject>();
                var subHandler = new CheckRepairSelectedTagTable();
                var objCol = new List<ICoreObject>(GetAllAggregatedObjects(selectedObject));
                foreach (var coreObject in objCol)
                    retList.AddRange(subHandler.HandleSelectedObject(coreObject));
                return retList;
            }
            return GetAllAggregatedObjects(selectedObject);
        }

        /// <summary>
        /// Walks the tree depth-first, replacing folders and units with their contents and also
        /// keeping each unit itself; a folder holding block B and a unit U with child C gives [B,
        /// U, C].
        /// </summary>
        private IList<ICoreObject> GetAllAggregatedObjects(ICoreObject selectedObject)
        {
            var resultList = new List<ICoreObject>();
            // Compares the exact type name, so only an object of exactly the unit type is added
            // and walked through UnitData.Children; every other object uses the folder aggregation
            // relation.
            var objAddFlags = selectedObject.GetObjectType().FullName == UnitData.FullName;
            if (objAddFlags)
            {
                     resultList.Add(selectedObject);    
            }

            using (var containedObjects = selectedObject.GetLinkedObjects(objAddFlags ?  UnitData.Children: FolderData.AggregatedElements))
            {
                if (containedObjects == null) return new List<ICoreObject>();
                var coreObjects = new List<ICoreObject>(containedObjects.ToArray());

                foreach (var coreObject in coreObjects)
                    if (coreObject.IsTypeOf(FolderData.FullName) ||
                        coreObject.IsTypeOf(UnitData.FullName))
                        resultList.AddRange(GetAllAggregatedObjects(coreObject));
                    else
                        resultList.Add(coreObject);
            }
            return resultList;
        }

        /// <summary>
        /// Matches against five library types with IsTypeOf; anything else found under a library
        /// system folder is skipped.
        /// </summary>
        public bool IsRelevantProjectLibraryObject(ICoreObject coreObject)
        {
            if (coreObject.IsTypeOf(CodeBlockDataByCopyTypeObject.FullName)
                || coreObject.IsTypeOf(CodeBlockDataByCopyVersionObject.FullName)
                || coreObject.IsTypeOf(UserTypeDataByCopyTypeObject.FullName)
                || coreObject.IsTypeOf(UserTypeDataByCopyVersionObject.FullName)
                || coreObject.IsTypeOf(LibraryMasterCopyData.FullName))
            {
                return true;
            }
            return false;
        }
    }
}
