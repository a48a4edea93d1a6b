/*
 * Verifies the comment text categories of program objects during a consistency check-and-repair
 * run. CanDo admits only non-folder objects outside the system library environment whose type is a
 * code block, data block, user type, system datatype or function block template. Do then delegates
 * to CheckAndRepairHelper.CheckOrRepairCommentCategory, which returns two counts that drive the
 * logging. A missing category is an error in check mode, while a wrong subtype is only a warning.
 * In repair mode both are logged as repairs and the step succeeds.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks
{
    internal class CheckRepairCommentCategoryForProgramObject : CheckAndRepairBase
    {
        #region Public Methods

        internal override bool Do(ICoreObject coreObject, bool repair, MxCheckAndRepairLogger logger,
            ICheckConsistencyService service)
        {
            // The consistency service argument is not used; only the object, repair flag and
            // logger are passed on.
            return DoCheckRepairCommentCategoryForProgramObject(coreObject, repair, logger);
        }

        /// <summary>
        ///     Check, if the current check can be done to survive the consistency.
        /// </summary>
        /// <param name="splObject">The SplObject.</param>
        /// <returns>
        ///     true, if the current check can be done for the corresponding SplObject .
        /// </returns>
        internal override bool CanDo(ISplObjectInfo splObject)
        {
            var programObject = splObject.CoreObj;
            // Folders are rejected before any type test, so they never reach the IsTypeOf calls
            // below.
            if (splObject.TypeCategory == Category.Folder)
            {
                return false;
            }

            if (IsSystemLibraryEnvironment(splObject))
            {
                return false;
            }

            // A match on any one of the five types is enough.
            return programObject.IsTypeOf(CodeBlockData.FullName) ||
                   programObject.IsTypeOf(DataBlockData.FullName) ||
                   programObject.IsTypeOf(UserTypeData.FullName) ||
                   programObject.IsTypeOf(SystemDatatypeData.FullName) ||
                   programObject.IsTypeOf(FunctionBlockTemplateData.FullName);
        }

        #endregion

        #region Private Methods

        /// <summary>
        ///     Does the check repair comment category for program object.
        /// </summary>
        /// <param name="programObject">The program object.</param>
        /// <param name="repair">if set to <c>true</c> [repair].</param>
        /// <param name="logger">The logger.</param>
        /// <returns>
        ///     True - if the right category is set
        ///     False - if there is a category mismatch
        /// </returns>
        /// <exception cref="System.ArgumentNullException">programObject</exception>
        private static bool DoCheckRepairCommentCategoryForProgramObject(ICoreObject programObject,
            bool repair, MxCheckAndRepairLogger logger)
        {
            // Throws before the helper or the logger is touched, so a null object leaves no log
            // entries.
            if (programObject == null)
            {
                throw new ArgumentNullException("programObject");
            }

            var success = true;
            int countWrongCategorySet;
            int countWrongSubTypeCategorySet;
            // Called in both modes with the repair flag passed through; the two counts it returns
            // are the only input to the logging and the result below.
            CheckAndRepairHelper.CheckOrRepairCommentCategory(programObject, repair, out countWrongCategorySet,
                out countWrongSubTypeCategorySet);

            // Example in check mode: a count of 3 logs one error carrying 3, the object's name and
            // id, and the method returns false.
            if (countWrongCategorySet > 0)
            {
                if (repair)
                {
                    logger.LogRepairSuccess_AssignedNewTextCategory
                        (countWrongCategorySet, programObject.GetName(), programObject.Id.ToString());
                }
                else
                {
                    logger.LogCheckError_NoTextCategoryAssigned
                        (countWrongCategorySet, programObject.GetName(), programObject.Id.ToString());
                    success = false;
                }
            }

            // Subtype mismatches never clear success; for example, counts 0 and 2 in check mode
            // log a warning with 2, then report success and return true.
            if (countWrongSubTypeCategorySet > 0)
            {
                if (repair)
                {
                    logger.LogRepairSuccess_ValidTextCategoryWithTheWrongSubtype(countWrongSubTypeCategorySet);
                }
                else
                {
                    logger.LogCheckWarning_ValidTextCategoryWithTheWrongSubtype(countWrongSubTypeCategorySet);
                }
            }

            // In repair mode success is never cleared, so ReportSuccess is always called there.
            if (success)
            {
                logger.ReportSuccess();
            }

            return success;
        }

        #endregion
    }
}
