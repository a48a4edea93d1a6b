// Stand-in: the host framework's hash set (Siemens.Automation.Basics.Collections.Generic.PEHashSet), used by part 016.
using System.Collections.Generic;

namespace Siemens.Automation.Basics.Collections.Generic
{
    public partial class PEHashSet<T> : HashSet<T>
    {
    }
}
