/*
 * Extends the block comparison for UDT blocks with interface and main modification time stamps,
 * used when no interface fingerprint result exists or when the scenario requires them.
 * IsStatusPossible then decides from those results whether a compare status can be given.
 */
using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.Udt;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Compares two Udt Blocks by using the interface fingerprint or the interface modified stamps.
    /// In library scenarios the main modified stamps are compared as well.
    /// </summary>
    internal sealed class UdtComparer : BlockComparer
    {
        #region Properties

        #endregion

        #region Constructor

        public UdtComparer(IHelper helper) : base(helper) {}

        #endregion


        internal override void Compare(IECPLCompareResult compareResult)
        {
            base.Compare(compareResult);
            // Falls back to the interface modification stamps only when the base comparison stored
            // no InterfaceFingerprint entry. The helper compares the stamps at the precision of
            // the online object.
            if (!compareResult.Results.Contains(ComparedProperty.InterfaceFingerprint))
                compareResult.Results[ComparedProperty.InterfaceModifyTimeStamp]
                    = Helper.CompareTimeStampsWithOnlinePrecision(compareResult.IecplObject1.TimeStamps.InterfaceModified,
                        compareResult.IecplObject2.TimeStamps.InterfaceModified, compareResult.OnlineCoreObject);
            // HasFlag with the combined value requires both IsLibrary and Checkpoint to be set.
            if (compareResult.Scenario.HasFlag(CompareScenarios.IsLibrary | CompareScenarios.Checkpoint))
                compareResult.Results[ComparedProperty.ModifyTimeStamp]
                    = Helper.CompareTimeStampsWithOnlinePrecision(compareResult.IecplObject1.TimeStamps.Modified,
                        compareResult.IecplObject2.TimeStamps.Modified, compareResult.OnlineCoreObject);
        }
        internal override bool IsStatusPossible(IIecplCompareResultInternal compareResult, CompareOptions compareOption)
        {
            if (!compareResult.IsSupported)
                return false;

            bool retGet;
            // The fingerprint result wins when it is present; otherwise the time stamp result is
            // used. Without either, no status is possible.
            if (compareResult.Results.TryGet(ComparedProperty.InterfaceFingerprint, out retGet) || compareResult.Results.TryGet(ComparedProperty.InterfaceModifyTimeStamp, out retGet))
                return retGet;
            return false;
        }
    }
}
