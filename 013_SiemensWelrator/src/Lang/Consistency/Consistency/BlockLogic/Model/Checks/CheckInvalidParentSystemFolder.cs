/*
 * Decides whether a code block, data block, data type, tag table, watch table or technological
 * data block sits under the right top-level system folder of its controller, and in repair mode
 * moves it there. CanDo rejects function objects, system-library, safety and library-typed
 * objects, and accepts only those kinds. Do climbs from the object to the folder directly under
 * the controller target or unit and compares that folder's subtype with the one required for the
 * object's exact type. On a mismatch it either logs an error or gets the right folder from the
 * injected system folder service, moves the object and checks the result again.
 */
using System;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.Consistency.BlockLogic.Model;
using Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Debugging;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.Utilities.JetbrainsAdditions.Fody;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.Consistency.Consistency.BlockLogic.Model.Checks
{
    /// <summary>
    /// Check that an object is correctly placed in a system folder.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal class CheckInvalidParentSystemFolder : CheckAndRepairBase
    {
        #region fields
        /// <summary>
        /// Supplies the folder of a given subtype for a target when Do repairs a misplaced object.
        /// </summary>
        private readonly IIECPLSystemfolderService m_SystemFolderService;
        #endregion

        #region constructor
        public CheckInvalidParentSystemFolder(IIECPLSystemfolderService systemFolderService)
        {
            m_SystemFolderService = systemFolderService;
        }
        #endregion

        #region members
        internal override bool CanDo(ISplObjectInfo splObject)
        {
            var coreObject = splObject.CoreObj;
            if ((splObject.TypeCategory == Category.Func)
                || IsSystemLibraryEnvironment(splObject)
                || IsSafetyObject(coreObject)
                || IsLibraryObject(coreObject))
                return false;

            // This test also accepts derived types, while Do picks the expected folder by exact
            // type id.
            if (coreObject.IsTypeOf(CodeBlockData.FullName) ||
                coreObject.IsTypeOf(DataBlockData.FullName) ||
                coreObject.IsTypeOf(Siemens.Welrator.Lang.Model.Blocks.UserTypeData.FullName) ||
                coreObject.IsTypeOf(VarTableData.FullName) ||
                coreObject.IsTypeOf(EAMTZTagTableData.FullName) ||
                coreObject.IsTypeOf(TechnologicalDataBlockData.FullName))
                return true;
            return false;
        }

        private bool IsLibraryObject(ICoreObject coreObject)
        {
            // An object whose type-object attribute set has a non-empty TypeObjectId is bound to a
            // library type and is left out of the check; the ids are compared by their string
            // forms.
            var taseAttribute = coreObject.TryGetAttributeSet<ICoreTypeObjectAttributes>();
            if (taseAttribute != null)
            {
                if (taseAttribute.TypeObjectId.ToString() != Guid.Empty.ToString())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Don't check safety objects
        /// </summary>
        private bool IsSafetyObject(ICoreObject coreObject)
        {
            // Safety variants are recognised only by a subtype ending in "Safety"; a null or empty
            // subtype counts as non-safety.
            var attributeSet = coreObject.GetAttributeSet<ICoreAttributes>();
            if (!string.IsNullOrEmpty(attributeSet.Subtype))
            {
                if (attributeSet.Subtype.EndsWith("Safety"))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Check and repair if objects are in the wrong system folder.
        /// </summary>
        /// <param name="coreObject">the object</param>
        /// <param name="repair">Repair the object?</param>
        /// <param name="logger">Logger</param>
        /// <param name="service">The check consistency service.</param>
        /// <returns>true if object is in correct parent</returns>
        internal override bool Do(ICoreObject coreObject, bool repair, MxCheckAndRepairLogger logger, ICheckConsistencyService service)
        {
            if (coreObject == null)
            {
                throw new ArgumentNullException(nameof(coreObject));
            }
            // An object that is no longer valid is reported as correct, so nothing is checked or
            // moved.
            if (!coreObject.IsValidObject())
            {
                return true;
            }

            // A unit element that belongs to a unit other than the object's target is skipped and
            // counted as correct, so it is never moved into that target's folders.
            if (coreObject.TryGetAttributeSet<IUnitElementAttributes>() is var iUnitElementAttributes &&
                iUnitElementAttributes != null && coreObject.GetTarget() != iUnitElementAttributes.BelongsToUnit)
                return true;

            var isOk = false;
            // Set by the assignment inside the matching comparison below, so the repair branch and
            // its log know which folder subtype the object's type needs.
            string expectedParentSubtype = string.Empty;
            // Objects nested in user groups are judged by the system folder that holds the group,
            // not by the group itself.
            var parent = GetParentSystemFolder(coreObject);
            var subType = parent.GetAttributeSet<ICoreAttributes>().Subtype;
            if (!subType.IsEmpty()) // workaround (sollte sowieso immer einen Wert haben)
            {
                // Code and data blocks share ProgramBlocksFolder, and force tables share
                // WatchtablesFolder with watch tables.
                if (coreObject.IsExactTypeOf(CodeBlockData.TypeId) || coreObject.IsExactTypeOf(DataBlockData.TypeId))
                    isOk = subType.Equals(expectedParentSubtype = "ProgramBlocksFolder");
                else if (coreObject.IsExactTypeOf(Siemens.Welrator.Lang.Model.Blocks.UserTypeData.TypeId))
                    isOk = subType.Equals(expectedParentSubtype = "ControllerDataTypeFolder");
                else if (coreObject.IsExactTypeOf(EAMTZTagTableData.TypeId))
                    isOk = subType.Equals(expectedParentSubtype = "ControllerTagsFolder");
                else if (coreObject.IsExactTypeOf(VarTableData.TypeId) || coreObject.IsExactTypeOf(VarTableForceData.TypeId))
                    isOk = subType.Equals(expectedParentSubtype = "WatchtablesFolder");
                else if (coreObject.IsExactTypeOf(TechnologicalDataBlockData.TypeId))
                    isOk = subType.Equals(expectedParentSubtype = "TechnologicalParamFolder");
            }
            
            if (!isOk)
            {
                if (repair)
                {
                    // The object's target decides which controller's folder is used;
                    // MoveBlockToValidParentFolder throws if the service returns null.
                    var validParent = m_SystemFolderService.GetSystemfolder(coreObject.GetTarget(), expectedParentSubtype);
                    MoveBlockToValidParentFolder(coreObject, validParent);

                    logger.LogRepairSuccess_InvalidParentFolder(coreObject.GetName(), expectedParentSubtype);

                    // If repair is ok, we don't need to report any error message (avoid double error messages):
                    var repairedParent = GetParentSystemFolder(coreObject);
                    // The parent is read again after the move, and isOk becomes true only if the
                    // new top-level folder has the expected subtype, so a failed move still
                    // returns false.
                    var repairedParentSubtype = repairedParent.GetAttributeSet<ICoreAttributes>().Subtype;
                    if (repairedParentSubtype.Equals(expectedParentSubtype))
                        isOk = true;
                }
                else
                {
                    // The message names the subtype of the folder the object actually sits in, not
                    // the expected one.
                    logger.LogCheckError_InvalidParentFolder(coreObject.GetName(), subType);
                }
            }
            return isOk;
        }

        private void MoveBlockToValidParentFolder(ICoreObject block, ICoreObject validParentFolder)
        {
            if (validParentFolder == null)
            {
                throw new ArgumentNullException(nameof(validParentFolder));
            }

            // Moves the object through its own context as a one-element batch.
            block.Context.MoveObjects(new[] { block }, validParentFolder);
        }

        private ICoreObject GetParentSystemFolder(ICoreObject coreObject)
        {
            // Returns the ancestor whose parent is a controller target or unit, which is the
            // object itself when it sits there directly. Example: for a block in group G inside
            // ProgramBlocksFolder under the target, G is not a target, so the climb goes on to G;
            // ProgramBlocksFolder is not a target either, so it goes on again; the next parent is
            // the target, so ProgramBlocksFolder is returned.
            var parent = coreObject.GetParent();
            if (parent == null)
            {
                // Reaching an object without a parent before any target or unit ends the climb
                // with an exception.
                throw new InvalidOperationException("Parent should not be null");
            }

            if (!parent.IsTypeOf(ControllerTargetData.FullName) &&
                !parent.IsTypeOf(Siemens.Welrator.Lang.Model.ProgUnit.UnitData.FullName))
            {
                coreObject = GetParentSystemFolder(parent);
            }
            return coreObject;
        }
        #endregion
    }
}
