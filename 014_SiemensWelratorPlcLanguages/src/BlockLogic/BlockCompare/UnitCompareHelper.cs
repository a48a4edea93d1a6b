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
        /// <summary>An object of the given types on the target PLC that has the name, in a unit or not; none when there is none.</summary>
        public ICoreObject ObjectExistsOnTarget(string name, ICoreObject target, INameService nameService, object[] objectTypes,
            IAttributeInfo nameAttributeInfo)
        {
            return ObjectsNamed(name, target, objectTypes).FirstOrDefault();
        }

        /// <summary>
        /// The name of the first object of the given types in the unit that an object on the target PLC also has while lying in
        /// a program unit of another name; empty when there is none.
        /// </summary>
        public string AnyObjectNameInUnitExistsInOtherUnitOnTarget(ISplSwUnit unit, ICoreObject target, INameService nameService,
            IObjectTypeInfo[] objectTypes, IAttributeInfo nameAttributeInfo)
        {
            return Descendants(unit.CoreObject).Where(element => IsOfType(element, objectTypes))
                .Select(element => ObjectInOtherUnit(element.GetName(), target, objectTypes, unit.Name))
                .FirstOrDefault(found => found != null)?.GetName() ?? string.Empty;
        }

        /// <summary>The program unit on the target PLC that holds an object of the given types with the name; none when no unit does.</summary>
        public ICoreObject FindContainingUnitForBlockName(string name, ICoreObject target, INameService nameService, IObjectTypeInfo[] objectTypes,
            IAttributeInfo nameAttributeInfo)
        {
            return ObjectsNamed(name, target, objectTypes).Select(UnitUtilities.GetContainingProgramUnit).FirstOrDefault(unit => unit != null);
        }

        /// <summary>
        /// An object of the given types on the unit's PLC that has the name and lies in another program unit; none when the
        /// unit is none.
        /// </summary>
        public ICoreObject BlockNameExistsInOtherUnit(string name, ICoreObject unit, INameService nameService, IObjectTypeInfo[] objectTypes,
            IAttributeInfo nameAttributeInfo)
        {
            return unit == null ? null : ObjectInOtherUnit(name, unit.GetTarget(), objectTypes, unit.GetName());
        }

        /// <summary>
        /// An object of the given types on the target PLC that has the block's name and lies in a program unit other than the
        /// block's; none when the block lies in no unit.
        /// </summary>
        public ICoreObject BlockNameExistsInOtherUnitOnTarget(ICoreObject block, ICoreObject target, INameService nameService,
            IObjectTypeInfo[] objectTypes, IAttributeInfo nameAttributeInfo)
        {
            ICoreObject unit = UnitUtilities.GetContainingProgramUnit(block);
            return unit == null ? null : ObjectInOtherUnit(block.GetName(), target, objectTypes, unit.GetName());
        }

        /// <summary>An object of the types below the target with the name, lying in a program unit not named as given.</summary>
        private static ICoreObject ObjectInOtherUnit(string name, ICoreObject target, IEnumerable<object> objectTypes, string unitName)
        {
            return ObjectsNamed(name, target, objectTypes).FirstOrDefault(candidate =>
                UnitUtilities.GetContainingProgramUnit(candidate) is ICoreObject candidateUnit
                && !string.Equals(candidateUnit.GetName(), unitName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The objects of the types below the target whose name is the given one, ignoring case.</summary>
        private static IEnumerable<ICoreObject> ObjectsNamed(string name, ICoreObject target, IEnumerable<object> objectTypes)
        {
            return target == null ? Enumerable.Empty<ICoreObject>() : Descendants(target).Where(candidate =>
                string.Equals(candidate.GetName(), name, StringComparison.OrdinalIgnoreCase) && IsOfType(candidate, objectTypes));
        }

        private static bool IsOfType(ICoreObject candidate, IEnumerable<object> objectTypes)
        {
            return objectTypes.OfType<IObjectTypeInfo>().Any(type => candidate.GetObjectType()?.FullName == type.FullName);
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
