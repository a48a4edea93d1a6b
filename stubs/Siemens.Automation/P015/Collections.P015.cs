// Stand-in for the host framework's collection helpers (Siemens.Automation.Basics.Collections.Generic): a set takes the items of a sequence.
using System.Collections.Generic;

namespace Siemens.Automation.Basics.Collections.Generic
{
    public partial class PEHashSet<T>
    {
        public void AddRange(IEnumerable<T> items) { UnionWith(items); }
    }
}
