/*
 * Removes or reports program information result and source objects whose environment should not
 * hold them. CanDo selects those objects outside library and system library contexts. Do asks
 * DoCheckRepairProgramInformationObject about the object's environment; on true, repair deletes
 * the object and logs success, while check mode logs an error and fails. The decision depends on
 * the environment type. By-copy version objects of code blocks or user types always qualify, and
 * library master copies are judged from their SharedRawData XML. Any other environment keeps the
 * object.
 */
using System;
using System.IO;
using System.Xml;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks {
    internal class CheckRepairProgramInformationObject: CheckAndRepairBase {
        internal override bool CanDo(ISplObjectInfo splObject) {
            if ((splObject.TypeCategory == Category.Libraries))
                return false;
            if (IsSystemLibraryEnvironment(splObject))
                return false;
            var coreObject = splObject.CoreObj;
            if (coreObject.IsTypeOf(ProgramInformationResultData.FullName) ||
                coreObject.IsTypeOf(ProgramInformationSourceData.FullName))
                return true;
            return false;
        }

        internal override bool Do(ICoreObject coreObject, bool repair, MxCheckAndRepairLogger logger, ICheckConsistencyService service) {
            // The environment is read before any deletion, because the decision depends on the
            // parent and not on the object itself.
            var environment = coreObject.GetEnvironment();

            if (DoCheckRepairProgramInformationObject(environment)) {
                if (repair) {
                    coreObject.Delete();
                    logger.LogRepairSuccess_ProgramInformationObjectExists("'" + coreObject.GetObjectType().Name + "'");
                } else {
                    logger.LogCheckError_ProgramInformationObjectExists("'" + coreObject.GetObjectType().Name + "'");
                    return false;
                }
            }

            // Repair mode and objects that need no action both return true.
            return true;
        }

        /// <summary>
        /// Checks if the program information object does contain HW data. Such an object is not possible and must be deleted.
        /// </summary>
        /// <param name="environmentObject">The environment of the program information object.</param>
        /// <returns>True if the program information object must be deleted.</returns>
        private bool DoCheckRepairProgramInformationObject(ICoreObject environmentObject) {
            IObjectTypeInfo objectEnvironment = environmentObject.GetObjectType();
            if (objectEnvironment.IsTypeOf(CodeBlockDataByCopyVersionObject.FullName) ||
                objectEnvironment.IsTypeOf(UserTypeDataByCopyVersionObject.FullName))
                return true;

            // Environments that are not library master copies are left alone.
            if (!objectEnvironment.IsTypeOf(LibraryMasterCopyData.FullName))
                return false;

            // 1. Check SharedRawData of ICoreLibMasterCopyAttributes for HW substructures
            var rawData = environmentObject.GetAttributeSet<ICoreLibMasterCopyAttributes>().SharedRawData;

            // A master copy with null or empty SharedRawData counts as one whose object must be
            // removed.
            if (string.IsNullOrEmpty(rawData))
                return true;

            // The reader moves node by node, and only TypeDescriptor elements with a non-empty
            // typeName are tested; the first matching prefix returns false, which keeps the
            // object. If no descriptor matches, the loop ends and the method returns true.
            var reader = XmlReader.Create(new StringReader(rawData));
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "TypeDescriptor")
                {
                    string typeName = reader.GetAttribute("typeName");
                    if (!String.IsNullOrEmpty(typeName))
                    {
                        if (typeName.StartsWith("Siemens.Automation.DomainModel.FolderData.DeviceGroupFolder"))
                            return false;
                        // Prefix tests use StartsWith, so derived type names under
                        // DeviceData.FullName also match; for example, a descriptor whose typeName
                        // begins with that name keeps the object.
                        if (typeName.StartsWith(DeviceData.FullName))
                            return false;
                        
                        // might not really be these rack objects since our functionality is stored in the plcprogram, but thats part of it
                        if (typeName.StartsWith(S7ControllerTargetData.FullName))
                            return false;
                        // The rack prefixes are built by appending ".S7300.Rack" or ".S7400.Rack"
                        // to DeviceItemData.FullName, so other device items under that name do not
                        // match.
                        if (typeName.StartsWith(DeviceItemData.FullName + ".S7300.Rack"))
                            return false;
                        if (typeName.StartsWith(DeviceItemData.FullName + ".S7400.Rack"))
                            return false;
                    }
                }
            }
            return true;
        }
    }
}
