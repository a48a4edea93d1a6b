using System;
using System.Collections;
using System.Collections.Generic;
using Siemens.Automation.CommonServices.Compare.Core;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Implementation of a <see cref="SortedPairMergeHelper{TLookupKey, TMatchKey}"/> for a <see cref="MasterCopyPair"/>.
    /// </summary>
    /// <typeparam name="TLookupKey">The type of the key to lookup an object in the table.</typeparam>
    /// <typeparam name="TMatchKey">The type of the key to use when matching.</typeparam>
    public class MasterCopyMergeHelper<TLookupKey, TMatchKey> : SortedPairMergeHelper<TLookupKey, TMatchKey>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MasterCopyMergeHelper() : this(Comparer<TMatchKey>.Default)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="matchKeyComparer">The <see cref="IComparer{TMatchKey}"/> to use to compare sorting keys.</param>
        public MasterCopyMergeHelper(IComparer<TMatchKey> matchKeyComparer)
            : base(matchKeyComparer)
        {
        }

        /// <summary>
        /// Merges AddLeft and AddRight operations added via those methods and returns an <see cref="IMatchLookupTable{TLookupKey}"/>.
        /// </summary>
        /// <returns>The merged <see cref="IMatchLookupTable{TLookupKey}"/>.</returns>
        public override IMatchLookupTable<TLookupKey> Merge()
        {
            // Pairs one to one: both sides advance on a match, so duplicates are paired in order
            // and extra right items are reported as unmatched.
            var result = new MatchLookupTable<TLookupKey>(Math.Max(RightList.Count, LeftList.Count));

            var leftEnumerator = LeftList.GetEnumerator();
            var rightEnumerator = RightList.GetEnumerator();

            bool rightEnumEnded = !rightEnumerator.MoveNext();
            bool leftEnumEnded = !leftEnumerator.MoveNext();

            while (!leftEnumEnded && !rightEnumEnded)
            {
                int comparisonResult = CompareItems(leftEnumerator.Current, rightEnumerator.Current);
                if (comparisonResult == 0)
                {
                    result.AddLeftToRight(leftEnumerator.Current.Key, rightEnumerator.Current.Key);
                    leftEnumEnded = !leftEnumerator.MoveNext();
                    rightEnumEnded = !rightEnumerator.MoveNext();
                }
                else if (comparisonResult > 0)
                {
                    result.AddUnmatchedRight(rightEnumerator.Current.Key);
                    rightEnumEnded = !rightEnumerator.MoveNext();
                }
                else // comparisonResult < 0
                {
                    // Left items with no right partner are skipped; only unmatched right items are
                    // recorded.
                    leftEnumEnded = !leftEnumerator.MoveNext();
                }
            }
            // Every right item left once the left side ends is unmatched.
            while (!rightEnumEnded)
            {
                result.AddUnmatchedRight(rightEnumerator.Current.Key);
                rightEnumEnded = !rightEnumerator.MoveNext();
            }
            return result;
        }
    }
}
