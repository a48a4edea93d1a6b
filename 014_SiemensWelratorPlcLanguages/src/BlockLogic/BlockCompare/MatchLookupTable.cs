using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.CommonServices.Compare.Core;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// The result of a merge helper's merge: for each left object the matched right object, and the right objects
    /// that found no partner.
    /// </summary>
    internal sealed class MatchLookupTable<TLookupKey> : IMatchLookupTable<TLookupKey>
    {
        private readonly Dictionary<TLookupKey, TLookupKey> m_LeftToRight;
        private readonly List<TLookupKey> m_UnmatchedRights = new List<TLookupKey>();

        public MatchLookupTable(int capacity)
        {
            m_LeftToRight = new Dictionary<TLookupKey, TLookupKey>(capacity);
        }

        public void AddLeftToRight(TLookupKey left, TLookupKey right) => m_LeftToRight[left] = right;

        public void AddUnmatchedRight(TLookupKey right) => m_UnmatchedRights.Add(right);

        public TLookupKey GetRightMatch(TLookupKey left)
            => left != null && m_LeftToRight.TryGetValue(left, out TLookupKey right) ? right : default(TLookupKey);

        public IEnumerable<TLookupKey> GetUnmatchedRights() => m_UnmatchedRights.ToList();

        public int UnmatchedRightsCount => m_UnmatchedRights.Count;
    }
}
