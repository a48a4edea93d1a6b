// Stand-in (part 014): the compare editor's pair merge: left and right objects are added with a match key and kept sorted by it;
// the merge pairs each right object with the first unpaired left object of an equal key.
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Automation.CommonServices.Compare.Core
{
    public partial interface IMatchLookupTable<T>
    {
        T GetRightMatch(T left);

        IEnumerable<T> GetUnmatchedRights();

        int UnmatchedRightsCount { get; }
    }

    public partial class SortedPairMergeHelper<T1, T2>
    {
        private readonly IComparer<T2> m_Comparer;

        public SortedPairMergeHelper()
            : this(null)
        {
        }

        public SortedPairMergeHelper(IComparer<T2> comparer)
        {
            m_Comparer = comparer ?? Comparer<T2>.Default;
        }

        public List<KeyValuePair<T1, T2>> LeftList { get; } = new List<KeyValuePair<T1, T2>>();

        public List<KeyValuePair<T1, T2>> RightList { get; } = new List<KeyValuePair<T1, T2>>();

        public void AddLeft(T1 lookupKey, T2 matchKey) => AddSorted(LeftList, lookupKey, matchKey);

        public void AddRight(T1 lookupKey, T2 matchKey) => AddSorted(RightList, lookupKey, matchKey);

        /// <summary>Keeps the list sorted by match key (entries of equal keys in the order added), as the merges walk both lists in order.</summary>
        private void AddSorted(List<KeyValuePair<T1, T2>> list, T1 lookupKey, T2 matchKey)
        {
            int index = list.FindLastIndex(entry => m_Comparer.Compare(entry.Value, matchKey) <= 0) + 1;
            list.Insert(index, new KeyValuePair<T1, T2>(lookupKey, matchKey));
        }

        public void Clear()
        {
            LeftList.Clear();
            RightList.Clear();
        }

        /// <summary>Compares two entries by their match keys.</summary>
        protected int CompareItems(KeyValuePair<T1, T2> left, KeyValuePair<T1, T2> right) => m_Comparer.Compare(left.Value, right.Value);

        public virtual IMatchLookupTable<T1> Merge()
        {
            var table = new LookupTable();
            var unpairedLefts = new List<KeyValuePair<T1, T2>>(LeftList);
            foreach (KeyValuePair<T1, T2> right in RightList)
            {
                int index = unpairedLefts.FindIndex(left => m_Comparer.Compare(left.Value, right.Value) == 0);
                if (index < 0)
                {
                    table.UnmatchedRights.Add(right.Key);
                    continue;
                }
                table.Matches[unpairedLefts[index].Key] = right.Key;
                unpairedLefts.RemoveAt(index);
            }
            return table;
        }

        private sealed class LookupTable : IMatchLookupTable<T1>
        {
            public readonly Dictionary<T1, T1> Matches = new Dictionary<T1, T1>();
            public readonly List<T1> UnmatchedRights = new List<T1>();

            public T1 GetRightMatch(T1 left) => left != null && Matches.TryGetValue(left, out T1 right) ? right : default(T1);

            public IEnumerable<T1> GetUnmatchedRights() => UnmatchedRights.ToList();

            public int UnmatchedRightsCount => UnmatchedRights.Count;
        }
    }
}
