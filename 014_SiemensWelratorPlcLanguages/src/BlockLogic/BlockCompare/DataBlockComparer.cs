using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using System;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class DataBlockComparer : BlockComparer
    {
        public DataBlockComparer(IHelper helper) : base(helper)
        { }

        /// <summary>
        /// The code timestamp is compared for online against memory, and for memory data blocks
        /// with changed initial values or created by the application.
        /// </summary>
        internal override void Compare(IECPLCompareResult compareResult)
        {
            base.Compare(compareResult);

            var memoryDataBlock = compareResult.OnlineIecplObject as IOnlineDataBlock;
            var onlineTimeStamps = compareResult.IecplObject1.TimeStamps;
            var memoryTimeStamps = compareResult.IecplObject2.TimeStamps;

            //DB unsaved initial values and DB application created issue: On online, CodeModified is updated to the project code change time instead of resetting flush flag time stamp. 
            //It must still be considered as equal.
            if (compareResult.Scenario.HasFlag(CompareScenarios.Online2Memory) ||
                memoryDataBlock != null && (memoryDataBlock.IsInitialChanged() || memoryDataBlock.IsApplicationCreated()))
            {
               compareResult.Results[ComparedProperty.IsCodeTimeStampEqual] =
                   Helper.CompareTimeStampsWithOnlinePrecision(
                       onlineTimeStamps.CodeModified, memoryTimeStamps.CodeModified,
                       compareResult.OnlineCoreObject);
            }

            // The interface timestamp is compared only for online against memory.
            if (compareResult.Scenario.HasFlag(CompareScenarios.Online2Memory))
            {
               compareResult.Results[ComparedProperty.IsInterfaceTimeStampEqual] =
                   Helper.CompareTimeStampsWithOnlinePrecision(
                       onlineTimeStamps.InterfaceModified, memoryTimeStamps.InterfaceModified,
                       compareResult.OnlineCoreObject);
            }
        }

        internal override bool IsStatusPossible(IIecplCompareResultInternal compareResult, CompareOptions compareOption)
        {
            if (!compareResult.IsSupported)
            {
                return false;
            }

            // An unlinked flag on either side blocks the status unless the linked check is
            // skipped; differing NonRetain flags block it unless the retain check is skipped, and
            // a missing attribute on either side skips that test.
            var onlineGab = compareResult.OnlineCoreObject.GetIECPLExpandoData();
            var offlineGab = compareResult.OfflineCoreObject.GetIECPLExpandoData();
            var onUnlinkedAttr = onlineGab.GetAttribute("Unlinked");
            var offUnlinkedAttr = offlineGab.GetAttribute("Unlinked");
            var onRetainAttr = onlineGab.GetAttribute("NonRetain");
            var offRetainAttr = offlineGab.GetAttribute("NonRetain");
            if ((!compareOption.HasFlag(CompareOptions.SkipLinkedDataBlockCheck) &&
                ((onUnlinkedAttr != null && (bool)onUnlinkedAttr) || (offUnlinkedAttr != null && (bool)offUnlinkedAttr))) ||
                (!compareOption.HasFlag(CompareOptions.SkipRetainCheck) && onRetainAttr != null && offRetainAttr != null && (bool)offRetainAttr != (bool)onRetainAttr))
            {
                return false;
            }


            // There needs to be a special treatment in case of global CPU data blocks, this is independent 
            // of classic vs. plus or online vs. offline (or MB sync).
            var generalBlockSourceData = compareResult.OnlineCoreObject.TryGetAttributeSet<IGeneralBlockSourceData>();
            // CPU and AbsolutelyConstant data blocks use the code timestamp, whatever the
            // scenario.
            if (generalBlockSourceData != null &&
                (generalBlockSourceData.BlockLanguage == ProgrammingLanguage.Cpu ||
                 generalBlockSourceData.BlockLanguage == ProgrammingLanguage.AbsolutelyConstant))
            {
                // TIA Global Data Blocks in CPU special case
                return IsStatusPossibleForCpuDb(compareResult);
            }


            // Check if block is classic.
            if (compareResult.Scenario.HasFlag(CompareScenarios.Offline2Memory))
            {
                return IsStatusPossibleForClassicDb(compareResult);
            }
            else
            {
                return IsStatusPossibleForPlusDb(compareResult);
            }
        }

        /// <summary>
        /// Special status check for global CPU DBs.
        /// </summary>
        /// <param name="compareResult"></param>
        /// <returns></returns>
        private bool IsStatusPossibleForCpuDb(IIecplCompareResultInternal compareResult)
        {
            // This special case applies to DBs in CPUs
            // where in the online DB the structure time stamp is not updated
            // and therefore is not suitable for use.
            var onlineTimeStamps = compareResult.OnlineCoreObject.GetAttributeSet<ITimestampData>();
            // The code timestamp is compared because the online structure timestamp may not be
            // updated after an online change.
            var offlineTimeStamps = compareResult.OfflineCoreObject.GetAttributeSet<ITimestampData>();

            // Compare the Structure-timestamp. This is not sufficient for CPU global DBs 
            // because the online-timestamp might not be updated in case of an online change.
            // We also need to compare code-timestamps
            // See apdl 1644930 for a detailed explanation on this.
            return Helper.CompareTimeStampsWithOnlinePrecision(
                onlineTimeStamps.CodeModified, offlineTimeStamps.CodeModified,
                compareResult.OnlineCoreObject);
        }

        private bool IsStatusPossibleForClassicDb(IIecplCompareResultInternal compareResult)
        {
            return IsStatusPossibleUsingTimeStamps(compareResult, true);
        }


        private bool IsStatusPossibleForPlusDb(IIecplCompareResultInternal compareResult)
        {
            var fingerprintToCheck = FingerprintId.StructureMemoryLayout;
            var off = compareResult.OfflineCoreObject.GetService<IFingerprintProvider>();
            var online = compareResult.OnlineCoreObject.GetService<IFingerprintProvider>();

            // The matching fingerprint apparently does rely on the block raw data to evaluate. It needs to be checked if there
            // is an fundamental issue with evaluating it - but the reason could have been simplified data block but this case is
            // detected already. We cannot get information of allowed/not allowed download error in offline context so
            var onlineMatchingFingerprint = Enumerable.FirstOrDefault(Enumerable.Where(online.Fingerprints, a => a.Id == fingerprintToCheck));
            var offlineMatchingFingerprint = Enumerable.FirstOrDefault(Enumerable.Where(off.Fingerprints, a => a.Id == fingerprintToCheck));
            // No online raw data falls back to timestamps; otherwise both fingerprints must be
            // valid and their raw data must match byte for byte.
            if (onlineMatchingFingerprint?.RawData == null)
            {
                // Fallback to timestamp comparison
                return IsStatusPossibleUsingTimeStamps(compareResult, false);
            }
            else if (onlineMatchingFingerprint is not { IsValid: true } || offlineMatchingFingerprint is not { IsValid: true })
            {
                return false; // Disallow download if fingerprints are invalid
            }

            var offlineRawData = offlineMatchingFingerprint.RawData;
            if (offlineRawData == null)
            {
                return false;
            }
            return offlineRawData.SequenceEqual(onlineMatchingFingerprint.RawData);
        }

        private bool IsStatusPossibleUsingTimeStamps(IIecplCompareResultInternal compareResult, bool isClassic)
        {
            var onlineTimeStamps = compareResult.OnlineCoreObject.GetAttributeSet<ITimestampData>();
            var offlineTimeStamps = compareResult.OfflineCoreObject.GetAttributeSet<ITimestampData>();

            // A structure timestamp in year 1970 counts as unset, so the interface timestamp is
            // compared instead, as it is for classic blocks.
            if (isClassic || onlineTimeStamps.StructureModified.Year == 1970)
            {
                return Helper.CompareTimeStampsWithOnlinePrecision(
                    onlineTimeStamps.InterfaceModified, offlineTimeStamps.InterfaceModified,
                    compareResult.OnlineCoreObject);
            }
            return Helper.CompareTimeStampsWithOnlinePrecision(
                onlineTimeStamps.StructureModified, offlineTimeStamps.StructureModified,
                compareResult.OnlineCoreObject);
        }
    }
}
