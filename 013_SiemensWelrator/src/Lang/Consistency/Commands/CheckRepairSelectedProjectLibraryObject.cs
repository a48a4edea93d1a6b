/*
 * Expands a project-library object into the objects to check. User-type and code-block type
 * objects fan out to their version objects. A version object contributes the controllers its
 * visible parts belong to, plus its categories. Any other object is treated as a master copy,
 * whose parts are routed to the folder, tag-table and controller handlers. Only library objects in
 * the Neutral state contribute, and LoggingName is the object's name or, for a version, its
 * parent's name with the version number.
 */
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.Consistency.Commands
{                    
    internal sealed class CheckRepairSelectedProjectLibraryObject : ConsistencyChecksBase
    {                   
        internal override string LoggingName { get; set; }          
        
        internal override IList<ICoreObject> HandleSelectedObject(ICoreObject selectedObject)
        {
            // The type-object and version-object checks all run first, so only an object matching
            // none of the four library copy types reaches the master-copy path.
            if (selectedObject.IsTypeOf(typeof(UserTypeDataByCopyTypeObject)))
            {                                 
                LoggingName = selectedObject.GetName();                    
                return GetAllSplObjectsFromTypeObject(selectedObject, UserTypeDataByCopyTypeObject.TypeObjectToVersionObject); 
            }
            if (selectedObject.IsTypeOf(typeof(UserTypeDataByCopyVersionObject)))
            {
                LoggingName = GetLoggingNameForVersionObject(selectedObject);
                return GetAllSplObjectsFromVersionObject(selectedObject);
            }
            if (selectedObject.IsTypeOf(typeof(CodeBlockDataByCopyTypeObject)))
            {                                   
                LoggingName = selectedObject.GetName();                     
                return GetAllSplObjectsFromTypeObject(selectedObject, CodeBlockDataByCopyTypeObject.TypeObjectToVersionObject);
            }
            if (selectedObject.IsTypeOf(typeof(CodeBlockDataByCopyVersionObject)))
            {
                LoggingName = GetLoggingNameForVersionObject(selectedObject);
                return GetAllSplObjectsFromVersionObject(selectedObject);
            }
                LoggingName = selectedObject.GetName();
                return GetAllSplObjectsFromMasterCopy(selectedObject);          
        }                

        /// <summary>
        /// Walks the given type-to-version relation; a version with no library attributes, or in
        /// any state other than Neutral, is skipped.
        /// </summary>
        static IList<ICoreObject> GetAllSplObjectsFromTypeObject (ICoreObject selectedObject, RelationId typeObjectToVersionObject)
        {
            var resultList = new List<ICoreObject>();
            foreach (var coreObject in selectedObject.EnumerateLinkedObjects(typeObjectToVersionObject))
            {
                var attr = coreObject.TryGetAttributeSet<ICoreLibObjectAttributes>();
                if (attr != null && attr.State == CoreLibObjectState.Neutral)
                {
                    resultList.AddRange(GetAllSplObjectsFromVersionObject(coreObject));
                }
            }
            return resultList;
        }

        /// <summary>
        /// A version that is not Neutral, or has no library attributes, yields an empty list, with
        /// no categories either.
        /// </summary>
        static IList<ICoreObject> GetAllSplObjectsFromVersionObject(ICoreObject selectedObject)
        {
            var resultList = new List<ICoreObject>();                 
            var verAttr = selectedObject.TryGetAttributeSet<ICoreLibObjectAttributes>();
            if (verAttr != null && verAttr.State == CoreLibObjectState.Neutral)
            {      
                foreach (var coreObject in selectedObject.EnumerateLinkedObjects(CoreLibraryObject.VisibleParts))
                {
                    if (coreObject != null)
                    { 
                        // Each visible part is mapped to the objects it belongs to, and each of
                        // those is expanded as a controller.
                        foreach (var belongsToObjectCore in coreObject.EnumerateLinkedObjects(BaseSWObjectData.BelongsTo))
                        {
                            // The controller handler puts the controller first in its result, so
                            // if two parts belong to the same controller, the second finds it
                            // through Contains and it is expanded only once.
                            if (belongsToObjectCore != null && !resultList.Contains(belongsToObjectCore))
                            {
                                var subHandler = new CheckRepairSelectedPLC();
                                resultList.AddRange(subHandler.HandleSelectedObject(belongsToObjectCore));
                            }
                        }
                    }
                }
                // Categories are added after the expanded controllers.
                resultList.AddRange(selectedObject.EnumerateLinkedObjects(CoreDataContainer.Categories));
            }
            return resultList;
        }

        static IList<ICoreObject> GetAllSplObjectsFromMasterCopy(ICoreObject selectedObject)
        {
            var resultList = new List<ICoreObject>();           

            // Each visible part is routed by type: folders, devices, tag tables and controllers
            // are expanded, and any other part is kept as it is.
            foreach (var coreObject in selectedObject.EnumerateLinkedObjects(LibraryMasterCopyData.VisibleParts))
            {
                if (coreObject.IsTypeOf(typeof(FolderData)))
                {
                    // A folder with a target is expanded in full; a folder without one contributes
                    // only the controllers of devices found in its recursive contents.
                    if (coreObject.GetTarget() != null)
                    {
                        var subHandler = new CheckRepairSelectedFolder();
                        resultList.AddRange(subHandler.HandleSelectedObject(coreObject));
                    }
                    else
                    {
                        var SubCoreObjects = new CheckRepairSelectedFolder().HandleSelectedObject(coreObject);
                        foreach (var subCoreObject in SubCoreObjects)
                        {
                            // Every non-device object from the targetless folder's contents is
                            // dropped.
                            if (subCoreObject.IsTypeOf(typeof(DeviceData)))
                            {
                                resultList.AddRange(GetSplObjectsFromDevice(subCoreObject));
                            }
                        }
                    }
                }
                else if (coreObject.IsTypeOf(typeof(DeviceData)))
                {
                    resultList.AddRange(GetSplObjectsFromDevice(coreObject));
                }
                else if (coreObject.IsTypeOf(typeof(EAMTZTagTableData)))
                {
                    var subHandler = new CheckRepairSelectedTagTable();
                    resultList.AddRange(subHandler.HandleSelectedObject(coreObject));
                }
                else if (coreObject.IsTypeOf(ControllerTargetData.FullName))
                {
                    var subHandler = new CheckRepairSelectedPLC();
                    resultList.AddRange(subHandler.HandleSelectedObject(coreObject));
                }
                else
                {
                    // A part of any other type is checked itself, without expansion.
                    resultList.Add(coreObject);
                }
            }
            // The master copy's categories are appended last.
            resultList.AddRange(selectedObject.EnumerateLinkedObjects(CoreDataContainer.Categories));
            return resultList;
        }

        /// <summary>
        /// Builds "parent [V major.minor.build]"; a parent named Motor at version 1.2.0 gives
        /// "Motor [V 1.2.0]", and without version info the name is empty.
        /// </summary>
        static string GetLoggingNameForVersionObject(ICoreObject coreObject)
        {
            var verInfo = coreObject.TryGetAttributeSet<IVersionInfo>();
            if (verInfo != null)
            {                                                            
                return coreObject.GetParent().GetName() + " " + "[V " + verInfo.Version.Major + "." + verInfo.Version.Minor + "." + verInfo.Version.Build + "]";
            }
            return string.Empty;
        }
        
        /// <summary>
        /// Only device items that are controllers are expanded; every other device item is left
        /// out.
        /// </summary>
        static IList<ICoreObject> GetSplObjectsFromDevice(ICoreObject device)
        {
            IList<ICoreObject> resultList = new List<ICoreObject>();
            foreach (var coreObject in device.EnumerateLinkedObjects(DeviceData.DeviceItems))
            {
                if (coreObject.IsTypeOf(typeof(ControllerTargetData)))
                {
                    var subHandler = new CheckRepairSelectedPLC();
                    resultList.AddRange(subHandler.HandleSelectedObject(coreObject));
                }
            }
            
            return resultList;
        }
    }
}
