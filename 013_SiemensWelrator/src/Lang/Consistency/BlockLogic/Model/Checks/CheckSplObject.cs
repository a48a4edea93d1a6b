/*
 * Checks that code blocks, data blocks and user types carry an up-to-date ReleaseCount expando
 * attribute. CanDo rejects folders and objects in the system library environment, then accepts
 * only those three types. CheckAndRepairExpandoAttributes skips TRef objects and compares the
 * stored count against the block service's current release count. A missing or lower value logs an
 * invalid-attribute error and fails the step. Private predicates classify objects as data blocks
 * with DB language, access-protected blocks without password or sources, and elements tied to a
 * type or derived object.
 */
using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks
{
    internal class CheckSplObject : CheckAndRepairBase
    {
        #region Public Methods

        /// <summary>
        ///     Does this instance.
        /// </summary>
        internal override bool Do(ICoreObject coreObject, bool repair, MxCheckAndRepairLogger logger,
            ICheckConsistencyService service)
        {
            // The service argument is not passed on; the outcome rests on the ReleaseCount
            // comparison alone.
            return CheckAndRepairExpandoAttributes(coreObject, logger, repair);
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
            if (coreObject.IsTypeOf(CodeBlockData.FullName) || coreObject.IsTypeOf(DataBlockData.FullName) ||
                coreObject.IsTypeOf(UserTypeData.FullName))
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Private Methods

        /// <summary>
        ///     Checks the and repair expando attributes.
        /// </summary>
        private bool CheckAndRepairExpandoAttributes(ICoreObject coreObject, MxCheckAndRepairLogger logger,
            bool repair)
        {
            // TRef objects pass without any attribute inspection.
            if (coreObject.IsTRef)
            {
                return true;
            }

            // The block service must also implement the release state interface, otherwise the
            // cast throws InvalidCastException.
            var releaseService =
                (IIecplObjectReleaseState) coreObject.GetCommonService<IBlockService>();
            var attributeSet = (IGenericAttributeSet) coreObject.GetAttributeSet<IExpandoInformationData>();

            var success = true;
            var releaseCount = attributeSet.GetAttribute("ReleaseCount");
            // A missing value or one below the current count fails; e.g. stored 3 against current
            // 5 logs both values and returns false, while an equal or higher count passes, and a
            // stored value must unbox as int.
            if (releaseCount == null || (int) releaseCount < releaseService.GetCurrentReleaseCount())
            {
                logger.LogCheckError_InvalidAttributeValue
                    (coreObject.GetName(), "ReleaseCount", releaseCount,
                        releaseService.GetCurrentReleaseCount().ToString());
                success = false;
            }

            if (!coreObject.IsTypeOf(UserTypeData.FullName) && !IsSystemLibraryElement(coreObject) &&
                !IsLongFunction(coreObject))
            {
                IsCpuDB(coreObject);
            }

            return success;
        }

        /// <summary>
        /// True only for data blocks whose recorded language is DB.
        /// </summary>
        private bool IsCpuDB(ICoreObject coreObject)
        {
            return coreObject.IsTypeOf(DataBlockData.FullName) &&
                   coreObject.GetAttributeSet<IGeneralBlockSourceData>().BlockLanguage ==
                   ProgrammingLanguage.DB;
        }

        /// <summary>
        /// True only when the block is access protected, has an empty password and has no linked
        /// sources; any one of these failing returns false.
        /// </summary>
        private bool IsLongFunction(ICoreObject coreObject)
        {
            if (coreObject.GetAttributeSet<ICoreAttributes>().Protection != ProtectionMode.AccessProtection)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(coreObject.GetAttributeSet<ICoreAttributes>().Password))
            {
                return false;
            }

            if (coreObject.HasLinks(CodeBlockData.Sources))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// An object counts as a system library element when either type GUID is non-empty or it
        /// has a DerivedFrom reference.
        /// </summary>
        private static bool IsSystemLibraryElement(ICoreObject coreObject)
        {
            var attributes = coreObject.GetAttributeSet<ICoreTypeObjectAttributes>();
            if (attributes.VersionId != Guid.Empty || attributes.TypeObjectId != Guid.Empty)
            {
                return true;
            }

            return coreObject.GetAttributeSet<ICoreAttributes>().DerivedFrom != null;
        }

        #endregion
    }
}
