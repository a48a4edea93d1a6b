/*
 * Flags SCL code blocks that lack exactly one linked source object. CanDo narrows candidates to
 * non-folder code blocks outside the system library environment that are not excluded by
 * protection or the NotSupportedAfterUpload expando flag, and whose language is SCL. Do counts the
 * block's source links and, on a mismatch, logs an error naming the block, prefixed by its
 * target's name when it has one. The repair flag is not consulted, so the step only reports.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks
{
    internal class CheckSclBlocksWithoutSource : CheckAndRepairBase
    {
        #region Public Methods

        internal override bool Do(ICoreObject coreObject, bool repair, MxCheckAndRepairLogger logger,
            ICheckConsistencyService service)
        {
            // Repair flag and service are ignored; the result depends only on the source link
            // count.
            return DoCheckSclBlocksWithoutSource(coreObject, logger);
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
            if (!coreObject.IsTypeOf(CodeBlockData.FullName))
            {
                return false;
            }

            var protectionAttributes = coreObject.GetCoreAttributes();
            // Because && binds tighter than ||, a block is excluded when it is know-how protected
            // with an empty password, or access protected with any password; know-how protection
            // with a non-empty password still passes.
            if (protectionAttributes.Protection == ProtectionMode.KnowHowProtect &&
                string.IsNullOrEmpty(protectionAttributes.Password) || protectionAttributes.Protection ==
                ProtectionMode.AccessProtection)
            {
                return false;
            }

            // The attribute set is cast to IGenericAttributeSet; a missing attribute yields null
            // and the block stays a candidate, while a present value must unbox as bool.
            var expando = ((IGenericAttributeSet) coreObject.GetAttributeSet
                (typeof(IExpandoInformationData))).GetAttribute("NotSupportedAfterUpload");
            if (expando != null && (bool) expando)
            {
                return false;
            }

            // Only blocks whose recorded language is SCL qualify.
            var blockSource = (IGeneralBlockSourceData) coreObject.GetAttributeSet(typeof(IGeneralBlockSourceData));
            return blockSource.BlockLanguage == ProgrammingLanguage.SCL;
        }

        #endregion

        #region Private Methods

        /// <summary>
        ///     Does the check scl blocks without source.
        /// </summary>
        private static bool DoCheckSclBlocksWithoutSource(ICoreObject coreObject, MxCheckAndRepairLogger logger)
        {
            var successful = true;
            // The using block disposes the collection before the result is returned.
            using (var blockSources = coreObject.GetLinkedObjects
                (CodeBlockData.Sources, GetLinkedObjectsFlags.AmbiguousLinks))
            {
                // Zero or several linked sources both fail; for example, two linked sources log
                // one error for the block.
                if (blockSources == null || blockSources.Count != 1)
                {
                    successful = false;
                    LogInconsistentSclBlockMessage(coreObject, logger);
                }
            }

            return successful;
        }

        /// <summary>
        ///     Logs the inconsistent SCL block message.
        /// </summary>
        /// <param name="coreObject">The core object.</param>
        /// <param name="logger">The logger.</param>
        private static void LogInconsistentSclBlockMessage(ICoreObject coreObject, MxCheckAndRepairLogger logger)
        {
            var name = coreObject.GetName();
            // The name is qualified with the target's name and a backslash, e.g. target PLC_1 and
            // block Main give PLC_1\Main.
            var target = coreObject.GetTarget();
            if (target != null)
            {
                name = target.GetName() + "\\" + name;
            }

            logger.LogCheckError_SclBlocksWithoutSource(name, coreObject.Id.ToString());
        }

        #endregion
    }
}
