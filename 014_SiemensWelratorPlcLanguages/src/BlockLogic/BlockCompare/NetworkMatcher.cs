/*
 * Pairs the networks of a source block with the networks of a target block for a comparison.
 * MatchNetworks first looks for exact matches in a top-down pass and a bottom-up pass over clones,
 * and keeps the pairing with the smaller summed index distance. If that doesn't pair every network
 * in place, it pairs the rest by change percentage: first only unchanged content, then content
 * changed by at most 50%, and finally it adds pairs for whatever is left. Matched flags on the
 * caller's NetworkInformation objects are written along the way. NetworkPairs ends up with one
 * pair per source network in source order, followed by target-only pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class NetworkMatcher
    {
        /// <summary>
        /// Orders pairs by source network number, so the bottom-up pass, which builds its list from
        /// the last source backwards, ends up in the same order as the top-down pass; a null pair
        /// throws.
        /// </summary>
        private class NetworkPairComparer : IComparer<INetworkPair>
        {
            public static NetworkPairComparer Instance { get; } = new NetworkPairComparer();

            private NetworkPairComparer()
            {
            }

            public int Compare(INetworkPair x, INetworkPair y)
            {
                if (x == null)
                {
                    throw new ArgumentNullException(nameof(x));
                }

                if (y == null)
                {
                    throw new ArgumentNullException(nameof(y));
                }

                return x.SourceNetwork.CompareTo(y.SourceNetwork);
            }
        }

        /// <summary>
        /// Upper bound, in percent, of the change that still pairs two networks in the second
        /// similarity pass.
        /// </summary>
        private const float c_DifferenceThreshold = 50f;
        private const float c_DifferencePercentMin = 0f;
        /// <summary>
        /// Starting "best so far" value in MatchNetworks; only a candidate strictly below it can be
        /// chosen, so a 100% change never pairs.
        /// </summary>
        private const float c_DifferencePercentMax = 100f;
        private readonly List<NetworkInformation> m_SourceNetworks;
        private readonly List<NetworkInformation> m_TargetNetworks;

        /// <summary>
        /// Set to false at the start of every MatchNetworks call, then to the result of the
        /// exact-match pass.
        /// </summary>
        public bool AllNetworksAreEquivalentAndOrdered
        {
            get;
            private set;
        }

        public List<INetworkPair> NetworkPairs
        {
            get;
            set;
        }

        private bool CheckComments
        {
            get;
            set;
        }

        private bool CheckEmptyNetworks
        {
            get;
            set;
        }

        private NameObjectCollection ComparisonOptions
        {
            get;
        }

        public NetworkMatcher(List<NetworkInformation> source, List<NetworkInformation> target, NameObjectCollection options)
        {
            m_SourceNetworks = source;
            m_TargetNetworks = target;
            ComparisonOptions = options;
        }

        /// <summary>
        /// Returns the same list it stores in NetworkPairs. When the exact-match pass pairs
        /// everything in place, the similarity passes are skipped entirely.
        /// </summary>
        public List<INetworkPair> MatchNetworks(bool checkComments, bool matchEmptyNetworks)
        {
            CheckComments = checkComments;
            CheckEmptyNetworks = matchEmptyNetworks;
            AllNetworksAreEquivalentAndOrdered = false;

            int maxNetworkCount = Math.Max(m_SourceNetworks.Count, m_TargetNetworks.Count);
            NetworkPairs = new List<INetworkPair>(maxNetworkCount);

            AllNetworksAreEquivalentAndOrdered = MatchIdenticalNetworks();
            // Records whether the caller had the option before it is added, so the finally block
            // removes only an entry this method created and leaves a caller's own setting in
            // place.
            bool ignoreLocalOffsetsNotSet = ComparisonOptions["IgnoreLocalOffsets"] == null;

            if (!AllNetworksAreEquivalentAndOrdered)
            {
                try
                {
                    ComparisonOptions.Add("IgnoreLocalOffsets", true);
                    MatchSimilarNetworks();
                }
                finally
                {
                    if (ignoreLocalOffsetsNotSet)
                    {
                        ComparisonOptions.Remove("IgnoreLocalOffsets");
                    }
                }
            }
            return NetworkPairs;
        }

        /// <summary>
        /// Pairs network i with network i by position and marks every pair equivalent without
        /// comparing anything; positions past the shorter list get -1. Example: 3 source and 2
        /// target networks give (1,1), (2,2), (3,-1).
        /// </summary>
        public List<INetworkPair> SequenceNetworksAsEqual()
        {
            int maxNetworkCount = Math.Max(m_SourceNetworks.Count, m_TargetNetworks.Count);
            NetworkPairs = new List<INetworkPair>(maxNetworkCount);
            for (int networkIndex = 0; networkIndex < maxNetworkCount; networkIndex++)
            {
                int sourceIndex = networkIndex >= m_SourceNetworks.Count ? -1 : networkIndex + 1;
                int targetIndex = networkIndex >= m_TargetNetworks.Count ? -1 : networkIndex + 1;
                NetworkPairs.Add(new NetworkPair(sourceIndex, targetIndex, true));
            }

            return NetworkPairs;
        }

        /// <summary>
        /// Runs a bottom-up and a top-down exact match on separate clones, so the Matched flags of
        /// one pass don't affect the other, keeps the pairing with the smaller total index shift
        /// and marks its paired originals matched. Returns true only when every network matched in
        /// both lists and no match moved position.
        /// </summary>
        private bool MatchIdenticalNetworks()
        {
            // Both passes share one comparer, but they work on separate clone lists, so one pass's
            // Matched flags never hide a target from the other.
            SimpleComparer simpleComparer = new SimpleComparer();

            int matchedCount;
            var sourceCount = m_SourceNetworks.Count;
            var leftNetworks = new List<NetworkInformation>(sourceCount);
            var leftNetworksBottomUp = new List<NetworkInformation>(sourceCount);
            var targetCount = m_TargetNetworks.Count;
            var rightNetworks = new List<NetworkInformation>(targetCount);
            var rightNetworksBottomUp = new List<NetworkInformation>(targetCount);
            foreach (var network in m_SourceNetworks)
            {
                leftNetworks.Add(network.Clone());
                leftNetworksBottomUp.Add(network.Clone());
            }

            foreach (var network in m_TargetNetworks)
            {
                rightNetworks.Add(network.Clone());
                rightNetworksBottomUp.Add(network.Clone());
            }

            var leftPairs = new List<INetworkPair>();
            var rightPairs = new List<INetworkPair>();
            MatchIdenticalNetworksBottomUp(simpleComparer, CheckComments, leftNetworksBottomUp, rightNetworksBottomUp,
                rightPairs, out matchedCount);

            // The out count written by the bottom-up call is replaced here, so matchedAll below
            // reflects the top-down pass only, and so does the ordering flag that is returned.
            bool isNotOrdered = MatchIdenticalNetworksTopDown(simpleComparer, CheckComments, leftNetworks,
                rightNetworks, leftPairs, out matchedCount);

            bool matchedAll = matchedCount == sourceCount && matchedCount == targetCount;

            // A pair with no target counts as its source number plus 1, because the target is -1.
            // For example, (3,-1) adds 4. On a tie, the top-down pairing is kept.
            NetworkPairs = DistanceSum(rightPairs) < DistanceSum(leftPairs) ? rightPairs : leftPairs;
            // Copies the chosen pairing onto the caller's original networks, which the clones left
            // untouched. The similarity passes rely on these flags to skip networks that are
            // already paired.
            MarkPairedNetworksMatched();
            return matchedAll && !isNotOrdered;
        }

        private void MarkPairedNetworksMatched()
        {
            foreach (INetworkPair pair in NetworkPairs)
            {
                // Pair numbers are 1-based, with -1 meaning none, so only pairs with both sides
                // present are marked, and each number is shifted down by one to index the list.
                if (pair.SourceNetwork > 0 && pair.TargetNetwork > 0)
                {
                    m_SourceNetworks[pair.SourceNetwork - 1].Matched = true;
                    m_TargetNetworks[pair.TargetNetwork - 1].Matched = true;
                }
            }
        }

        private static int DistanceSum(IEnumerable<INetworkPair> pairs)
        {
            return pairs.Sum(networkPair =>
            {
                return Math.Abs(networkPair.SourceNetwork - networkPair.TargetNetwork);
            });
        }

        /// <summary>
        /// For each source in order, takes the first unmatched target that has the same comments
        /// and compares EqualAndOrdered. Returns true if any match sits at a different index.
        /// Example: sources [A,B] and targets [B,A]: A pairs with target 2, so the result is true.
        /// </summary>
        private static bool MatchIdenticalNetworksTopDown(SimpleComparer simpleComparer, bool checkComments, IReadOnlyList<NetworkInformation> leftNetworks,
        IReadOnlyList<NetworkInformation> rightNetworks, List<INetworkPair> pairs, out int matchedCount)
        {
            if (pairs == null)
            {
                throw new ArgumentNullException(nameof(pairs));
            }

            matchedCount = 0;
            bool isNotOrdered = false;

            for (int sourceIndex = 0; sourceIndex < leftNetworks.Count; ++sourceIndex)
            {
                // A placeholder pair is appended for every source, matched or not, so
                // pairs[sourceIndex] is always this source's pair and the list has exactly one
                // entry per source.
                pairs.Add(new NetworkPair(sourceIndex + 1, -1, false));
                // Scanning stops once every target has been used.
                for (int targetIndex = 0; targetIndex < rightNetworks.Count && matchedCount < rightNetworks.Count; ++targetIndex)
                {
                    NetworkInformation target = rightNetworks[targetIndex];
                    NetworkInformation source = leftNetworks[sourceIndex];

                    if (target.Matched || !CheckNetworkComments(checkComments, source, target))
                    {
                        continue;
                    }

                    CompareResult compareResult = simpleComparer.Compare(source.ComparisonModel, target.ComparisonModel);
                    if (compareResult.ReturnCode != CompareResult.CompareReturnCodes.EqualAndOrdered)
                    {
                        continue;
                    }
                    source.Matched = true;
                    target.Matched = true;
                    SetNetworkPair(pairs[sourceIndex], sourceIndex + 1, targetIndex + 1, true);
                    matchedCount++;

                    if (sourceIndex != targetIndex)
                    {
                        isNotOrdered = true;
                    }
                    break;
                }
            }
            return isNotOrdered;
        }

        private static bool MatchIdenticalNetworksBottomUp(SimpleComparer simpleComparer, bool checkComments,
            IReadOnlyList<NetworkInformation> leftNetworks,
            IReadOnlyList<NetworkInformation> rightNetworks, List<INetworkPair> pairs, out int matchedCount)
        {
            matchedCount = 0;
            bool isNotOrdered = false;

            for (int sourceIndex = leftNetworks.Count - 1; sourceIndex >= 0; --sourceIndex)
            {
                INetworkPair pair = new NetworkPair(sourceIndex + 1, -1, false);
                pairs.Add(pair);
                // Target scanning starts at the lower of the two last indices and runs downward,
                // so targets beyond the last source index are not tried in this pass.
                for (int targetIndex = Math.Min(leftNetworks.Count - 1, rightNetworks.Count - 1); targetIndex >= 0 && matchedCount < rightNetworks.Count; --targetIndex)
                {
                    NetworkInformation target = rightNetworks[targetIndex];
                    NetworkInformation source = leftNetworks[sourceIndex];

                    if (target.Matched || !CheckNetworkComments(checkComments, source, target))
                    {
                        continue;
                    }

                    CompareResult compareResult = simpleComparer.Compare(source.ComparisonModel, target.ComparisonModel);
                    if (compareResult.ReturnCode != CompareResult.CompareReturnCodes.EqualAndOrdered)
                    {
                        continue;
                    }
                    source.Matched = true;
                    target.Matched = true;
                    SetNetworkPair(pair, sourceIndex + 1, targetIndex + 1, true);
                    matchedCount++;

                    if (sourceIndex != targetIndex)
                    {
                        isNotOrdered = true;
                    }
                    break;
                }
            }
            // Pairs were added last source first; sorting by source number restores source order.
            // Source numbers are unique, so the order of equal elements doesn't matter.
            pairs.Sort(NetworkPairComparer.Instance);
            return isNotOrdered;
        }

        /// <summary>
        /// When comments aren't checked this always passes; otherwise both Comment and Title must
        /// compare equal with ==.
        /// </summary>
        private static bool CheckNetworkComments(bool checkComments, NetworkInformation source, NetworkInformation target)
        {
            return !checkComments ||
                (source.Comment == target.Comment &&
                source.Title == target.Title);
        }

        /// <summary>
        /// Every pair handled here must be a NetworkPair instance, or the cast throws.
        /// </summary>
        private static void SetNetworkPair(INetworkPair networkPair, int sourceIndex, int targetIndex, bool areEquivalent)
        {
            ((NetworkPair)networkPair).SourceNetwork = sourceIndex;
            ((NetworkPair)networkPair).TargetNetwork = targetIndex;
            ((NetworkPair)networkPair).AreEquivalent = areEquivalent;
        }

        /// <summary>
        /// Running the 0% pass over all sources first lets exact content matches claim their
        /// targets before any source can take one of them with a merely similar pairing in the 50%
        /// pass.
        /// </summary>
        private void MatchSimilarNetworks()
        {
            var valueCache = new Dictionary<KeyValuePair<List<IBaseComparison>, List<IBaseComparison>>, float>();
            // Compare with 0% 
            MatchNetworks(c_DifferencePercentMin, valueCache);

            // Always compare with 50% 
            MatchNetworks(c_DifferenceThreshold, valueCache);

            AddUnmatchedNetworks();
        }

        /// <summary>
        /// For each unmatched source, picks the unmatched target with the lowest change. Ties keep
        /// the earlier target, and the scan stops at 0%. The pair is set only if that change is
        /// within similarityPercentage. Example: changes 30, 20 and 45 select the second target; it
        /// is skipped in the 0% pass and paired, not equivalent, in the 50% pass.
        /// </summary>
        private void MatchNetworks(float similarityPercentage, IDictionary<KeyValuePair<List<IBaseComparison>, List<IBaseComparison>>, float> valueCache = null)
        {
            for (int sourceIndex = 0; sourceIndex < m_SourceNetworks.Count; ++sourceIndex)
            {
                NetworkInformation source = m_SourceNetworks[sourceIndex];
                if (IsMatched(source))
                {
                    continue;
                }

                float changePercent = c_DifferencePercentMax;
                int targetIndex = -1;
                for (int i = 0; i < m_TargetNetworks.Count; ++i)
                {
                    NetworkInformation target = m_TargetNetworks[i];
                    if (IsMatched(target))
                    {
                        continue;
                    }

                    // This call passes no cache, so GetChangePercentage computes the value each
                    // time.
                    float changePercentCandidate = GetChangePercentage(source.ComparisonModel, target.ComparisonModel);
                    if (changePercentCandidate < changePercent)
                    {
                        changePercent = changePercentCandidate;
                        targetIndex = i;
                        if (changePercentCandidate == 0)
                        {
                            break;
                        }
                    }
                }

                if (changePercent <= similarityPercentage)
                {
                    // Only content equality counts as equivalent, with the same title and comment
                    // when comments are checked; otherwise a 0% match is paired but not equivalent.
                    bool areEquivalent = changePercent == 0 &&
                        CheckNetworkComments(CheckComments, m_SourceNetworks[sourceIndex], m_TargetNetworks[targetIndex]);
                    // Writes into the source's own slot, which relies on NetworkPairs holding one
                    // pair per source in source order, as the exact-match pass leaves it.
                    SetNetworkPair(NetworkPairs[sourceIndex], sourceIndex + 1, targetIndex + 1, areEquivalent);
                    source.Matched = true;
                    m_TargetNetworks[targetIndex].Matched = true;
                }
            }
        }

        /// <summary>
        /// Averages the change measured in both directions. Example: 20% one way and 40% the other
        /// give 30%. A supplied cache is keyed by the ordered pair of list instances, so (a,b) and
        /// (b,a) are stored separately.
        /// </summary>
        private float GetChangePercentage(List<IBaseComparison> source, List<IBaseComparison> target,
            IDictionary<KeyValuePair<List<IBaseComparison>, List<IBaseComparison>>, float> valueCache = null)
        {
            var key = new KeyValuePair<List<IBaseComparison>, List<IBaseComparison>>(source, target);
            if (valueCache != null && valueCache.ContainsKey(key))
            {
                return valueCache[key];
            }

            float result = (GetComparePercentage(source, target) + GetComparePercentage(target, source)) * 0.5f;
            if (valueCache != null)
            {
                valueCache[key] = result;
            }
            return result;
        }

        /// <summary>
        /// Returns 0 for an EqualAndOrdered comparison, and otherwise the weighted change from
        /// ReportGenerator. That method reads no feedback context or message attributes, so the
        /// null context and empty id are enough here.
        /// </summary>
        private float GetComparePercentage(List<IBaseComparison> left, List<IBaseComparison> right)
        {
            CompleteComparer comparer = new CompleteComparer();
            float percentage = 0f;

            CompareResult compareResult = comparer.Compare(left, right);
            if (compareResult.ReturnCode != CompareResult.CompareReturnCodes.EqualAndOrdered)
            {
                ReportGenerator reportGenerator = new ReportGenerator(null, string.Empty);
                percentage = reportGenerator.GenerateChangePercentage(compareResult.Results, left, right);
            }

            return percentage;
        }

        /// <summary>
        /// Sources are handled first because they update their existing slots; target-only pairs
        /// are then appended after all source slots.
        /// </summary>
        private void AddUnmatchedNetworks()
        {
            AddUnmatchedSourceNetworks();
            AddUnmatchedTargetNetworks();
        }

        private void AddUnmatchedSourceNetworks()
        {
            int sourceIndex = 0;
            foreach (NetworkInformation source in m_SourceNetworks)
            {
                if (IsUnmatched(source))
                {
                    source.Matched = true; // Set to true since it is not a candidate to be matched.
                    // Overwrites whatever the slot held with a source-only pair.
                    SetNetworkPair(NetworkPairs[sourceIndex], sourceIndex + 1, -1, false);
                }
                ++sourceIndex;
            }
        }

        private void AddUnmatchedTargetNetworks()
        {
            int targetIndex = 0;
            foreach (NetworkInformation target in m_TargetNetworks)
            {
                if (IsUnmatched(target))
                {
                    target.Matched = true; // Set to true since it is not a candidate to be matched.
                    // Target-only pairs are appended, so they always follow the per-source
                    // entries.
                    NetworkPairs.Add(new NetworkPair(-1, targetIndex + 1, false));
                }
                ++targetIndex;
            }
        }

        private bool IsMatched(NetworkInformation network)
        {
            return !IsUnmatched(network);
        }

        /// <summary>
        /// When empty networks aren't checked, an empty network never counts as unmatched. The
        /// similarity passes then treat it as already matched and skip it, and no unmatched pair is
        /// added for it: an empty source keeps whatever its slot already held, and an empty target
        /// gets no pair.
        /// </summary>
        private bool IsUnmatched(NetworkInformation network)
        {
            if (CheckNetwork(network.IsEmpty) && !network.Matched)
            {
                return true;
            }
            return false;
        }

        private bool CheckNetwork(bool networkIsEmpty)
        {
            return CheckEmptyNetworks || (!CheckEmptyNetworks && !networkIsEmpty);
        }
    }
}
