using System;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks
{
    /// <summary>
    /// Same check and repair as for program objects, but for the two tag kinds below, which have no
    /// subtype count.
    /// </summary>
    internal class CheckRepairCommentCategoryForTagObjects : CheckAndRepairBase
    {
        #region Public Methods

        internal override bool Do(ICoreObject coreObject, bool repair, MxCheckAndRepairLogger logger,
            ICheckConsistencyService service)
        {
            return DoCheckRepairCommentCategoryForTagObjects(coreObject, repair, logger);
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
            if (splObject.TypeCategory == Category.Folder)
            {
                return false;
            }

            if (IsSystemLibraryEnvironment(splObject))
            {
                return false;
            }

            var coreObject = splObject.CoreObj;
            // Only these two tag types are handled; other tag kinds are left to other checks.
            return (coreObject.IsTypeOf(EAMTZTagData.FullName)
                    || coreObject.IsTypeOf(WelratorConstantTagData.FullName));
        }

        #endregion

        #region Private Methods

        /// <summary>
        ///     Does the check repair comment category for tags.
        /// </summary>
        /// <param name="tagCoreObject">The tag core object.</param>
        /// <param name="repair">if set to <c>true</c> [repair].</param>
        /// <param name="logger">The logger.</param>
        /// <returns>
        ///     True - if the right category is set
        ///     False - if there is a category mismatch
        /// </returns>
        private bool DoCheckRepairCommentCategoryForTagObjects(ICoreObject tagCoreObject, bool repair,
            MxCheckAndRepairLogger logger)
        {
            if (tagCoreObject == null)
            {
                throw new ArgumentNullException("tagCoreObject");
            }

            var success = true;
            // Returns the number of tag comments whose category was wrong; zero means nothing to
            // report.
            var countWrongCategorySet = CheckAndRepairHelper.UpdateTagCommentCategory(tagCoreObject, repair);

            // In check mode a wrong category fails the object; in repair mode the fixed count is
            // logged and the result stays true.
            if (countWrongCategorySet > 0)
            {
                if (repair)
                {
                    logger.LogRepairSuccess_AssignedNewTextCategory
                        (countWrongCategorySet, tagCoreObject.GetName(), tagCoreObject.Id.ToString());
                }
                else
                {
                    logger.LogCheckError_NoTextCategoryAssigned
                        (countWrongCategorySet, tagCoreObject.GetName(), tagCoreObject.Id.ToString());
                    success = false;
                }
            }

            if (success)
            {
                logger.ReportSuccess();
            }

            return success;
        }

        #endregion
    }
}
