// Stand-in for the host's project objects as 013's model checks read them: controller targets (IEC languages switched off, target info of the hardware configuration) and linked objects of given types.
using System.Linq;
using Siemens.Automation.ObjectFrame.Meta;

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreObject
    {
        /// <summary>Whether the object (a controller target) has the IEC programming languages switched off; a new target has them.</summary>
        public bool IECPLDisabled { get; set; }

        public bool IsIECPLDisabled() { return IECPLDisabled; }

        /// <summary>The target info the hardware configuration keeps for a controller target; none until it sets one.</summary>
        public object TargetInfo { get; set; }

        public object GetTargetInfo() { return TargetInfo; }

        /// <summary>Whether the object is still alive in its store (not deleted).</summary>
        public bool IsValidObject() { return !IsDeleted; }

        /// <summary>Linked objects by relation, only those of the given type (or types); all of them without a type.</summary>
        public ICoreObjectCollection GetLinkedObjects(object relation, object types, object flags)
        {
            IObjectTypeInfo[] typeInfos = types as IObjectTypeInfo[] ?? (types == null ? null : new[] { (IObjectTypeInfo)types });
            if (typeInfos == null) return GetLinkedObjects(relation, (GetLinkedObjectsFlags)flags);
            return TryGetLinkedObjects(relation, typeInfos, flags) ?? StandInCoreObjectCollection.Create(Enumerable.Empty<ICoreObject>());
        }
    }
}

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreObject
    {
        /// <summary>Whether the object was copied into its project from a library (as an instruction); objects made in the project are not.</summary>
        public bool LibElement { get; set; }

        public bool IsLibElement() { return LibElement; }
    }
}
