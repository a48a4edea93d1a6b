// Stand-in for the engineering host framework (Siemens.Automation.Basics.Collections.Generic): only the members the parts call.
namespace Siemens.Automation.Basics.Collections.Generic
{
    public partial class PEHashSet<T>
    {
        public void AddRange(object versions) { throw new System.NotImplementedException(); }
    }

}
