/*
 * Checks that every generic interface comment of an instruction object has a text category and, in
 * repair mode, assigns one. CanDo limits the check to instruction objects outside type and
 * system-library contexts, and Do forwards to a static worker that counts uncategorised comments
 * and writes one log entry carrying that count.
 */
namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks
{
    using System;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Extensions;
    using Siemens.Welrator.Lang.Model.Blocks;
    using Siemens.Welrator.PlcLanguages.Consistency;

    /// <summary>Ensures that all comment objects have a category assigned.</summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1509:OpeningBracketsMustNotBePrecededByBlankLine", Justification = "bug in srylecop")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.LayoutRules", "SA1507:CodeMustNotContainMultipleBlankLinesInARow", Justification = "bug in stylecop")]
    internal class CheckRepairCommentCategoryForInstructions : CheckAndRepairBase
    {
        /// <summary>
        /// Counts the instruction's current-version generic interface comments whose Category is
        /// null; repair assigns each the category from GetOrCreateCategory, while a check-only run
        /// reports them and fails. Example: three uncategorised comments give one log entry with
        /// count 3.
        /// </summary>
        private static bool DoCheckRepairCommentCategoryForInstructions(ICoreObject instructionObject, bool repair, MxCheckAndRepairLogger logger)
        {
            if (instructionObject == null)
            {
                throw new ArgumentNullException("instructionObject");
            }

            bool checkResult = true;
            using (ICoreObjectCollection comments = instructionObject.GetLinkedObjects(IECPLInstructionData.GenericInterfaceComments, GetLinkedObjectsFlags.CurrentVersionsOnly))
            {
                int numberOfChangedComments = 0;
                foreach (ICoreText coreText in comments)
                {
                    if (coreText.Category == null)
                    {
                        if (repair)
                        {
                            coreText.Category = Welrator.Lang.Toolbox.CommentUtilities.GetOrCreateCategory(instructionObject, false, null);
                        }

                        numberOfChangedComments++;
                    }
                }

                // The logger is used here and at ReportSuccess without null-conditional access, so
                // this check needs a logger.
                if (numberOfChangedComments > 0)
                {
                    if (repair)
                    {
                        logger.LogRepairSuccess_AssignedNewTextCategory(numberOfChangedComments, instructionObject.GetName(), instructionObject.Id.ToString());
                    }
                    else
                    {
                        logger.LogCheckError_NoTextCategoryAssigned(numberOfChangedComments, instructionObject.GetName(), instructionObject.Id.ToString());
                        checkResult = false;
                    }
                }
            }

            // Success is reported both when nothing was missing and after a repair, since repairs
            // leave checkResult true.
            if (checkResult)
            {
                logger.ReportSuccess();
            }

            return checkResult;
        }

        /// <summary>
        /// Checks that all comments of the instruction have a text category assigned
        /// </summary>
        /// <param name="coreObject">The instruction object to check</param>
        /// <param name="repair">Set to true to repair</param>
        /// <param name="logger">Logger instance</param>
        /// <param name="service">CheckConsistencyService</param>
        /// <returns>true if check passed</returns>
        internal override bool Do(ICoreObject coreObject, bool repair, MxCheckAndRepairLogger logger, ICheckConsistencyService service)
        {
            // The consistency service is not used; the object is passed straight to the worker,
            // which throws ArgumentNullException on null.
            return DoCheckRepairCommentCategoryForInstructions(coreObject, repair, logger);
        }

        /// <summary>
        /// Checks if checks are feasible for the given object
        /// </summary>
        /// <param name="splObject">object to check</param>
        /// <returns>true if splObject can be checked</returns>
        internal override bool CanDo(ISplObjectInfo splObject)
        {
            // Type objects and system-library content are never checked; every other
            // IECPLInstructionData object is.
            if (splObject.TypeCategory == Category.SplType)
            {
                return false;
            }

            if (IsSystemLibraryEnvironment(splObject))
            {
                return false;
            }

            return splObject.CoreObj.IsTypeOf(IECPLInstructionData.FullName);
        }
    }
}
