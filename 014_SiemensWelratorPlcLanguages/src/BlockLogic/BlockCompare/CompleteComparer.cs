/*
 * Finds a shortest sequence of single-element edits that turns the source list into the target
 * list, treating two elements as equal when Equivalent(..., false) returns true. Compare first
 * skips the common prefix. Then, for growing edit counts n, it extends each open diagonal (target
 * index minus source index) by one edit and then along runs of equivalent elements. Each edit is
 * an EditInformation whose Link points at the edit it extended. The first path that reaches the
 * end of both lists is walked back by CreateResultEntries into a list in forward order.
 */
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    sealed internal class CompleteComparer : IComparer
    {
        /// <summary>
        /// Holds one edit of a candidate path: the properties forward to the owned ResultEntry, and
        /// Link points to the previous edit on the same path, null at the start.
        /// </summary>
        sealed internal class EditInformation
        {
            public EditReason Reason
            {
                get
                {
                    return ResultEntry.Reason;
                }

                set
                {
                    ResultEntry.Reason = value;
                }
            }
            public int SourceIndex
            {
                get
                {
                    return ResultEntry.SourceIndex;
                }

                set
                {
                    ResultEntry.SourceIndex = value;
                }
            }
            public int TargetIndex
            {
                get
                {
                    return ResultEntry.TargetIndex;
                }

                set
                {
                    ResultEntry.TargetIndex = value;
                }
            }
            public IReportable Reporter
            {
                get
                {
                    return ResultEntry.Reporter;
                }

                set
                {
                    ResultEntry.Reporter = value;
                }
            }
            public EditInformation Link
            {
                get
                {
                    return m_Link;
                }

                set
                {
                    m_Link = value;
                }
            }

            public ResultEntry ResultEntry { get; } = new ResultEntry();

            public override string ToString()
            {
                return "Edit: " + this.Reason.ToString() + " Index1: " + this.SourceIndex.ToString() + " Index2: " + this.TargetIndex.ToString() + " obj: " + this.Reporter.ToString();
            }

            private EditInformation m_Link;
        }

        public CompareResult Compare(List<IBaseComparison> source, List<IBaseComparison> target)
        {
            int edit = source.Count + target.Count;
            // Both arrays are indexed by diagonal plus edit, so diagonals -edit..+edit map to
            // 0..2*edit; x holds the furthest source index reached on a diagonal and edInf the
            // last edit of that path.
            int[] x = new int[ 2 * edit + 1];
            EditInformation[] edInf = new EditInformation[2 * edit + 1];

            int sourceIdx = 0;
            int targetIdx = 0;
            while (sourceIdx < source.Count && targetIdx < target.Count)
            {
                if (source[sourceIdx].Equivalent(target[targetIdx], false) == false)
                {
                    break;
                }
                ++sourceIdx;
                ++targetIdx;
            }
            x[edit] = sourceIdx;
            edInf[edit] = null;
            // k and m bound the diagonals to try: if the prefix used up only the source, only
            // diagonal edit+1 is open; if only the target, only edit-1; if both, k exceeds m.
            int k = sourceIdx == source.Count ? edit + 1 : edit - 1;
            int m = targetIdx == target.Count ? edit - 1 : edit + 1;
            if (k > m)
            { // source and target comparison is equal
                return new CompareResult(CompareResult.CompareReturnCodes.Equal);
            }
            for (int n = 1; n <= edit; ++n)
            {
                for (int p = k; p <= m; p += 2)
                {
                    EditInformation tmp = new EditInformation();
                    // On the lowest diagonal the path must come from p+1 and on the highest from
                    // p-1; otherwise the neighbour that reached further in the source wins, and a
                    // tie goes to p+1.
                    bool moveDown = (p == edit - n || ((p != edit + n) && x[p + 1] >= x[p - 1]));
                    if (moveDown)
                    {
                        // Coming from diagonal p+1 consumes one source element, so the reporter is
                        // that source element.
                        sourceIdx = x[p + 1] + 1;
                        tmp.Link = edInf[p + 1];
                        tmp.Reason = EditReason.sourceAppended;
						tmp.Reporter = source[sourceIdx - 1].ConflictReporter;
					}
					else
                    {
                        // Coming from diagonal p-1 consumes one target element; sourceIdx + p -
                        // edit - 1 is that element's target index.
                        sourceIdx = x[p - 1];
                        tmp.Link = edInf[p - 1];
                        tmp.Reason = EditReason.sourceRemoved;
                        tmp.Reporter = target[sourceIdx + p - edit - 1].ConflictReporter;
                    }
                    tmp.SourceIndex = sourceIdx - 1;
                    // Recovers the target index from the diagonal, e.g. sourceIdx 2 on p = edit
                    // gives targetIdx 2.
                    targetIdx = sourceIdx + p - edit;
                    tmp.TargetIndex = targetIdx - 1;
                    edInf[p] = tmp;

                    for (; sourceIdx < source.Count && targetIdx < target.Count; ++sourceIdx, ++targetIdx)
                    {
                        if (source[sourceIdx].Equivalent(target[targetIdx], false) == false)
                        {
                            break;
                        }
                    }
                    x[p] = sourceIdx;


                    // Example: source [A,B], target [A,C] gives edit 4 and prefix 1. Round one
                    // records B appended on p=3 and C removed on p=5. Round two on p=4 extends p=3
                    // with C removed and reaches both ends, giving B appended then C removed.
                    if (sourceIdx == source.Count && targetIdx == target.Count)
                    { // edit script found
                        CompareResult compRes = new CompareResult(CompareResult.CompareReturnCodes.Different);
                        compRes.Results = CreateResultEntries(edInf[p]);
                        return compRes;
                    }
                    // A diagonal that used up the source can no longer move down, so the lower
                    // bound skips past it; the target check below does the same for the upper
                    // bound.
                    if (sourceIdx == source.Count)
                    { // only target had elements left -> no movedown possible any more
                        k = p + 2;
                    }
                    if (targetIdx == target.Count)
                    { // only source had elements left -> no move up possible any more
                        m = p - 2;
                    }
                }
                // Each round widens the range by one diagonal on each side.
                --k;
                ++m;
            }
            // Reached only if no round gets to the end of both lists.
            return new CompareResult(CompareResult.CompareReturnCodes.Unknown);
        }

        /// <summary>
        /// Walks the Link chain back from the final edit and inserts at the front so the entries
        /// come out in path order; a null head gives an empty list.
        /// </summary>
        private List<ResultEntry> CreateResultEntries(EditInformation head)
        {
            List<ResultEntry> res = new List<ResultEntry>();
            while (head != null)
            {
                res.Insert(0, head.ResultEntry);
                head = head.Link;
            }
            return res;
        }
    }
}
