/*
 * Compares two lists position by position and reports at most one difference, at the first
 * position where the elements stop being equivalent. By default a difference in length is reported
 * at once, without looking at any elements.
 */
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    sealed internal class SimpleComparer : IComparer
    {
        /// <summary>
        /// When true, lists of unequal length give a single unequalSizes entry with both indices
        /// -1.
        /// </summary>
        private readonly bool m_CheckSizeFirst;

        public SimpleComparer() : this(true) { }

        public SimpleComparer(bool checkSizeFirst)
        {
            m_CheckSizeFirst = checkSizeFirst;
        }

        public CompareResult Compare(List<IBaseComparison> source, List<IBaseComparison> target)
        {
            CompareResult compRes = new CompareResult();
            if (m_CheckSizeFirst && source.Count != target.Count)
            { // source and target are different
                compRes.ReturnCode = CompareResult.CompareReturnCodes.Different;
                compRes.Results = new List<ResultEntry>();
                ResultEntry resultEntry = new ResultEntry(-1, -1, EditReason.unequalSizes);
                compRes.Results.Add(resultEntry);
                return compRes;
            }
            int position = 0;
            // Stops at the first pair that is not equivalent or at the end of the shorter list.
            while (position < source.Count && position < target.Count)
            {
                if (source[position].Equivalent(target[position], false) == false)
                {
                    break;
                }
                ++position;
            }

            if (position == source.Count && position == target.Count)
            { // source and target comparison is equal
                compRes.ReturnCode = CompareResult.CompareReturnCodes.Equal;
            }
            else
            {
                compRes.ReturnCode = CompareResult.CompareReturnCodes.Different;
                compRes.Results = new List<ResultEntry>();
                // Source ended first, which is possible only without the size check: the next
                // target element is reported as sourceRemoved with source index -1; e.g. source
                // [A], target [A,B] gives (-1, 1).
                if (position == source.Count)
                {
                    ResultEntry resultEntry = new ResultEntry(-1, position, EditReason.sourceRemoved);
                    compRes.Results.Add(resultEntry);
					resultEntry.Reporter = target[position].ConflictReporter;
                }
                else if (position == target.Count)
                {
                    ResultEntry resultEntry = new ResultEntry(position, -1, EditReason.sourceAppended);
                    compRes.Results.Add(resultEntry);
					resultEntry.Reporter = source[position].ConflictReporter;
                }
                else
                {
                    // Both lists still have elements but differ here: the difference is reported
                    // as sourceAppended at the same index on both sides, with the source element's
                    // reporter.
                    ResultEntry resultEntry = new ResultEntry(position, position, EditReason.sourceAppended);
                    compRes.Results.Add(resultEntry);
					resultEntry.Reporter = source[position].ConflictReporter;
                }
            }
            return compRes;
        }
    }
}
