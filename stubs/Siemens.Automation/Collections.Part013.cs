// Stand-in for the host framework's collection helpers (Siemens.Automation.Basics.Collections.Generic): the BCL collections.
using System.Collections.Generic;

namespace Siemens.Automation.Basics.Collections.Generic
{
    public partial class PEDictionary<T1, T2> : Dictionary<T1, T2>
    {
        public PEDictionary() { }
        public PEDictionary(int capacity) : base(capacity) { }
        public PEDictionary(IEqualityComparer<T1> comparer) : base(comparer) { }
        public PEDictionary(int capacity, IEqualityComparer<T1> comparer) : base(capacity, comparer) { }
        public PEDictionary(IDictionary<T1, T2> items) : base(items) { }
    }

    public partial class PEHashSet<T> : HashSet<T>
    {
        public PEHashSet() { }
        public PEHashSet(IEqualityComparer<T> comparer) : base(comparer) { }
        public PEHashSet(IEnumerable<T> items) : base(items) { }
    }

    /// <summary>A cache that keeps at most Capacity entries and forgets the oldest when more are added.</summary>
    public partial class PELeastRecentlyUsedCache<T1, T2> : Dictionary<T1, T2>
    {
        private readonly LinkedList<T1> m_Order = new LinkedList<T1>();
        public int Capacity { get; private set; }
        public PELeastRecentlyUsedCache(int capacity) { Capacity = capacity; }
        public PELeastRecentlyUsedCache(int capacity, IEqualityComparer<T1> comparer) : base(comparer) { Capacity = capacity; }

        public new void Add(T1 key, T2 value)
        {
            base.Add(key, value);
            m_Order.AddLast(key);
            while (Capacity > 0 && Count > Capacity) { base.Remove(m_Order.First.Value); m_Order.RemoveFirst(); }
        }

        public new T2 this[T1 key]
        {
            get { return base[key]; }
            set { if (!ContainsKey(key)) Add(key, value); else base[key] = value; }
        }
    }
}
