/*
 * Compares a pair of core objects and records per-property equality in a result dictionary keyed
 * by compared property. Compare only sets the culture-separator flag through
 * PlcContentRelevantPlcComparer. CompareFingerprints first lets a derived class pre-compare and
 * filter fingerprints through CompareAndFilterFingerprints. It then compares the remaining
 * fingerprints pairwise, with culture fragment lists for culture-dependent ones, and marks
 * unmatched comparison-side fingerprints as unequal. Last, it removes or forces result entries
 * depending on derivation, online data block state, OB events, environment type and unit
 * membership. Helper supplies the fingerprint-to-property mapping, culture lists and unit checks,
 * and derived classes override the virtual hooks.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Welrator.Lang.Block.Compiler.Internal.Elements;
    using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
    using Siemens.Welrator.Lang.Compare.DOL;
    using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
    using Siemens.Welrator.PlcLanguages.Fingerprints;
    using Siemens.Welrator.PlcLanguages.FingerprintService;
    using Siemens.Automation.ObjectFrame.BusinessLogic;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Class with Comparison routines for each IECPL object, with help of the given Helper-Implementation.
    /// </summary>
    abstract class IECPLComparer
    {
        /// <summary>
        /// Gets or sets to compare PLC content RelevantPlc Properties
        /// </summary>
        public IPlcContentRelevantPlcComparer PlcContentRelevantPlcComparer { get; set; }

        /// <summary>
        /// Gets the helper.
        /// </summary>
        /// <value>
        /// The helper.
        /// </value>
        public IHelper Helper { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="IECPLComparer"/> class.
        /// </summary>
        /// <param name="helper">The helper.</param>
        public IECPLComparer(IHelper helper)
        {
            // Helper is kept as given; fingerprint mapping, culture lookups and unit checks below
            // all go through it.
            this.Helper = helper;
        }

        /// <summary>
        /// Calls the extensions.
        /// </summary>
        /// <param name="extensionHandler">The extension handler.</param>
        /// <param name="result">The result.</param>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        internal virtual void CallExtensions(ISplCompareExtensionHandler extensionHandler, IECPLCompareResult result, ICoreObject left, ICoreObject right)
        {
        }

        /// <summary>
        /// Writes at most one entry, CultureSeparatorReplacementIndependent, and leaves every other
        /// result to overrides.
        /// </summary>
        internal virtual void Compare(IECPLCompareResult compareResult)
        {
            // CoreObject1 is dereferenced unchecked, so it must be set. With a simulation
            // environment on either side, no second object, or a background scenario, the result
            // dictionary is left untouched.
            if (compareResult.CoreObject1.Context.EnvironmentType == EnvironmentType.Simulation || compareResult.CoreObject2 == null || compareResult.CoreObject2.Context.EnvironmentType == EnvironmentType.Simulation ||
                compareResult.Scenario.HasFlag(CompareScenarios.Background))
            {
                return;
            }

            // Without both an online and an offline object, or when two folders are compared,
            // culture separators are not compared and the property is recorded as equal.
            if (null == compareResult.OnlineCoreObject || null == compareResult.OfflineCoreObject || compareResult.Scenario.HasFlag(CompareScenarios.CompareTwoFolders) ||
               compareResult.Scenario.HasFlag(CompareScenarios.Background))
            {
                compareResult.Results[ComparedProperty.CultureSeparatorReplacementIndependent] = true;
                return;
            }

            // PlcContentRelevantPlcComparer has no default and must have been assigned before this
            // point is reached.
            compareResult.Results[ComparedProperty.CultureSeparatorReplacementIndependent] = this.PlcContentRelevantPlcComparer.AreCulturesEqual(compareResult);
        }

        /// <inheritdoc />
        internal virtual bool IsStatusPossible(IIecplCompareResultInternal compareResult, CompareOptions compareOption)
        {
            // The base class reports no status as possible for any option; derived classes
            // override this.
            return false;
        }

        /// <summary>
        /// Compares the fingerprints.
        /// </summary>
        /// <param name="compareResult">The compare result.</param>
        /// <param name="coreObject1">The core object1.</param>
        /// <param name="coreObject2">The core object2.</param>
        protected virtual void CompareFingerprints(IECPLCompareResult compareResult, ICoreObject coreObject1, ICoreObject coreObject2)
        {
            // Background scenarios write nothing, matching Compare.
            if (compareResult.Scenario.HasFlag(CompareScenarios.Background))
            {
                return;
            }

            // A container that is not IFingerprintContainerDynamic yields null and is treated like
            // a missing container.
            var fingerprintContainer1 = Siemens.Welrator.PlcLanguages.FingerprintService.FingerprintHelper.GetFingerprintContainer(coreObject1) as IFingerprintContainerDynamic;
            var fingerprintContainer2 = Siemens.Welrator.PlcLanguages.FingerprintService.FingerprintHelper.GetFingerprintContainer(coreObject2) as IFingerprintContainerDynamic;

            var onlineDataBlock = compareResult.OnlineIecplObject as IOnlineDataBlock;
            // Application-created online data blocks return before any fingerprint result is
            // written.
            if (onlineDataBlock != null && onlineDataBlock.IsApplicationCreated())
            {
                return;
            }

            // A missing reference container gives a null list and ends the comparison below.
            IList<IFingerprint> fingerprintsReference = fingerprintContainer1?.Fingerprints.ToList();
            // A missing comparison container becomes an empty dictionary, so every enabled
            // reference fingerprint is then reported unequal. ToDictionary throws if the
            // comparison side holds two fingerprints with the same id.
            IDictionary<FingerprintId, IFingerprint> fingerprintsComparison = fingerprintContainer2?.Fingerprints.ToDictionary(a => a.Id) ?? new Dictionary<FingerprintId, IFingerprint>();

            if (fingerprintsReference == null || fingerprintsComparison == null)
            {
                return;
            }

            // Results from the derived filter are copied in first. Ids it reports as processed are
            // skipped by the generic loop.
            var tmpResult = this.CompareAndFilterFingerprints(compareResult.Scenario, fingerprintsReference, fingerprintsComparison.Values);
            foreach (var compareResultItem in tmpResult.CompareResults)
            {
                compareResult.Results[compareResultItem.Key] = compareResultItem.Value;
            }

            var processedFingerprints = tmpResult.ProcessedFingerprints;

            // Compare the fingerprints if they exists already on the target side
            foreach (var fingerprintReference in fingerprintsReference)
            {
                FingerprintId fingerprintReferenceId = fingerprintReference.Id;
                if (processedFingerprints.Contains(fingerprintReferenceId))
                {
                    // Nulling an entry marks it as handled so the leftover loop below ignores it.
                    fingerprintsComparison[fingerprintReferenceId] = null;
                }
                else
                {
                    // Ids that map to ComparedProperty.None get no result here; the leftover loop
                    // skips them for the same reason.
                    ComparedProperty relatedComparedProperty = this.Helper.ConvertFingerprintIdToComparedProperty(fingerprintReferenceId);
                    if (relatedComparedProperty != ComparedProperty.None)
                    {
                        IFingerprint fingerprintComparison;
                        if (!fingerprintsComparison.TryGetValue(fingerprintReferenceId, out fingerprintComparison))
                        {
                            // Fingerprint doesn't exists on target. Compare with null
                            if (fingerprintReference.IsEnabled)
                            {
                                // A reference fingerprint missing on the target only counts as a
                                // difference when it is enabled; a disabled one leaves no entry.
                                compareResult.Results[relatedComparedProperty] = false;
                            }
                        }
                        else
                        {
                            // Both fragment functions are null unless the fingerprint is culture
                            // dependent.
                            var fragmentFuncForReferenceFingerprint = this.GetFragmentFuncForFingerprint(coreObject1, fingerprintReference, compareResult.Scenario);
                            var fragmentFuncForComparisonFingerprint = this.GetFragmentFuncForFingerprint(coreObject2, fingerprintComparison, compareResult.Scenario);
                            // When both sides are disabled, no result is written and the entry
                            // stays in the dictionary. The leftover loop filters on IsEnabled, so
                            // it adds nothing either.
                            if (fingerprintReference.IsEnabled || fingerprintComparison.IsEnabled)
                            {
                                bool isFingerprintEqual;
                                // For the General fingerprint in an editor-context compare, each
                                // container recomputes the fingerprint against the other side's
                                // object instead of reusing the stored values. Both containers are
                                // non-null here because both fingerprints came from them.
                                if (fingerprintReferenceId == FingerprintId.General && compareResult.Scenario.HasFlag(CompareScenarios.EditorContextCompare))
                                {
                                    isFingerprintEqual =
                                        Siemens.Welrator.PlcLanguages.FingerprintService.FingerprintHelper.CompareFingerprints(
                                            fingerprintContainer1.ComputeFingerprint(fingerprintReferenceId, coreObject2),
                                            fingerprintContainer2.ComputeFingerprint(fingerprintReferenceId, coreObject1),
                                            fragmentFuncForReferenceFingerprint,
                                            fragmentFuncForComparisonFingerprint);
                                }
                                else
                                {
                                    isFingerprintEqual =
                                        Siemens.Welrator.PlcLanguages.FingerprintService.FingerprintHelper.CompareFingerprints(
                                            fingerprintReference,
                                            fingerprintComparison,
                                            fragmentFuncForReferenceFingerprint,
                                            fragmentFuncForComparisonFingerprint);
                                }

                                // This overwrites any value for the same property written earlier
                                // in this loop or by the derived filter.
                                compareResult.Results[relatedComparedProperty] = isFingerprintEqual;
                                fingerprintsComparison[fingerprintReferenceId] = null;
                            }
                        }
                    }
                }
            }

            // Set remaining fingerprints to not equal
            foreach (FingerprintId fingerprintId in fingerprintsComparison.Where(a => a.Value != null && a.Value.IsEnabled).Select(a => a.Key))
            {
                ComparedProperty relatedComparedProperty = this.Helper.ConvertFingerprintIdToComparedProperty(fingerprintId);
                if (relatedComparedProperty != ComparedProperty.None)
                {
                    compareResult.Results[relatedComparedProperty] = false;
                }
            }

            // Set to "successful" if one of them is derived
            if (coreObject1.GetLinkedObject(CoreObject.IsDerivedFrom.Id) != null || coreObject2?.GetLinkedObject(CoreObject.IsDerivedFrom.Id) != null)
            {
                compareResult.Results[ComparedProperty.DerivedObject] = true;
                compareResult.Results[ComparedProperty.PlcWins] = true;
            }

            // Data blocks whose initial values changed online drop both PLC-wins program and
            // target options.
            if (onlineDataBlock != null && onlineDataBlock.IsInitialChanged())
            {
                compareResult.Results.Remove(ComparedProperty.ProgramPlcWins);
                compareResult.Results.Remove(ComparedProperty.TargetPlcWins);
            }

            // In an editor-context compare where both sides are OBs with target-aggregated events,
            // the ObjectWins entry is removed. Non-block or null objects make HasPlcLinkedEvent
            // false.
            if (compareResult.Scenario.HasFlag(CompareScenarios.EditorContextCompare) &&
                HasPlcLinkedEvent(Siemens.Welrator.PlcLanguages.BlockLogic.IecplUtilities.GetIECPLObject(coreObject1) as IBlock) &&
                HasPlcLinkedEvent(Siemens.Welrator.PlcLanguages.BlockLogic.IecplUtilities.GetIECPLObject(coreObject2) as IBlock))
            {
                compareResult.Results.Remove(ComparedProperty.ObjectWins);
            }

            // For simulation or runtime software on either side, ProgramPlcWins is always removed.
            // This runs after the derived-object step, so a PlcWins forced there can be removed
            // again here.
            if (compareResult.CoreObject1.Context.EnvironmentType == EnvironmentType.Simulation || compareResult.CoreObject2?.Context.EnvironmentType == EnvironmentType.Simulation ||
                compareResult.CoreObject1.Context.EnvironmentType == EnvironmentType.RuntimeSoftware || compareResult.CoreObject2?.Context.EnvironmentType == EnvironmentType.RuntimeSoftware)
            {
                // PlcWins is removed only when either side is a block or a library.
                if (compareResult.CoreObjectType1 == IECPLComparerObjectTypes.Block || compareResult.CoreObjectType2 == IECPLComparerObjectTypes.Block || compareResult.CoreObjectType1 == IECPLComparerObjectTypes.Library || compareResult.CoreObjectType2 == IECPLComparerObjectTypes.Library)
                {
                    compareResult.Results.Remove(ComparedProperty.PlcWins);
                }

                compareResult.Results.Remove(ComparedProperty.ProgramPlcWins);
            }

            if (!this.Helper.IsInsideUnit(coreObject2) || !this.Helper.IsInsideUnit(coreObject1))
            {
                // SymbolComment survives only when both objects are inside a unit.
                compareResult.Results.Remove(ComparedProperty.SymbolComment);
            }

            // Name is removed last in every case, so the fingerprint pass never reports it.
            compareResult.Results.Remove(ComparedProperty.Name);
        }

        /// <summary>
        /// Compare Fingerprints with the given comparison method. Override this to implement custom fingerprint comparison logic.
        /// </summary>
        /// <param name="scenario">The scenario any values in the results are already filled in using the default implementation, so you only need to do the operations you want.</param>
        /// <param name="fingerprintsLeft">The fingerprints to compare left.</param>
        /// <param name="fingerprintsRight">The fingerprints to compare right.</param>
        /// <returns>
        /// A Tuple with a enumeration of the remaining fingerprintIds that have special implementation and a dictionary of the already manually compared property bool pairs.
        /// </returns>
        protected virtual CompareAndFilterResult CompareAndFilterFingerprints(CompareScenarios scenario, IEnumerable<IFingerprint> fingerprintsLeft, IEnumerable<IFingerprint> fingerprintsRight)
        {
            // The default processes no fingerprint and returns no results, so all fingerprints go
            // through the generic loop in CompareFingerprints.
            return new CompareAndFilterResult(Enumerable.Empty<FingerprintId>(), Enumerable.Empty<KeyValuePair<ComparedProperty, bool>>());
        }

        /// <summary>
        /// Compares the fingerprints.
        /// </summary>
        /// <param name="compareResult">The compare result.</param>
        protected void CompareFingerprints(IECPLCompareResult compareResult)
        {
            // Uses the result's own object pair as the reference and comparison sides.
            this.CompareFingerprints(compareResult, compareResult.CoreObject1, compareResult.CoreObject2);
        }

        /// <summary>
        /// Gets the pair attributes.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="coreObject1">The core object1.</param>
        /// <param name="coreObject2">The core object2.</param>
        /// <param name="attributeSet1">The attribute set1.</param>
        /// <param name="attributeSet2">The attribute set2.</param>
        protected void GetPairAttributes<T>(ICoreObject coreObject1, ICoreObject coreObject2, out IAttributeSet attributeSet1, out IAttributeSet attributeSet2)
        {
            // both objects must exists. Doesn't make sence otherwise
            if (coreObject1 == null || coreObject2 == null)
            {
                // Both outputs are set to null when either object is missing, so callers must
                // check both before use.
                attributeSet1 = null;
                attributeSet2 = null;
                return;
            }

            // The attribute set is looked up by the type argument T on each object.
            attributeSet1 = coreObject1.GetAttributeSet(typeof(T));
            attributeSet2 = coreObject2.GetAttributeSet(typeof(T));
        }

        /// <summary>
        /// Determines whether the block is an OB whose event is aggregated on the target.
        /// </summary>
        /// <param name="block">The block.</param>
        /// <returns></returns>
        protected static bool HasPlcLinkedEvent(IBlock block)
        {
            // Null blocks and every block type other than OB return false.
            if (block == null || block.Blocktype != BlockClass.OB)
            {
                return false;
            }

            // The result is the TargetAggregated flag of the OB's event info.
            return OBEventInfo.GetOBEventInfo(block.CoreObject).TargetAggregated;
        }

        /// <summary>
        /// Gets the fragment function for fingerprint.
        /// </summary>
        /// <param name="coreObject">The core object.</param>
        /// <param name="fingerprint">The fingerprint.</param>
        /// <param name="scenario">The scenario.</param>
        /// <returns></returns>
        protected Func<IEnumerable<int>> GetFragmentFuncForFingerprint(ICoreObject coreObject, IFingerprint fingerprint, CompareScenarios scenario)
        {
            // Only culture-dependent fingerprints get a fragment function; all others get null.
            if (!this.IsCultureDependantFingerprint(fingerprint.Id))
            {
                return null;
            }

            // For the eventual editor compare, LCIDs come from the target's cultures through the
            // helper. A new caching instance is made on each call, so the cache lasts only as long
            // as the returned delegate.
            if (scenario.HasFlag(CompareScenarios.EditorContextCompareEventual))
            {
                return new FragmentIDsFromTargetCultures(coreObject.GetTarget(), this.Helper).ListOfLCIDs;
            }

            // Otherwise the cultures come from the culture manager of the object's environment.
            // The lambda queries the used cultures each time it is invoked, with no caching.
            ICoreObject environment = ((ICoreAttributes)coreObject.GetAttributeSet(typeof(ICoreAttributes))).Environment;
            ICultureManager cultureManager = environment?.GetService(typeof(ICultureManager)) as ICultureManager;
            if (cultureManager != null)
            {
                return () => cultureManager.GetUsedCultures().Select(a => a.LCID);
            }

            // With no environment or no culture manager, no fragment function is supplied.
            return null;
        }

        private bool IsCultureDependantFingerprint(FingerprintId id)
        {
            // Comments and the helper-supplied graph external texts id are the only
            // culture-dependent fingerprints.
            return id == FingerprintId.Comments || id == this.Helper.GraphExternalTextsFingerprintId;
        }

        /// <summary>
        /// Converts a target into a list of LCIDs. The result is cached.
        /// </summary>
        private class FragmentIDsFromTargetCultures
        {
            /// <summary>
            /// Stays null until the first ListOfLCIDs call fills it.
            /// </summary>
            private IList<int> m_ListOfLCIDs;
            private readonly IHelper m_Helper;

            public FragmentIDsFromTargetCultures(ICoreObject target, IHelper helper)
            {
                // Both arguments are validated up front, so ListOfLCIDs never runs with a missing
                // target or helper.
                if (target == null)
                {
                    throw new ArgumentNullException(nameof(target));
                }

                if (helper == null)
                {
                    throw new ArgumentNullException(nameof(helper));
                }

                this.Target = target;
                this.m_Helper = helper;
            }

            private ICoreObject Target { get; }

            public IList<int> ListOfLCIDs()
            {
                // The first call builds a read-only list of LCIDs from helper.GetCultures(target,
                // false), and later calls return that same list without asking the helper again.
                return this.m_ListOfLCIDs ?? (this.m_ListOfLCIDs = this.m_Helper.GetCultures(this.Target, false).Select(a => a.LCID).ToList().AsReadOnly());
            }
        }
    }
}
