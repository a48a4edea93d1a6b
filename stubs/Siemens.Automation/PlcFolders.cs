// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame): a PLC's folders found by their subtype.
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Automation.ObjectFrame
{
    public partial interface ICoreObject
    {
        ICoreObject FindBySubType(object relation, string subtype);
    }
}

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreObject
    {
        /// <summary>The PLC's folder of PLC data types: its child of the subtype PlcDataTypesFolder (none when it has none).</summary>
        public ICoreObject GetPlcDataTypesFolder()
        {
            return ((IEnumerable<ICoreObject>)GetChildren()).FirstOrDefault(c => Equals(c.GetAttributeSet<ICoreAttributes>().Subtype, "PlcDataTypesFolder"));
        }

        /// <summary>The first object linked by the relation that is of the subtype (none when no such object is linked).</summary>
        public ICoreObject FindBySubType(object relation, string subtype)
        {
            return GetLinkedObjects(relation).Cast<ICoreObject>().FirstOrDefault(o => Equals(o.GetAttributeSet<ICoreAttributes>().Subtype, subtype));
        }
    }
}
