/*
 * Detects overlapping CASE labels by merging each branch's label values into a sorted list of
 * disjoint integer ranges that a subclass keeps. ExtractRanges turns a branch's labels into
 * ranges, and GetValue supplies each bound as text. AddGeneric merges the new ranges into the
 * stored list and reports whether the label added anything new. Subclasses choose the number type
 * and a step-down function that lets adjacent values merge.
 */
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.RangeManager
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using PlcLanguages.SclPLL;
    using PlcLanguages.SclPLL.SCLTree;

    internal class RangeManager : IRangeManager
    {
        /// <summary>
        /// A null node throws, and any node that isn't a case branch gives false; the numeric
        /// subclasses override this without calling it.
        /// </summary>
        public virtual bool Add(ISCLNode caseElement)
        {
            if (caseElement == null)
            {
                throw new ArgumentNullException(nameof(caseElement));
            }

            if (caseElement.ClassType != SCLNodeType.CaseBranch)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A range-expression label yields its first two constants as lower and upper, a lone
        /// constant such as 7 yields 7..7, and any other label form is skipped; rangeCreator parses
        /// the text.
        /// </summary>
        internal ICollection<Range<T>> ExtractRanges<T>(ISCLNode caseBranch, Func<string, string, Range<T>> rangeCreator)
            where T : IComparable<T>
        {
            var newRanges = new List<Range<T>>();

            for (ISCLNode node = caseBranch.FirstChild.GetNextSibOf(SCLNodeType.CaseLabel); node != null; node = node.NextSib?.GetNextSibOf(SCLNodeType.CaseLabel))
            {
                switch (node.FirstChild.ClassType)
                {
                    case SCLNodeType.DbRangeExpr:
                        var lowerBound = (ISCLExpression)node.FirstChild.FirstChild.GetNextSibOf(SCLNodeType.Constant);
                        var upperBound = (ISCLExpression)lowerBound.NextSib?.GetNextSibOf(SCLNodeType.Constant);
                        newRanges.Add(rangeCreator(this.GetValue(lowerBound), this.GetValue(upperBound)));
                        break;

                    case SCLNodeType.Constant:
                        newRanges.Add(rangeCreator(this.GetValue(node.FirstChild), this.GetValue(node.FirstChild)));
                        break;
                }
            }

            return newRanges;
        }

        internal bool AddGeneric<T>(ICollection<Range<T>> rangesToBeAdded, ICollection<Range<T>> incomingRanges, Func<T, T> subtractIfPossible)
            where T : IComparable<T>
        {
            if (rangesToBeAdded == null || rangesToBeAdded.Count == 0)
            {
                return false;
            }

            // The cast needs the stored collection to be a List, and the new ranges are appended
            // to it, so merging edits the stored list in place for later calls.
            var incomingRangesList = (List<Range<T>>)incomingRanges;
            // The count from before merging is saved so that a change in the stored set's size
            // shows that the label was taken in.
            var boundryCount = incomingRangesList.Count;

            incomingRangesList.AddRange(rangesToBeAdded);
            // Sorting by lower bound puts overlapping or touching ranges side by side, so one pass
            // over neighbours merges them; after each removal, i-- rechecks range i against its
            // new neighbour.
            incomingRangesList.Sort((Range<T> first, Range<T> second) => first.Lower.CompareTo(second.Lower));

            var overlapRangeIdentified = false;
            for (int i = 0; i < incomingRangesList.Count - 1; i++)
            {
                if (incomingRangesList[i].Lower.CompareTo(incomingRangesList[i + 1].Lower) is var lowerCompare && lowerCompare == 0 && incomingRangesList[i].Upper.CompareTo(incomingRangesList[i + 1].Upper) is var upperCompare && upperCompare == 0)
                {
                    incomingRangesList.RemoveAt(i + 1);
                    i--;
                    continue;
                }

                // With a step-down of x - 1, [1..3] and [4..6] give 3 >= 3 and merge into [1..6],
                // while [1..3] and [5..6] stay apart.
                if (incomingRangesList[i].Upper.CompareTo(subtractIfPossible(incomingRangesList[i + 1].Lower)) >= 0)
                {
                    if (incomingRangesList[i].Upper.CompareTo(incomingRangesList[i + 1].Upper) < 0)
                    {
                        incomingRangesList[i].Upper = incomingRangesList[i + 1].Upper;
                        incomingRangesList.RemoveAt(i + 1);
                        i--;
                        overlapRangeIdentified = true;
                    }
                    else
                    {
                        // The later range lies inside range i and is dropped; the flag is set only
                        // when the kept object is one of the new label's ranges, compared by
                        // reference, as when a new 1..5 swallows a stored 3..3.
                        overlapRangeIdentified = rangesToBeAdded.Contains(incomingRangesList[i]) ? true : false;
                        incomingRangesList.RemoveAt(i + 1);
                        i--;
                    }
                }
            }

            // Returns true when the label was taken in (the stored set changed size or a range was
            // widened); a label that repeats or lies inside an earlier range yields false, which the
            // caller reports as an overlap.
            return overlapRangeIdentified || boundryCount != incomingRangesList.Count ? true : false;
        }

        /// <summary>
        /// Yields an empty string for non-constants and for literals other than integer literals
        /// and names.
        /// </summary>
        private string GetValue(ISCLNode expr)
        {
            if (expr.ClassType != SCLNodeType.Constant)
            {
                return string.Empty;
            }

            var constExpression = (ISCLExpression)expr;

            // A leading unary sign is stepped over to reach the literal underneath; it is counted
            // with a sign in the constant's own text, so the returned text carries the sign of both.
            uint unaryPlusCount = 0;
            uint unaryMinusCount = constExpression.SI == SCL_SYNTAXINFOTYPE.SI_UNARY_MINUS_EXPR ? 1u : 0u;
            if (constExpression.SI == SCL_SYNTAXINFOTYPE.SI_UNARY_PLUS_EXPR || constExpression.SI == SCL_SYNTAXINFOTYPE.SI_UNARY_MINUS_EXPR)
            {
                constExpression = (ISCLExpression)constExpression.FirstChild.GetNextSibOf(SCLNodeType.Constant);
            }

            switch (constExpression.SI)
            {
                case SCL_SYNTAXINFOTYPE.SI_INT_LITERAL:
                case SCL_SYNTAXINFOTYPE.SI_NAME:
                    return TreeTraveller.GetInstance.GetConstValue(constExpression.FirstChild, ref unaryPlusCount, ref unaryMinusCount);
                default:
                    return string.Empty;
            }
        }
    }
}
