/*
 * Reports blocks that a full rebuild of the target would compile but a delta compile would not,
 * when their make consistency info says they must be compiled. Do takes both block lists from the
 * make service and asks the consistency info service only about blocks that appear in the rebuild
 * list alone. Each such block that must be compiled is logged and makes the result false.
 */
namespace Siemens.Welrator.Lang.Consistency.BlockLogic.Model.Checks
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Common.Toolbox;
    using Siemens.Welrator.PlcLanguages.Consistency;
    using Siemens.Welrator.PlcLanguages.PLCrossRef;
    using System.Collections.Generic;

    public class CheckMakeConsistencyInfo : CheckAndRepairBase
    {
        internal override bool Do(ICoreObject target, bool repair, MxCheckAndRepairLogger logger, ICheckConsistencyService service)
        {
            var rc = true;

            IList<ICoreObject> targets = new List<ICoreObject>();
            targets.Add(target);

            // The make service is loaded from the target's working context and disposed by the
            // using block. Initialize is called with the target before both list queries.
            using (IMakeService makeService = (IMakeService)target.GetWorkingContext().DlcManager.Load("Siemens.Welrator.PlcLanguages.PLCrossRef.MakeService"))
            {
                makeService.Initialize(target);
                var makeServiceWithoutOb = makeService.GetBlocksToCompile(targets, false);
                var makeServiceComplete = makeService.GetAllBlocksForRebuild(target, false, false);

                foreach (var blockToCompile in makeServiceComplete)
                {
                    // Blocks found in the delta-compile list are not checked.
                    if (!makeServiceWithoutOb.Contains(blockToCompile))
                    {
                        var makeConsistencyInfo = target.LoadDlc<IMakeConsistencyInfoService>("Siemens.Welrator.PlcLanguages.PLCrossRef.MakeConsistencyInfoService").GetIsConsistent(blockToCompile.CoreObject);
                        // A null info, or any action other than MustBeCompiled, is not an error.
                        if (makeConsistencyInfo != null && makeConsistencyInfo.Action == MakeAction.MustBeCompiled)
                        {
                            logger.LogCheckError_SplObjectToBeCompiledNotIncludedInDeltaCompile(makeConsistencyInfo.BlockName, makeConsistencyInfo.Reason.ToString());
                            rc = false;
                        }
                    }
                }
            }

            return rc;
        }

        internal override bool CanDo(ISplObjectInfo splObject)
        {
            if (splObject.TypeCategory == Category.SplTypeClassification) return false;
            if (IsSystemLibraryEnvironment(splObject)) return false;
            return false;
        }
    }
}
