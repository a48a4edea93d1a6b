/*
 * Expands a selected tag table into the table itself followed by every object linked through its
 * content relation.
 */
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;

namespace Siemens.Welrator.Lang.Consistency.Commands
{
    internal class CheckRepairSelectedTagTable : ConsistencyChecksBase
    {

        internal override string LoggingName { get; set; }

        internal override IList<ICoreObject> HandleSelectedObject(ICoreObject selectedObject)
        {
            LoggingName = selectedObject.GetName() ?? "";
            var resList = new List<ICoreObject>{selectedObject};
            using (var inverseTargetCompilationUnits = selectedObject.TryGetLinkedObjects(TagTableData.Content, GetLinkedObjectsFlags.Multitargets))
            {
                // A null link collection leaves only the table in the result; otherwise the links
                // are copied before the collection is disposed.
                if (inverseTargetCompilationUnits != null)
                    resList.AddRange(inverseTargetCompilationUnits.Cast < ICoreObject>());
                return resList;
            }
        }
    }
}
