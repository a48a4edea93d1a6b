/*
 * Expands a selected controller into itself followed by every object linked to it through the
 * inverse target relation, limited to twelve object types. The library-object handler reuses it
 * for controllers found in version parts, master copies and devices.
 */
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Debugging;
using Siemens.Welrator.Lang.Model.ProDiag;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.Model.Structures;

namespace Siemens.Welrator.Lang.Consistency.Commands
{
    internal class CheckRepairSelectedPLC : ConsistencyChecksBase
    {
        internal override string LoggingName { get; set; }

        internal override IList<ICoreObject> HandleSelectedObject(ICoreObject selectedObject)
        {
            LoggingName = selectedObject.GetName() ?? "";
            // The types are resolved through the selected object's own context meta on every call.
            var linkedObjectTypes = GetConsideredLinkedObjectTypes(selectedObject.Context.Meta);
            // The controller comes first, so callers can use Contains on a combined result to
            // detect a controller that has already been expanded.
            var resList = new List<ICoreObject>{selectedObject};
            using (var inverseTargetCompilationUnits = selectedObject.TryGetLinkedObjects(TargetData.InverseTarget, linkedObjectTypes, GetLinkedObjectsFlags.Multitargets))
            {
                // AddRange copies the links before the using block disposes the collection, so the
                // returned list outlives it.
                resList.AddRange(inverseTargetCompilationUnits.Cast < ICoreObject>());
                return resList;
            }
        }

        /// <summary>
        /// Only objects of these twelve types count as belonging to the controller; linked objects
        /// of any other type are left out of its check.
        /// </summary>
        static IObjectTypeInfo[] GetConsideredLinkedObjectTypes(IMetaInfo meta)
        {
            return new[]
                    {
                        meta.GetObjectType(CodeBlockData.FullName),
                        meta.GetObjectType(DataBlockData.FullName),
                        meta.GetObjectType(UserTypeData.FullName),
                        meta.GetObjectType(FunctionBlockTemplateData.FullName),
                        meta.GetObjectType(VarTableData.FullName),
                        meta.GetObjectType(BlockInterfaceContainerBase.FullName),
                        meta.GetObjectType(EAMTZTagData.FullName),
                        meta.GetObjectType(EAMTZTagTableData.FullName),
                        meta.GetObjectType(WelratorConstantTagData.FullName),
                        meta.GetObjectType(UnitData.FullName),
                        meta.GetObjectType(SupervisionContainerData.FullName),
                        meta.GetObjectType(BlockInstSupervisionContainerData.FullName)
                    };
        }
    }
}
