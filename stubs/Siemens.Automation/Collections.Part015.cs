// Stand-in for the host framework's collection helpers (Siemens.Automation.Basics.Collections.Generic): a set made for a number of items, taking the items of a sequence; a collection of core objects takes an object at an index.
using System.Collections.Generic;

namespace Siemens.Automation.Basics.Collections.Generic
{
    public partial class PEHashSet<T>
    {
        public PEHashSet(int capacity) : base(capacity) { }
        public void AddRange(IEnumerable<T> items) { UnionWith(items); }
    }
}

namespace Siemens.Automation.ObjectFrame.Private
{
    public sealed partial class StandInCoreObjectCollection
    {
        /// <summary>Puts an object into the collection at the index (the store's objects stay as they are).</summary>
        public void Insert(int index, ICoreObject item) { m_Items.Insert(index, item); }
    }
}
