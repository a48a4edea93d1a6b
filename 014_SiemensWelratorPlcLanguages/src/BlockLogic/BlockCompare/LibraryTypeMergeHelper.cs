using System;
using System.Collections;
using System.Collections.Generic;
using Siemens.Automation.CommonServices.Compare.Core;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Implementation of a <see cref="SortedPairMergeHelper{TLookupKey, TMatchKey}"/> for a <see cref="LibraryTypePair"/>.
    /// </summary>
    /// <typeparam name="TLookupKey">The type of the key to lookup an object in the table.</typeparam>
    /// <typeparam name="TMatchKey">The type of the key to use when matching.</typeparam>
    public class LibraryTypeMergeHelper<TLookupKey, TMatchKey> : SortedPairMergeHelper<TLookupKey, TMatchKey>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public LibraryTypeMergeHelper() : this(Comparer<TMatchKey>.Default)
        {

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="matchKeyComparer">The <see cref="IComparer{TMatchKey}"/> to use to compare sorting keys.</param>
        public LibraryTypeMergeHelper(IComparer<TMatchKey> matchKeyComparer) : base(matchKeyComparer)
        {

        }

        /// <summary>
        /// Merges AddLeft and AddRight operations added via those methods and returns an <see cref="IMatchLookupTable{TLookupKey}"/>.
        /// </summary>
        /// <returns>The merged <see cref="IMatchLookupTable{TLookupKey}"/>.</returns>
        public override IMatchLookupTable<TLookupKey> Merge()
        {
            // Walks both sorted lists together; a right key equal to the just-matched one is
            // treated as a duplicate and dropped.
            var result = new MatchLookupTable<TLookupKey>(Math.Max(RightList.Count, LeftList.Count));

            var leftEnumerator = LeftList.GetEnumerator();
            var rightEnumerator = RightList.GetEnumerator();

            bool rightEnumEnded = !rightEnumerator.MoveNext();
            bool leftEnumEnded = !leftEnumerator.MoveNext();
            bool previousWasMatch = false;

            while (!leftEnumEnded && !rightEnumEnded)
            {
                int comparisonResult = CompareItems(leftEnumerator.Current, rightEnumerator.Current);
                if (comparisonResult == 0)
                {
                    previousWasMatch = true;
                    result.AddLeftToRight(leftEnumerator.Current.Key, rightEnumerator.Current.Key);
                    // Only left advances on a match, so one right item can match several equal
                    // left items.
                    leftEnumEnded = !leftEnumerator.MoveNext();
                }
                else if (comparisonResult > 0)
                {
                    // The right item that was just matched, or a duplicate right after it, is not
                    // reported as unmatched.
                    if (previousWasMatch == false) // skip value if this is a simple duplicate
                        result.AddUnmatchedRight(rightEnumerator.Current.Key);
                    previousWasMatch = false;
                    rightEnumEnded = !rightEnumerator.MoveNext();
                }
                else // comparisonResult < 0
                {
                    leftEnumEnded = !leftEnumerator.MoveNext();
                }
                
            }
            // if previous was a match we may not move further since next right is equal to the just matched one
            if (rightEnumEnded == false && previousWasMatch == true)
                rightEnumEnded = !rightEnumerator.MoveNext();
            while (!rightEnumEnded)
            {
                result.AddUnmatchedRight(rightEnumerator.Current.Key);
                rightEnumEnded = !rightEnumerator.MoveNext();
            }

            return result;
        }
    }
}
