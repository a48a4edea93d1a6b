/*
 * Turns the result entries of a list comparison into edit scripts, or into a change percentage
 * used to rank how different two lists are. Both paths walk the entries in runs of one reason
 * found by FindEndSequence. When a SourceOnly run is followed by entries that CanCombineResults
 * accepts, source and target entries are paired off one by one. Generate reports a paired couple
 * as one SourceAndTarget script when both sides have a sub-conflict and their reporters combine,
 * and reports every other entry on its own. GenerateChangePercentage instead weighs a minor paired
 * couple as 1 and every other entry as 2. Each call overwrites the shared Results, Source and
 * Target properties.
 */
using Siemens.Automation.CommonServices;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class ReportGenerator : global::Siemens.Welrator.PlcLanguages.BlockLogic.IReportGenerator
    {
        /// <summary>
        /// Weight of one unpaired entry, and also the per-element weight in the percentage
        /// denominator, so a total rewrite comes out at 100%.
        /// </summary>
        private const int MajorChange = 2;
        private const int MinorChange = 1;
        public MsgAttributes MsgAttributes { get; set; }
        private IFeedbackContext FeedbackContext { get; }
        private IList<global::Siemens.Welrator.PlcLanguages.BlockLogic.ResultEntry> Results { get; set; }
        private IList<global::Siemens.Welrator.PlcLanguages.BlockLogic.IBaseComparison> Source { get; set; }
        private IList<global::Siemens.Welrator.PlcLanguages.BlockLogic.IBaseComparison> Target { get; set; }

        private List<IEditScript> ReturnResults { get; set; }

        public ReportGenerator(IFeedbackContext context, string serviceId)
            : this(context, serviceId, (MsgAttributes)null)
        {
        }

        /// <summary>
        /// serviceId is not stored. Generate needs MsgAttributes set, because ReportConflict reads
        /// its columns.
        /// </summary>
        public ReportGenerator(IFeedbackContext context, string serviceId, MsgAttributes attributes)
        {
            FeedbackContext = context;
            this.MsgAttributes = attributes;
        }

        public IList<IEditScript> Generate(IList<global::Siemens.Welrator.PlcLanguages.BlockLogic.ResultEntry> results, IList<global::Siemens.Welrator.PlcLanguages.BlockLogic.IBaseComparison> source,
            IList<global::Siemens.Welrator.PlcLanguages.BlockLogic.IBaseComparison> target)
        {
            Results = results;
            Source = source;
            Target = target;

            ReturnResults = new List<IEditScript>(Results.Count);
            // i is advanced inside the body. After each run it jumps to k, past any following
            // entries already consumed by pairing, so no entry is reported twice.
            for (int i = 0; i < Results.Count;)
            {
                int j = FindEndSequence(i);
                int k = j + 1;
                // Pairs the run's first remaining entry with entry k. A couple without a
                // sub-conflict reports only the source entry and moves on to the next source
                // against the same k.
                while ((i <= j) && (k < Results.Count) && CanCombineResults(i, k))
                {
                    if (HasSubConflict(Results[i], Results[k]))
                    {
                        ReportSubConflict(Results[i], Results[k]);
                        ++i;
                        ++k;
                    }
                    else
                    {
                        ReportConflict(Results[i]);
                        ++i;
                    }
                }

                // Source entries of the run that found no partner are reported on their own.
                for (int n = i; n <= j; ++n)
                {
                    ReportConflict(Results[n]);
                }

                i = k;
            }
            return ReturnResults;
        }

        /// <summary>
        /// Uses the same walk as Generate, but counts instead of reporting. Example: 4 source and 4
        /// target items with one minor paired couple give 1/((4+4)*2)*100 = 6.25%; if that couple
        /// is not minor, the two entries cost 2 each, giving 25%.
        /// </summary>
        public float GenerateChangePercentage(IList<global::Siemens.Welrator.PlcLanguages.BlockLogic.ResultEntry> results, IList<global::Siemens.Welrator.PlcLanguages.BlockLogic.IBaseComparison> source, IList<global::Siemens.Welrator.PlcLanguages.BlockLogic.IBaseComparison> target)
        {
            int totalDifferences = 0;
            Results = results;
            Source = source;
            Target = target;

            for (int i = 0; i < Results.Count; )
            {
                int j = FindEndSequence(i);
                int k = j + 1;
                while ((i <= j) && (k < Results.Count) && CanCombineResults(i, k))
                {
                    if (IsMinorConflict(Results[i], Results[k]))
                    {
                        totalDifferences += MinorChange;
                        ++i;
                        ++k;
                    }
                    else
                    {
                        totalDifferences += MajorChange;
                        ++i;
                    }
                }

                for (int n = i; n <= j; ++n)
                {
                    totalDifferences += MajorChange;
                }

                i = k;
            }

            return (float)totalDifferences / (float)((source.Count + target.Count) * MajorChange) * 100f;
        }

        IList<IEditScript> global::Siemens.Welrator.PlcLanguages.BlockLogic.IReportGenerator.Generate(IList<global::Siemens.Welrator.PlcLanguages.BlockLogic.ResultEntry> results, IList<global::Siemens.Welrator.PlcLanguages.BlockLogic.IBaseComparison> source, IList<global::Siemens.Welrator.PlcLanguages.BlockLogic.IBaseComparison> target)
        {
            return Generate(results, source, target);
        }

        /// <summary>
        /// SourceOnly scripts use the Source column and TargetOnly scripts the Target column, and
        /// each links the other side's object when the entry carries a valid index for it. Any
        /// other reason yields a script with only its Reason set, which is still added.
        /// </summary>
        private void ReportConflict(global::Siemens.Welrator.PlcLanguages.BlockLogic.ResultEntry entry)
        {
            EditScript editScript = new EditScript
            {
                Reason = entry.Reason
            };
            if (editScript.Reason == EditReason.SourceOnly)
            {
                editScript.Description = entry.Reporter.GenerateMessageCell(
                    FeedbackContext, entry.Reason, MsgAttributes.Source);
                editScript.SourceObject = entry.Reporter.UniqueIdentifier;
                if (entry.TargetIndex >= 0)
                {
                    editScript.TargetObject = Target[entry.TargetIndex].UniqueIdentifier;
                }
            }
            else if (editScript.Reason == EditReason.TargetOnly)
            {
                editScript.Description = entry.Reporter.GenerateMessageCell(
                    FeedbackContext, entry.Reason, MsgAttributes.Target);
                editScript.TargetObject = entry.Reporter.UniqueIdentifier;
                if (entry.SourceIndex >= 0)
                {
                    editScript.SourceObject = Source[entry.SourceIndex].UniqueIdentifier;
                }
            }

            ReturnResults.Add(editScript);
        }

        private bool IsMinorConflict(global::Siemens.Welrator.PlcLanguages.BlockLogic.ResultEntry first, global::Siemens.Welrator.PlcLanguages.BlockLogic.ResultEntry next)
        {
            // The flags are read only after Equivalent has run on this exact source/target couple;
            // its boolean result is not used.
            Source[first.SourceIndex].Equivalent(Target[next.TargetIndex], false);
            return Source[first.SourceIndex].IsMinorConflict && Target[next.TargetIndex].IsMinorConflict;
        }

        private bool HasSubConflict(global::Siemens.Welrator.PlcLanguages.BlockLogic.ResultEntry first, global::Siemens.Welrator.PlcLanguages.BlockLogic.ResultEntry next)
        {
            Source[first.SourceIndex].Equivalent(Target[next.TargetIndex], false);
            return Source[first.SourceIndex].HasSubConflict && Target[next.TargetIndex].HasSubConflict;
        }

        private void ReportSubConflict(global::Siemens.Welrator.PlcLanguages.BlockLogic.ResultEntry first, global::Siemens.Welrator.PlcLanguages.BlockLogic.ResultEntry next)
        {
            // The entries' reporters are replaced before combining, so if Combine fails, the two
            // single reports below use the sub-conflict reporters too.
            first.Reporter = Source[first.SourceIndex].SubConflictReporter;
            next.Reporter = Target[next.TargetIndex].SubConflictReporter;

            if (first.Reporter.Combine(next.Reporter))
            {
                EditScript editScript = new EditScript
                {
                    Reason = EditReason.SourceAndTarget
                };
                editScript.Description = first.Reporter.GenerateMessageCell(
                    FeedbackContext, editScript.Reason, MsgAttributes.Modified);

                editScript.SourceObject = first.Reporter.UniqueIdentifier;
                editScript.TargetObject = next.Reporter.UniqueIdentifier;
                ReturnResults.Add(editScript);
            }
            else
            {
                ReportConflict(first);
                ReportConflict(next);
            }
        }

        /// <summary>
        /// Returns the index of the last entry in the run that starts at startOffset. A SourceOnly
        /// run needs consecutive source indices; a TargetOnly run needs the same source index
        /// throughout. Example: SourceOnly entries at source indices 2, 3 and 5 give a run of two
        /// entries, because 5 is not 4.
        /// </summary>
        private int FindEndSequence(int startOffset)
        {
            if (startOffset > Results.Count || startOffset < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(startOffset));
            }
            EditReason reason = Results[startOffset].Reason;
            int sourceIndex = Results[startOffset].SourceIndex;
            int i = (startOffset + 1);
            for (; i < Results.Count; ++i)
            {
                if (Results[i].Reason != reason)
                {
                    break;
                }

                if (reason == EditReason.SourceOnly)
                {
                    if (++sourceIndex != Results[i].SourceIndex)
                    {
                        break;
                    }
                }

                if (reason == EditReason.TargetOnly && sourceIndex != Results[i].SourceIndex)
                {
                    break;
                }
            }

            return i - 1;
        }

        /// <summary>
        /// Only a SourceOnly entry followed by an entry with a different reason qualifies. The next
        /// entry must also share its source index with the entry just before it, for example a
        /// TargetOnly entry with source index 3 right after a SourceOnly entry at 3.
        /// </summary>
        private bool CanCombineResults(int startOffset, int nextStartOffset)
        {
            bool canCombine = false;
            if (startOffset > Results.Count || startOffset < 0 || nextStartOffset > Results.Count || nextStartOffset < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(startOffset));
            }

            global::Siemens.Welrator.PlcLanguages.BlockLogic.ResultEntry first = Results[startOffset];
            global::Siemens.Welrator.PlcLanguages.BlockLogic.ResultEntry next = Results[nextStartOffset];

            if (first.Reason == next.Reason || first.Reason != EditReason.SourceOnly)
            {
                return false;
            }

            if (nextStartOffset == 0)
            {
                throw new ArgumentOutOfRangeException(nameof(nextStartOffset));
            }

            if (Results[nextStartOffset - 1].SourceIndex == next.SourceIndex)
            {
                canCombine = true;
            }

            return canCombine;
        }

        /// <summary>
        /// Calls to this method are removed from builds where DEBUG is not defined, because of the
        /// Conditional attribute.
        /// </summary>
        [Conditional("DEBUG")]
        private void ReportEditsDebug()
        {
            for (int curEditScriptIndex = 0; curEditScriptIndex < Results.Count; curEditScriptIndex++)
            {
                global::Siemens.Welrator.PlcLanguages.BlockLogic.ResultEntry resultEntry = Results[curEditScriptIndex];
                EditScript editScript = new EditScript
                {
                    Reason = resultEntry.Reason
                };

                if (resultEntry.Reason == EditReason.SourceOnly)
                {
                    editScript.Description = resultEntry.Reporter.GenerateMessageCell(
                        FeedbackContext, resultEntry.Reason, MsgAttributes.Source);
                    editScript.SourceObject = resultEntry.Reporter.UniqueIdentifier;
                    if (resultEntry.TargetIndex >= 0 && resultEntry.TargetIndex < Target.Count)
                    {
                        editScript.TargetObject = Target[resultEntry.TargetIndex].UniqueIdentifier;
                    }
                    else
                    {
                        editScript.TargetObject = null;
                    }
                }
                else
                {
                    editScript.Description = resultEntry.Reporter.GenerateMessageCell(
                        FeedbackContext, resultEntry.Reason, MsgAttributes.Target);
                    editScript.TargetObject = resultEntry.Reporter.UniqueIdentifier;
                    if (resultEntry.SourceIndex >= 0 && resultEntry.SourceIndex < Source.Count)
                    {
                        editScript.SourceObject = Source[resultEntry.SourceIndex].UniqueIdentifier;
                    }
                    else
                    {
                        editScript.SourceObject = null;
                    }
                }
            }
        }
    }
}
