using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.PlcLanguages.BlockLogic;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class CodeBlockComparer : BlockComparer
    {
        public CodeBlockComparer(IHelper helper) : base(helper)
        { }

        /// <summary>
        /// Online against memory compares code and interface timestamps at online precision; every
        /// other scenario only compares the programming language.
        /// </summary>
        internal override void Compare(IECPLCompareResult compareResult)
        {
            base.Compare(compareResult);
            if (compareResult.Scenario.HasFlag(CompareScenarios.Online2Memory))
            {
                var onlineTimeStamps = compareResult.IecplObject1.TimeStamps;
                var memoryTimeStamps = compareResult.IecplObject2.TimeStamps;
                compareResult.Results[ComparedProperty.IsCodeTimeStampEqual] =
                    Helper.CompareTimeStampsWithOnlinePrecision(
                        onlineTimeStamps.CodeModified, memoryTimeStamps.CodeModified,
                        compareResult.OnlineCoreObject);
                compareResult.Results[ComparedProperty.IsInterfaceTimeStampEqual] =
                    Helper.CompareTimeStampsWithOnlinePrecision(
                        onlineTimeStamps.InterfaceModified, memoryTimeStamps.InterfaceModified,
                        compareResult.OnlineCoreObject);
            }
            else
            {
                compareResult.Results[ComparedProperty.IsCodeLanguageEqual] =
                    ((IBlockBase)compareResult.IecplObject1).Language == ((IBlockBase)compareResult.IecplObject2).Language;
            }
        }

        ///<summary>
        /// Checks whether the code block can be synchronized, taking the result of the compare operation and the compare options
        /// as arguments.
        /// </summary>
        /// <param name="compareResult">The result of the comparison of the code blocks.</param>
        internal override bool IsStatusPossible(IIecplCompareResultInternal compareResult, CompareOptions compareOption)
        {
            if (!compareResult.IsSupported)
            {
                return false;
            }

            // A changed, missing or non-NotChanged offline object, or a set flush flag unless the
            // option skips that check, never allows a status.
            var block = compareResult.OfflineIecplObject;
            if (block is not { CurrentChangeState: ChangeState.NotChanged } ||
                !compareOption.HasFlag(CompareOptions.SkipFlushFlagCheck) && ((IBlock)block).FlushFlag)
            {
                return false;
            }

            bool isCodeTimeStampEqual;
            // The variable is reused for both IsInterfaceEqual and IsRuntimeEqual; both must be
            // present and true.
            if (compareResult.Results.TryGet(ComparedProperty.IsInterfaceEqual, out isCodeTimeStampEqual))
            {
                // Because the runtime fingerprint already includes the interface fingerprint
                // all relevant changes in the block are already recognized by this one.
                return isCodeTimeStampEqual &&
                    compareResult.Results.TryGet(ComparedProperty.IsRuntimeEqual, out isCodeTimeStampEqual) &&
                    isCodeTimeStampEqual;
            }
            else
            {
                // If there is no runtime fingerprint, the code time stamp will be to fallback instead.
                // This will most likely happen for imported code blocs.
                // This could be, for example:
                //     - Series Products where the valid version information is in the CODE-level.
                //     - Codeblocks like OP-Bedienführung V12 which will be imported by TIA-Manager. These blocks have no code, but a version.
                //     - And so on.
                return compareResult.Results.TryGet(ComparedProperty.IsCodeTimeStampEqual, out isCodeTimeStampEqual) &&
                    isCodeTimeStampEqual;
            }
        }
    }
}
