/*
 * Narrows the project-wide collection to the objects of the selected library. It runs the project
 * handler, then keeps only the objects whose environment chain reaches the selection.
 */
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.Consistency.Commands
{
    internal class CheckRepairSelectedProjectlibrary : ConsistencyChecksBase
    {
        internal override string LoggingName { get; set; }

        internal override IList<ICoreObject> HandleSelectedObject(ICoreObject selectedObject)
        {
            LoggingName = selectedObject.GetName() ?? "";
            return new CheckRepairSelectedProject().HandleSelectedObject(selectedObject).Where(
                coreObject => ObjectLivesInSameEnvironment(coreObject, selectedObject)).ToList();
        }

        bool ObjectLivesInSameEnvironment(ICoreObject coreObject, ICoreObject environmentObject)
        {
                // special case: LibraryLocationBlockInterfaces have no environment but must be allowed
                // when validating the corresponding library
                if (coreObject.IsExactTypeOf(LibraryBlockInterfaceContainer.TypeId)
                    && environmentObject.IsExactTypeOf(LibraryData.TypeId))
                {
                    return true;
                }

                // Climbs the environment chain from the object upward until it meets the selected
                // object or runs out; for an object in environment E whose own environment is
                // library L, the match comes on the second step.
                for (var environment = coreObject.GetCoreAttributes().Environment;
                    environment  != null;
                        environment = environment.GetCoreAttributes().Environment)
                {
                    if (environment.Equals(environmentObject)) return true;
                }
            // An object with no environment, or whose chain never reaches the selection, is
            // dropped.
            return false;
        }
    }
}
