/*
 * Checks and repairs the interface-modified timestamp of code blocks through
 * BlockInterfaceTimeStampPatcher. CanDo accepts any code block outside library and system library
 * contexts. Do resolves the business-logic block, then either patches it or compares it, depending
 * on the repair flag. Every logger call uses ?., so a null logger is tolerated.
 */
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockConsistency;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks
{
    public class CheckRepairClassicCodeBlockInterfaceModifiedTimestamp : CheckAndRepairBase
    {
        internal override bool CanDo(ISplObjectInfo splObject)
        {
            if (splObject.TypeCategory == Category.Libraries)
                return false;
            if (IsSystemLibraryEnvironment(splObject))
                return false;
            if (splObject.CoreObj.IsTypeOf(CodeBlockData.FullName))
                return true;

            return false;
        }

        internal override bool Do(ICoreObject codeBlockCoreObject, bool repair, MxCheckAndRepairLogger logger,
                                  ICheckConsistencyService service)
        {
            var iBlock = IecplUtilities.GetBusinessLogicBlock(codeBlockCoreObject) as IBlock;

            if (repair)
            {
                // Repair mode always returns true, whether or not a patch was applied; a success
                // entry is logged only when the patcher reports a change.
                var patched = BlockInterfaceTimeStampPatcher.PatchClassicKHPBlockIfNeeded((ICodeBlock)iBlock);
                if (patched)
                    logger?.LogRepairSuccess_InvalidAttributeValue(iBlock.GetAbsoluteName() ?? "",
                        "InterfaceModifiedTimeStamp");
            }
            else
            {
                var timeStampCheck = BlockInterfaceTimeStampPatcher.CheckClassicKHPBlock(iBlock);

                if (!timeStampCheck)
                {
                    // The error shows the value stored in the classic header next to the block's
                    // InterfaceModified timestamp; a null absolute name is logged as an empty
                    // string.
                    logger?.LogCheckError_InvalidAttributeValue(iBlock.GetAbsoluteName() ?? "",
                        "InterfaceModifiedTimeStamp",
                        ((IClassicBlockHeader)iBlock.LoadableBinary).LastModifiedInterface,
                        iBlock.TimeStamps.InterfaceModified.ToString());
                    return false;
                }
            }
            return true;
        }
    }
}
