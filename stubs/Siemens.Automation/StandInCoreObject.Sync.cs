// Stand-in (part 014 sync): what the compare sync asks of an object of the store: the master copy or version it is the visible part of, whether it lies in a unit, its program unit, a copy of it (paste).
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.DomainModel;

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreObject
    {
        /// <summary>The library master copy that shows this object as its visible part; none for an object outside a library.</summary>
        public ICoreObject GetMasterCopyOfVisiblePart()
        {
            object relation = CoreLibraryObject.VisibleParts.Id;
            StandInCoreObject masterCopy = m_Context.Objects.FirstOrDefault(o => !o.IsDeleted
                && o.GetLinkedObjects(relation, GetLinkedObjectsFlags.LookInForwardLinks).Cast<ICoreObject>().Contains(Proxy));
            return masterCopy == null ? null : masterCopy.Proxy;
        }

        /// <summary>The library version (or master copy) that shows this object as its visible part; none outside a library.</summary>
        public ICoreObject GetVersionObjectForCoreObjectInLibrary() { return GetMasterCopyOfVisiblePart(); }

        /// <summary>The program unit the object lies in (its nearest parent that is a unit); none outside any unit.</summary>
        public ICoreObject GetContainingProgramUnit()
        {
            return Siemens.Automation.DomainServices.ProgUnit.UnitUtilities.GetContainingProgramUnit(Proxy);
        }

        /// <summary>
        /// A copy of the object below the parent: its name, values, attribute sets, links and business logic, and copies of its
        /// children.
        /// </summary>
        public ICoreObject CopyTo(ICoreObject parent)
        {
            ICoreObject copyProxy = m_Context.CreateObject(m_TypeId, parent);
            var copy = (StandInCoreObject)StandInProxy.TargetOf(copyProxy);
            copy.m_Name = m_Name;
            foreach (var value in m_Values)
                copy.m_Values[value.Key] = value.Value;
            foreach (var set in m_Sets)
            {
                object source = StandInProxy.TargetOf(set.Value), target = StandInProxy.TargetOf(copy.GetAttributeSet(set.Key, true));
                foreach (var property in source.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
                    property.SetValue(target, property.GetValue(source));
            }
            foreach (var link in Links)
                copy.Links[link.Key] = new List<ICoreObject>(link.Value);
            foreach (var logic in BusinessLogic)
                copy.BusinessLogic[logic.Key] = logic.Value;
            foreach (StandInCoreObject child in m_Context.Objects.Where(o => !o.IsDeleted && o.m_Parent == Proxy).ToList())
                child.CopyTo(copyProxy);
            return copyProxy;
        }
    }
}

namespace Siemens.Automation.ObjectFrame.Extensions
{
    public static partial class CoreObjectUnitExtensions
    {
        /// <summary>Whether the object lies below a software unit; no object lies in none.</summary>
        public static bool IsInsideUnit(this ICoreObject coreObject)
        {
            return coreObject != null && ((Private.StandInCoreObject)Private.StandInProxy.TargetOf(coreObject)).IsInsideUnit();
        }
    }
}
