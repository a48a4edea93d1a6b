/*
 * Compares an offline block with its online or memory counterpart, on top of the checks the base
 * comparer runs. Compare first runs the base comparison and the fingerprint comparison. Only in
 * Offline2Online scenarios does it then record whether the safety checksums match and flag
 * offline-to-memory cases. CompareAndFilterFingerprints derives IsRuntimeEqual from the
 * "RuntimeEx" fingerprint, falling back to "Runtime". When both runtime fingerprints are invalid,
 * a smaller set of additional fingerprints decides, and all of them must agree. CallExtensions and
 * GetCompareEntity wrap core objects with their subsystem-independent common object ids into
 * CoreObjectCompareEntity instances, whose nested id type gives equality by that id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.CommonServices.CommonObjectIdService;
using Siemens.Automation.DomainObject.ObjectFrameLegacy;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Common.Toolbox;
using Siemens.Welrator.Lang.Compare.DOL;
using Siemens.Welrator.Lang.Compare.DOLExternal;
using Siemens.Welrator.Lang.SwTarget.DOLExternal;
using Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Compare.DOL;
using Siemens.Welrator.PlcLanguages.CompareValueExtension.SystemModel;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.FingerprintService;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Shared by the code and data block comparers, which call base.Compare before adding their own
    /// results.
    /// </summary>
    internal abstract class BlockComparer : IECPLComparer
    {
        /// <summary>
        /// Preferred runtime fingerprint; when either side lacks it or has it disabled,
        /// OldRuntimeFingerprintId is looked up instead.
        /// </summary>
        private static readonly FingerprintId RuntimeFingerprintId = new FingerprintId("RuntimeEx");

        private static readonly FingerprintId OldRuntimeFingerprintId = new FingerprintId("Runtime");


        /// <summary>
        /// Static initializers run in declaration order, so this array must stay above the two
        /// arrays built from it; moved below them, it would still be null when they concatenate it.
        /// </summary>
        private static readonly FingerprintId[] MemorySignatureFingerprintIDs = new[]
        {
            FingerprintId.CallerMemoryLayout,
            FingerprintId.StructureMemoryLayout,
            new FingerprintId("ConfiguredTypeLayout")
        };

        /// <summary>
        /// Checked one by one only when both runtime fingerprints exist but are invalid; any
        /// mismatch gives false, so the order only decides which mismatch ends the loop.
        /// </summary>
        private static readonly FingerprintId[] AdditionalRuntimeRelevantFingerprintIDs = new[]
        {
            new FingerprintId("UsedLibraryVersions"),
            new FingerprintId("AlarmVersion")
        }.Concat(MemorySignatureFingerprintIDs)
        .ToArray();

        /// <summary>
        /// Every id handed back as processed by CompareAndFilterFingerprints; Distinct drops an id
        /// listed in more than one source array.
        /// </summary>
        private static readonly FingerprintId[] FilteredFingerprintIDs = new[]
        {
            RuntimeFingerprintId,
            OldRuntimeFingerprintId,
            new FingerprintId("STEP7Binary")
        }.Concat(AdditionalRuntimeRelevantFingerprintIDs)
        .Distinct()
        .ToArray();

        public BlockComparer(IHelper helper) : base(helper)
        {
        }

        internal override void Compare(IECPLCompareResult compareResult)
        {
            base.Compare(compareResult);

            CompareFingerprints(compareResult);

            // The safety checksum and not-present checks below run only for Offline2Online; other
            // scenarios end after the fingerprint comparison.
            if (!compareResult.Scenario.HasFlag(CompareScenarios.Offline2Online))
            {
                return;
            }

            var offBlock = compareResult.OfflineIecplObject as IBlock;
            int offChecksum = 0;
            // A block counts as safety-relevant only if it is an IBlock and the helper returns a
            // checksum; otherwise the checksum stays 0 and is not compared.
            bool isOffBlockSafe = offBlock is not null &&
                Helper.GetSafetyBlockChecksum(offBlock, out offChecksum);

            var onBlock = compareResult.OnlineIecplObject as IBlock;
            int onChecksum = 0;
            bool isOnBlockSafe = onBlock is not null &&
                Helper.GetSafetyBlockChecksum(onBlock, out onChecksum);

            // IsSafetyEqual is left unset when neither side has a checksum and is false when only
            // one side has one; offline 42 and online 42 gives true, 42 and 43 gives false.
            if (isOffBlockSafe || isOnBlockSafe)
            {
                if (isOffBlockSafe && isOnBlockSafe)
                {
                    compareResult.Results[ComparedProperty.IsSafetyEqual] = offChecksum == onChecksum;
                }
                else
                {
                    compareResult.Results[ComparedProperty.IsSafetyEqual] = false;
                }
            }

            // This is helpful to determine if an offline block is new - that is in case it not existing online...
            if (compareResult.Scenario.HasFlag(CompareScenarios.Offline2Memory))
            {
                // Reached only when the scenario carries both Offline2Online and Offline2Memory,
                // because of the early return above.
                compareResult.Results[ComparedProperty.IsOfflineBlockNotPresentInOnline] = true;
            }
        }

        /// <summary>
        /// If either side has no fingerprint after the fallback, IsRuntimeEqual is false; if both
        /// are invalid, the additional fingerprints decide; otherwise FingerprintHelper compares
        /// the two directly, even when only one is invalid.
        /// </summary>
        protected override CompareAndFilterResult CompareAndFilterFingerprints(
           CompareScenarios scenario,
           IEnumerable<IFingerprint> fingerprintsLeft,
           IEnumerable<IFingerprint> fingerprintsRight)
        {
            var fingerprint1 = fingerprintsLeft.FirstOrDefault(a => a.Id == RuntimeFingerprintId);
            var fingerprint2 = fingerprintsRight.FirstOrDefault(a => a.Id == RuntimeFingerprintId);

            // The fallback happens when either new fingerprint is missing or disabled; the older
            // pair is then used without an enabled check.
            if (!FingerprintsEnabledAndNotNull(fingerprint1, fingerprint2))
            {
                fingerprint1 = fingerprintsLeft.FirstOrDefault(a => a.Id == OldRuntimeFingerprintId);
                fingerprint2 = fingerprintsRight.FirstOrDefault(a => a.Id == OldRuntimeFingerprintId);
            }

            var result = false;
            if (fingerprint1 != null && fingerprint2 != null)
            {
                if (!fingerprint1.IsValid && !fingerprint2.IsValid)
                {
                    // Null runtime fingerprints can only be compared in a smaller set.!
                    result = ComputeResultOfAdditionalRuntimeFingerprints(fingerprintsLeft,
                        fingerprintsRight, AdditionalRuntimeRelevantFingerprintIDs);
                }
                else
                {
                    result = FingerprintHelper.CompareFingerprints(fingerprint1, fingerprint2);
                }
            }

            // The filtered ids are returned whatever the outcome, together with a single
            // IsRuntimeEqual entry.
            return new CompareAndFilterResult(
                FilteredFingerprintIDs,
                new[] { new KeyValuePair<ComparedProperty, bool>(ComparedProperty.IsRuntimeEqual, result) });
        }



        /// <summary>
        /// Both ids come from the service resolved in the left object's working context; the bool
        /// results of TryGetCommonObjectId are not checked, so each out value is passed on as
        /// returned.
        /// </summary>
        internal override void CallExtensions(ISplCompareExtensionHandler extensionHandler, IECPLCompareResult result, ICoreObject left, ICoreObject right)
        {
            var compareResult = new SplCompareResult(result);

            var commonObjectIdService = left.GetWorkingContext()
                .DlcResolver.Get<ICommonObjectIdService>();
            commonObjectIdService.TryGetCommonObjectId(left, CommonObjectIdFormat.SubSystemIndependent, out var compileUnitId1);
            commonObjectIdService.TryGetCommonObjectId(right, CommonObjectIdFormat.SubSystemIndependent, out var compileUnitId2);

            extensionHandler.CallCompareExtensions<ISplCoreObjectCompareEntity>(compareResult,
                new CoreObjectCompareEntity(left, compileUnitId1),
                new CoreObjectCompareEntity(right, compileUnitId2));
        }

        /// <summary>
        /// Returns true for an empty id list or when every id is absent on both sides, disabled on
        /// both, invalid on both, or equal. Example: UsedLibraryVersions equal, AlarmVersion absent
        /// on both, CallerMemoryLayout enabled and valid but different gives false at the third id.
        /// </summary>
        private static bool ComputeResultOfAdditionalRuntimeFingerprints(IEnumerable<IFingerprint> fingerprintsLeft,
            IEnumerable<IFingerprint> fingerprintsRight, FingerprintId[] runtimeRelevantFingerprintIDs)
        {
            // Runtime fingerprints were null in both blocks, so the other standard runtime relevant fingerprint(s)
            // must now be take into account. If there is more than one fingerprint compare, the result of all
            // compares must be equal (AND in each step!).
            foreach (var tmpFingerprintId in runtimeRelevantFingerprintIDs)
            {
                var tmpFingerprint1 = fingerprintsLeft.FirstOrDefault(a => a.Id == tmpFingerprintId);
                var tmpFingerprint2 = fingerprintsRight.FirstOrDefault(a => a.Id == tmpFingerprintId);

                if (tmpFingerprint1 == null && tmpFingerprint2 == null)
                {
                    continue;
                }

                if (tmpFingerprint1 == null || tmpFingerprint2 == null)
                {
                    return false;
                }

                var tmpEnabled1 = tmpFingerprint1.IsEnabled;
                var tmpEnabled2 = tmpFingerprint2.IsEnabled;
                if (!tmpEnabled1 && !tmpEnabled2)
                {
                    continue;
                }

                if (tmpEnabled1 != tmpEnabled2)
                {
                    return false;
                }

                // Invalid fingerprints can only be checked on enabled status - so the compare is done now
                if (!tmpFingerprint1.IsValid && !tmpFingerprint2.IsValid)
                {
                    continue;
                }

                if (!tmpFingerprint1.IsValid || !tmpFingerprint2.IsValid)
                {
                    return false;
                }

                // If fingerprints are equal, skip the rest of comparing result. In that situation, negation of the full comparing result is each time the same.
                if (FingerprintHelper.CompareFingerprints(tmpFingerprint1, tmpFingerprint2))
                {
                    continue;
                }

                // If some of the fingerprint were not equal, we have the needed (complete) results of compare already, so stop further processing.
                return false;
            }

            // If all runtime fingerprints are equal, return true.
            return true;
        }

        /// <summary>
        /// True only when the first fingerprint and every further one are non-null and enabled; a
        /// null array or no extra arguments checks just the first.
        /// </summary>
        private static bool FingerprintsEnabledAndNotNull(IFingerprint fingerprint, params IFingerprint[] fingerprints)
        {
            if (fingerprint == null || !fingerprint.IsEnabled)
            {
                return false;
            }

            if (fingerprints == null)
            {
                return true;
            }

            foreach (var tmpFingerprint in fingerprints)
            {
                if (tmpFingerprint == null || !tmpFingerprint.IsEnabled)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the entity for one core object the same way CallExtensions does, using the id
        /// service from that object's own working context.
        /// </summary>
        public static ISplCoreObjectCompareEntity GetCompareEntity(ICoreObject coreObject)
        {
            var commonObjectIdService = coreObject.GetWorkingContext()
                .DlcResolver.Get<ICommonObjectIdService>();
            commonObjectIdService.TryGetCommonObjectId(coreObject, CommonObjectIdFormat.SubSystemIndependent,
                out var objectId);

            return new CoreObjectCompareEntity(coreObject, objectId);
        }

        /// <summary>
        /// Data object representing an icl entity based on the properties of the corresponding <see cref="ICoreObject"/>
        /// </summary>
        protected class CoreObjectCompareEntity : ISplCoreObjectCompareEntity
        {
            public CoreObjectCompareEntity(ICoreObject coreObject, CommonObjectId objectId)
            {
                // Throws before any other use, so CoreObject is never null in this type.
                CoreObject = coreObject ?? throw new ArgumentNullException(nameof(coreObject));

                Id = new SplCompareEntityId(CoreObject, objectId);

                // The domain-object support is resolved by name from the working context; Target
                // is null when the lookup result is not an ISwTarget.
                var objectFrameLegacy = CoreObject.GetWorkingContext()
                    .DlcResolver.Get<ICoreToDomainObjectSupport>("Siemens.Welrator.Lang.SwTarget.Legacy.CoreToSplDomainObjectSupport");
                Target = objectFrameLegacy.TryGetDomainObject(typeof(ISplSwTarget), CoreObject.GetTarget()) as ISwTarget;
            }

            public ICoreObject CoreObject { get; }

            public ISplCompareEntityId Id { get; }

            public ISwTarget Target { get; }

            /// <summary>
            /// Equality and hashing rest only on the common object id.
            /// </summary>
            private class SplCompareEntityId : ISplCompareEntityId
            {
                private readonly ICoreObject m_IdObject;
                private readonly CommonObjectId m_ObjectId;


                public SplCompareEntityId(ICoreObject idObject, CommonObjectId objectIdService)
                {
                    m_IdObject = idObject;
                    m_ObjectId = objectIdService;
                }


                public bool Equals(ISplCompareEntityId? other)
                {
                    if (other == null)
                    {
                        return false;
                    }

                    if (ReferenceEquals(this, other))
                    {
                        return true;
                    }

                    // An empty id never matches another instance, even one whose id is also empty,
                    // so entities without an id are equal only to themselves.
                    if (m_ObjectId == CommonObjectId.EmptyId)
                    {
                        return false;
                    }

                    // Other ISplCompareEntityId implementations are never equal, even with the
                    // same id.
                    return other is SplCompareEntityId && m_ObjectId == ((SplCompareEntityId)other).m_ObjectId;
                }

                public override bool Equals(object? obj)
                {
                    if (obj == null)
                    {
                        return false;
                    }

                    if (ReferenceEquals(this, obj))
                    {
                        return true;
                    }

                    // An exact runtime type check before the cast lets the typed Equals see only
                    // this type.
                    if (obj.GetType()
                            != GetType())
                    {
                        return false;
                    }

                    return Equals((SplCompareEntityId)obj);
                }


                /// <summary>
                /// Hashes the common object id that Equals compares, so equal ids hash equal.
                /// </summary>
                public override int GetHashCode()
                {
                    return EqualityComparer<CommonObjectId>.Default.GetHashCode(m_ObjectId);
                }

                public static bool operator ==(SplCompareEntityId? left, SplCompareEntityId? right)
                {
                    // Static object.Equals: two nulls are equal, one null is not, otherwise the
                    // overridden Equals decides.
                    return Equals(left, right);
                }

                public static bool operator !=(SplCompareEntityId? left, SplCompareEntityId? right)
                {
                    return !Equals(left, right);
                }
            }
        }
    }
}
