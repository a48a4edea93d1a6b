using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.DomainServices.ProgUnit;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.NameService;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>Name checks across the program units of a PLC before the compare sync copies objects into it.</summary>
    public partial class UnitCompareHelper
    {
        /// <summary>
        /// An object of the given types on the target PLC that has the block's name and lies in a program unit other than the
        /// block's; none when the block lies in no unit.
        /// </summary>
        public ICoreObject BlockNameExistsInOtherUnitOnTarget(ICoreObject block, ICoreObject target, INameService nameService,
            IObjectTypeInfo[] objectTypes, IAttributeInfo nameAttributeInfo)
        {
            ICoreObject unit = UnitUtilities.GetContainingProgramUnit(block);
            if (unit == null || target == null)
            {
                return null;
            }

            return Descendants(target).FirstOrDefault(candidate =>
                string.Equals(candidate.GetName(), block.GetName(), StringComparison.OrdinalIgnoreCase)
                && objectTypes.Any(type => type != null && candidate.GetObjectType()?.FullName == type.FullName)
                && UnitUtilities.GetContainingProgramUnit(candidate) is ICoreObject candidateUnit
                && !string.Equals(candidateUnit.GetName(), unit.GetName(), StringComparison.OrdinalIgnoreCase));
        }

        private static IEnumerable<ICoreObject> Descendants(ICoreObject parent)
        {
            foreach (ICoreObject child in (IEnumerable<ICoreObject>)parent.GetChildren())
            {
                yield return child;
                foreach (ICoreObject descendant in Descendants(child))
                    yield return descendant;
            }
        }
    }
}
