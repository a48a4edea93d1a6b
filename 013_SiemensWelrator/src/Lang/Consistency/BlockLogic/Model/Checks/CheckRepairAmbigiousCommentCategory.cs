using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks {
    /// <summary>
    /// This class provides the implementation of the block comment category check and repair.
    /// </summary>
    internal class CheckRepairAmbigiousCommentCategory : CheckAndRepairBase {
        /// <summary>
        /// Executes the check and repair of ambigious block comment category.
        /// </summary>
        /// <param name="coreObject">The core object.</param>
        /// <param name="repair">The repair flag.</param>
        /// <param name="logger">
        /// The logger is responsible for reporting any found problems.
        /// </param>
        /// <param name="service">The check consistency service.</param>
        /// <returns>The return value is flag which indicates if problems
        /// have been found during the check and repair.</returns>
        internal override bool Do(ICoreObject coreObject, bool repair, MxCheckAndRepairLogger logger, ICheckConsistencyService service) {
            // ambigious block comment category
            if (IsAmbigiousCommentCategory(coreObject)) {
                // An ambiguous category is deleted on repair and the subtype test below is
                // skipped, because the object no longer exists.
                if (repair) {
                    RepairAmbigiousCategory(coreObject, logger);
                    return true;
                }

                // The error names the type of the environment, not the category, because the
                // category object has no meaningful name of its own here.
                logger.LogCheckError_AmbigiousBlockCommentTextCategory(coreObject.GetEnvironment().GetObjectType().Name);
                return false;
            }

            // A category that is not ambiguous is valid when its subtype and multi-line flag
            // agree; see IsCategoryValid.
            if (IsCategoryValid(coreObject)) {
                return true;
            }

            // correct one of the single line or multi line
            if (repair) {
                // Repair aligns the flag with the subtype, which is treated as the source of
                // truth.
                RepairInvalidCategory(coreObject, logger);
                return true;
            }

            logger.LogCheckError_InvalidBlockCommentTextCategory();
            return false;
        }
        /// <summary>
        /// Removes the given category object, because it is only partially eligible as single line textcategory.
        /// </summary>
        /// <param name="categoryObject">The category object.</param>
        /// <param name="logger">
        /// The logger is responsible for reporting any found problems.
        /// </param>
        private void RepairAmbigiousCategory(ICoreObject categoryObject, MxCheckAndRepairLogger logger) {
            logger.LogRepairSuccess_AmbigiousBlockCommentTextCategory(categoryObject.GetEnvironment().GetObjectType().Name);
            // The success message is logged before the delete, because the environment has to be
            // read from a live object.
            categoryObject.Delete();
        }

        /// <summary>
        /// Repairs the given category object according to its xml subtype markup and the ioscategory attribute value.
        /// </summary>
        /// <param name="categoryObject">The category object.</param>
        /// <param name="logger">
        /// The logger is responsible for reporting any found problems.
        /// </param>
        private void RepairInvalidCategory(ICoreObject categoryObject, MxCheckAndRepairLogger logger) {
            string subType = categoryObject.GetCoreAttributes().Subtype;
            ICoreTextCategory attributeSet = categoryObject.GetAttributeSet<ICoreTextCategory>();

            // An empty or null subtype means single line; "MultiLine" means multi line.
            if (string.IsNullOrEmpty(subType)) {
                attributeSet.IsMultiLine = false;
            }

            else if (subType.Equals("MultiLine")) {
                // Any other subtype leaves the flag unchanged, yet success is still logged and the
                // next check still finds the category invalid.
                attributeSet.IsMultiLine = true;
            }

            logger.LogRepairSuccess_InvalidBlockCommentTextCategory();
        }

        /// <summary>
        /// Checks if the xml subtype markup is equal to the ioscategory attribute value
        /// </summary>
        /// <param name="categoryObject">The category object.</param>
        /// <returns>True if the subtype and the multi line flag match.</returns>
        private bool IsCategoryValid(ICoreObject categoryObject) {
            string subType = categoryObject.GetCoreAttributes().Subtype;
            ICoreTextCategory attributeSet = categoryObject.GetAttributeSet<ICoreTextCategory>();

            if (string.IsNullOrEmpty(subType)) {
                // An empty subtype is valid only with IsMultiLine false.
                return !attributeSet.IsMultiLine;
            }

            // A subtype other than "MultiLine" is always invalid, whatever the flag says.
            return subType.Equals("MultiLine") && attributeSet.IsMultiLine;
        }

        /// <summary>
        /// Checks if the given object is named like the block comment category type and therefor an ambigious text category 
        /// </summary>
        /// <param name="categoryObject">The category object.</param>
        /// <returns>True if the category is ambigious.</returns>
        private bool IsAmbigiousCommentCategory(ICoreObject categoryObject) {
            // A category whose name equals the full type name of BlockCommentCategoryData is
            // ambiguous and has to be removed.
            return categoryObject.GetName().Equals(BlockCommentCategoryData.FullName);
        }

        /// <summary>
        /// Determines whether the current check and repair can be performed
        /// on the given <see cref="ISplObjectInfo"/>.
        /// </summary>
        /// <param name="splObject">The splObject.</param>
        /// <returns>
        /// If the return value equals to <value>true</value> then the check
        /// and repair can be performed else not.
        /// </returns>
        internal override bool CanDo(ISplObjectInfo splObject) {
            if (splObject.TypeCategory == Category.Libraries)
                return false;
            if (IsSystemLibraryEnvironment(splObject))
                return false;

            // An exact type match excludes derived category types.
            return splObject.CoreObj.IsExactTypeOf(BlockCommentCategoryData.TypeId);
        }
    }
}
