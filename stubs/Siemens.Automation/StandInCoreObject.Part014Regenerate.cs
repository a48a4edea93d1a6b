// Stand-in (part 014): what the compare commands ask of a core object of the host's object store.
using System.Linq;

namespace Siemens.Automation.ObjectFrame.Private
{
    public partial class StandInCoreObject
    {
        /// <summary>The object's business logic as the PLC languages see it (the first business logic it was given; null: none).</summary>
        public object GetIECPLObject() { return BusinessLogic.Values.FirstOrDefault(); }
    }
}
