/*
 * Ensures that the system data types a library-derived user type or FB template depends on are
 * present in the PLC. CanDo admits such objects only when they look like system library elements,
 * meaning a non-empty version or type-object GUID or a DerivedFrom value. In check mode, Do
 * collects the externals of the current library interface and looks each one up from the target
 * root. In repair mode, it copies each missing library type, found by VersionId, into the
 * SystemDataTypeFolder of the target's PLC data types folder. The library service comes in through
 * the constructor and is used only by the repair path.
 */
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices.Interfaces;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.Lang.PLInternal.BlockInterface;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks {
    internal class CheckRepairMissingLibElements : CheckAndRepairBase {
        private readonly IPLCLibraryServiceInternal m_LibService;

        internal CheckRepairMissingLibElements(IPLCLibraryServiceInternal libService) {
            m_LibService = libService;
        }

        internal override bool CanDo(ISplObjectInfo splObject) {
            // The null-conditional means a null splObject, or one with no CoreObj, yields false
            // before any other test.
            var coreObject = splObject?.CoreObj;

            if (coreObject == null) {
                return false;
            }

            if (splObject.TypeCategory == Category.Libraries)
                return false;
            if (IsSystemLibraryEnvironment(splObject))
                return false;
            if (!(splObject.CoreObj.IsTypeOf(UserTypeData.FullName) || splObject.CoreObj.IsTypeOf(FunctionBlockTemplateData.FullName)))
                return false;

            return IsSystemLibraryElement(splObject.CoreObj);
        }

        internal override bool Do(ICoreObject splObject, bool repair, MxCheckAndRepairLogger logger, ICheckConsistencyService service) {
            if (repair) {
                Repair(splObject, logger);
            } else {
                IEnumerable<ICoreObject> dependentElements = GetDependentElements(splObject);
                if (!Check(splObject.GetTarget(), dependentElements, logger)) {
                    return false;
                }
            }
            // ReportSuccess runs after every repair and after a check that found nothing missing.
            logger.ReportSuccess();
            return true;
        }

        private void Repair(ICoreObject splObject, MxCheckAndRepairLogger logger) {
            var target = splObject.GetTarget();
            // Each element from EnumerateDependentLibElementsToCopyToPlc gets a success log entry
            // after its RepairDependencies call.
            foreach (var missing in InterfaceModelHelper.EnumerateDependentLibElementsToCopyToPlc(splObject)) {
                RepairDependencies(target, missing);
                logger.LogRepairSuccess_MissingDependentSystemDataTypes(missing.GetName());
            }
        }

        private static bool Check(ICoreObject target, IEnumerable<ICoreObject> objectsToCheck, MxCheckAndRepairLogger logger) {
            var success = true;
            // The loop does not stop at the first gap, so every missing element is logged by its
            // PartName, and a single miss makes the result false.
            foreach (ICoreObject objectToCheck in objectsToCheck) {
                if (InterfaceModelHelper.GetLibElementFromRoot(objectToCheck, target) == null) {
                    logger.LogCheckError_MissingDependentSystemDataTypes(
                        objectToCheck.GetAttributeSet<IInterfaceLibraryData>().PartName);
                    success = false;
                }
            }

            return success;
        }

        private void RepairDependencies(ICoreObject target, ICoreObject objectToCheck) {
            var targetFolder =
                target.GetPlcDataTypesFolder().FindBySubType(FolderData.AggregatedElements,
                                                             "SystemDataTypeFolder");
            // Without a SystemDataTypeFolder under the PLC data types folder, the method returns
            // without copying anything.
            if (targetFolder == null)
                return;

            // The library type is located by the dependent element's VersionId, scoped to the
            // target; when none is found, nothing is copied.
            var libUdt = m_LibService.FindPlcTypeByVersionGuid(objectToCheck.GetAttributeSet<ICoreTypeObjectAttributes>().VersionId, target);

            if (libUdt != null) {
                m_LibService.CopyPlcLibraryObjectToProject(libUdt, targetFolder);
            }
        }

        private static IEnumerable<ICoreObject> GetDependentElements(ICoreObject element) {
            ICoreObject iface = element.GetLinkedObject(BlockInterfaceBaseData.CurrentLibraryInterface);
            // Without a CurrentLibraryInterface link, the list of dependents is empty and Check
            // passes.
            if (iface != null) return InterfaceModelHelper.EnumerateAllExternals(iface);
            return Enumerable.Empty<ICoreObject>();
        }

        private static bool IsSystemLibraryElement(ICoreObject coreObject) {
            // Versionheader.. this are no dependents
            if (coreObject.GetAttributeSet<ICoreTypeObjectAttributes>().VersionId != System.Guid.Empty ||
                coreObject.GetAttributeSet<ICoreTypeObjectAttributes>().TypeObjectId != System.Guid.Empty) {
                // Either GUID being non-empty is enough; only when both are empty does DerivedFrom
                // decide.
                return true;
            }

            return coreObject.GetAttributeSet<ICoreAttributes>().DerivedFrom != null;
        }
    }
}
