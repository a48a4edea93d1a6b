/*
 * Compares two tag tables, either through their fingerprints or, when fingerprints cannot be used,
 * tag by tag with a TagComparer. Compare picks the path from the scenario flags, the openness mode
 * of the first table's working context and whether both tables have fingerprint containers. The
 * fingerprint path chooses one of three filters, compares fingerprints with matching ids in pairs
 * and maps each id to a ComparedProperty, so several fingerprints can decide one property. The
 * fallback path folds the whole table comparison into the Name result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.FingerprintService;
using Siemens.Welrator.PlcLanguages.TagTable;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class TagTableComparer : IECPLComparer
    {
        #region Fields

        /// <summary>
        /// Reused for every tag pair in AreTagsIdentical and created with the same helper as this
        /// comparer.
        /// </summary>
        private readonly TagComparer m_TagComparer;
        private readonly IIecplFacade m_IecplFacade;
        private readonly ICoreExtensionFacade m_CoreExtensionFacade;
        private IECPLCompareManager m_IECPLCompareManager;

        #endregion

        #region Constructor

        public TagTableComparer(IIecplFacade iecplFacade, ICoreExtensionFacade coreExtensionFacade, IECPLCompareManager compareManager, IHelper helper) : base(helper)
        {
            // A null facade falls back to the shared instance. The compare manager is kept as
            // given, even if null, and is only passed on to the per-tag results.
            m_IecplFacade = iecplFacade ?? IecplUtilitiesFacade.Instance;
            m_CoreExtensionFacade = coreExtensionFacade ?? CoreExtensionFacade.Instance;
            m_IECPLCompareManager = compareManager;
            m_TagComparer = new TagComparer(helper);
        }

        #endregion

        #region Methods

        internal override void Compare(IECPLCompareResult compareResult)
        {
            bool hasFingerprints;
            var tagTable1 = compareResult.CoreObject1;
            var tagTable2 = compareResult.CoreObject2;

            bool isOpnsActive = tagTable1.GetWorkingContext().IsOpennessModeActive();

            // When openness mode is active in an online scenario, the fingerprint path is not
            // taken and the tag-by-tag comparison below runs instead.
            if (isOpnsActive && compareResult.Scenario.HasFlag(CompareScenarios.IsOnline))
            {
                /*
                 * In the normal case we should have fingerprints and compare them, but there are cases where this is not possible. 
                 *  - In a normal library both objects (current object and element in library) should have fingerprints, so they should still be used.
                 *  - But in UPM the current object might not have fingerprints. UPM cannot calculate fingerprints, so in that case UPM will not have fingerprints at all.
                 *  - Since partial loading does not work, we must use only "CompleteContent" and "CompleteComments" fingerprints. For this we require that both objects have
                 *    the appropriate fingerprints. This is only the case when both objects are online.
                 */
                hasFingerprints = false;
            }
            else
            {
                // HasFlag with the combined value is true only when both IsLibrary and Checkpoint
                // are set, so only that combination rules fingerprints out directly. In any other
                // scenario both tables must still return a fingerprint container.
                hasFingerprints = !compareResult.Scenario.HasFlag(CompareScenarios.IsLibrary | CompareScenarios.Checkpoint);
                IFingerprintContainer fingerprintContainer1 = hasFingerprints ? tagTable1.GetFingerprintContainer() : null;
                IFingerprintContainer fingerprintContainer2 = hasFingerprints ? tagTable2.GetFingerprintContainer() : null;
                hasFingerprints = (fingerprintContainer1 != null && fingerprintContainer2 != null);
            }

            if (hasFingerprints)
            {
                // On the fingerprint path base.Compare runs first and CompareFingerprints after
                // it, so fingerprint results are written after whatever the base comparison
                // stored.
                base.Compare(compareResult); // TagTable -> Table -> Block

                // Fingerprints compare in CompareFingerprints(...)
                CompareFingerprints(compareResult);
                if (compareResult.Scenario.HasFlag(CompareScenarios.Checkpoint))
                {
                    // In a checkpoint scenario the Runtime entry is removed after the fingerprint
                    // comparison, so runtime differences do not count there.
                    compareResult.Results.Remove(ComparedProperty.Runtime);
                    return;
                }
            }
            else
            {
                // Without fingerprints the per-tag outcome is stored under Name, and no other
                // property is set on this path.
                compareResult.Results[ComparedProperty.Name] = AreTagsIdentical(tagTable1, tagTable2);
            }
        }

        /// <summary>
        /// Writes one boolean per mapped ComparedProperty from the two objects' fingerprints. It
        /// does nothing when both IsLibrary and Checkpoint are set.
        /// </summary>
        protected override void CompareFingerprints(IECPLCompareResult compareResult, ICoreObject coreObject1, ICoreObject coreObject2)
        {
            if (compareResult.Scenario.HasFlag(CompareScenarios.IsLibrary | CompareScenarios.Checkpoint))
                return;

            IFingerprintContainer fingerprintContainer1 = coreObject1.GetFingerprintContainer();
            IFingerprintContainer fingerprintContainer2 = coreObject2.GetFingerprintContainer();

            Func<IFingerprint, bool> functionFilter;
            // With both IsLibrary and IsOpennessMode set, IsCompareEnabledFingerprintForOnline is
            // the filter. Otherwise an Online or OPNS environment on either object selects
            // IsCompareEnabledFingerprintForLibrary, and any other case selects
            // IsCompareEnabledFingerprintForOffline. The last two admit the unit code element
            // fingerprint only when both objects are inside a unit.
            if (compareResult.Scenario.HasFlag(CompareScenarios.IsLibrary | CompareScenarios.IsOpennessMode))
                functionFilter = IsCompareEnabledFingerprintForOnline;
            else if (compareResult.CoreObject1.Context.EnvironmentType == EnvironmentType.Online || compareResult.CoreObject2?.Context.EnvironmentType == EnvironmentType.Online ||
                compareResult.CoreObject1.Context.EnvironmentType == EnvironmentType.OPNS || compareResult.CoreObject2?.Context.EnvironmentType == EnvironmentType.OPNS)
            {
                bool bothObjectsInsideUnit = this.Helper.IsInsideUnit(compareResult.CoreObject2) && this.Helper.IsInsideUnit(compareResult.CoreObject1);
                functionFilter = f => IsCompareEnabledFingerprintForLibrary(f, bothObjectsInsideUnit);
            }
            else
            {
                bool bothObjectsInsideUnit = this.Helper.IsInsideUnit(compareResult.CoreObject2) && this.Helper.IsInsideUnit(compareResult.CoreObject1);
                functionFilter = f => IsCompareEnabledFingerprintForOffline(f, bothObjectsInsideUnit);
            }
            // The second side is indexed by id for lookup; ToDictionary throws if two fingerprints
            // admitted there share an id.
            List<IFingerprint> fingerprintsForCompare = fingerprintContainer1.Fingerprints.Where(functionFilter).ToList();
            var compatibleFingerprintsToCompare = fingerprintContainer2.Fingerprints.Where(functionFilter).ToDictionary(a => a.Id);

            foreach (IFingerprint fingerprint1 in fingerprintsForCompare)
            {
                FingerprintId fingerprintId = fingerprint1.Id;
                ComparedProperty comparedProperty = ConvertFingerprintIdToComparedProperty(fingerprintId);
                bool propertyResult;
                // A property that is already false is not checked again, so once any fingerprint
                // mapped to it differs, it stays false. For example, if Runtime differs, the tag
                // area configuration fingerprint, which maps to the same property, is skipped.
                if (!compareResult.Results.TryGet(comparedProperty, out propertyResult) || propertyResult)
                {
                    // A fingerprint missing on the second side counts as a difference only when it
                    // is enabled on the first side; a disabled one leaves the property untouched.
                    if (!compatibleFingerprintsToCompare.TryGetValue(fingerprintId, out var fingerprint2))
                    {
                        if (fingerprint1.IsEnabled)
                            compareResult.Results[comparedProperty] = false;
                    }
                    else
                    if (fingerprint1.IsEnabled || fingerprint2.IsEnabled)
                        {
                            // Compared only when at least one side is enabled, using fragment
                            // functions built per object and scenario. If both are disabled,
                            // nothing is written and the dictionary entry stays in place.
                            var resultOfCompare = FingerprintHelper.CompareFingerprints(fingerprint1, fingerprint2, 
                                    GetFragmentFuncForFingerprint(coreObject1, fingerprint1, compareResult.Scenario), 
                                    GetFragmentFuncForFingerprint(coreObject2, fingerprint2, compareResult.Scenario));
                            compareResult.Results[comparedProperty] = resultOfCompare;
                            // Setting the entry to null marks the second-side fingerprint as
                            // matched, so the sweep below ignores it.
                            compatibleFingerprintsToCompare[fingerprintId] = null;
                        }
                    }
                }

            // We visited all fingerprints which existed in the first tag table, but there could be fingerprints in the
            // second tag table
            var fingerprintsPresentOnlyOnSecondTagTable = from a in compatibleFingerprintsToCompare where a.Value != null && a.Value.IsEnabled 
                                                          select a.Key;

            // Any enabled second-side fingerprint left unmatched marks its property false. This
            // includes fingerprints skipped above because their property was already false, which
            // then simply stays false.
            foreach (var fingerprintId in fingerprintsPresentOnlyOnSecondTagTable)
                compareResult.Results[ConvertFingerprintIdToComparedProperty(fingerprintId)] = false;
        }

        /// <summary>
        /// Admits the comment, runtime, unit code element, valid and invalid content and constants,
        /// tag area configuration and supervision fingerprints.
        /// </summary>
        private bool IsCompareEnabledFingerprintForOnline(IFingerprint fingerprint)
        {
            FingerprintId fingerprintId = fingerprint.Id;
            return (fingerprintId == FingerprintId.Comments || fingerprintId == FingerprintId.Runtime ||
                    fingerprintId == this.Helper.UnitCodeElementFingerprintId ||
                    fingerprintId == this.Helper.TagTableValidContentFingerprintId ||
                    fingerprintId == this.Helper.TagTableValidConstantsFingerprintId ||
                    fingerprintId == this.Helper.TagTableInvalidContentFingerprintId ||
                    fingerprintId == this.Helper.TagAreaConfigurationFingerprintId ||
                    fingerprintId == this.Helper.TagTableInvalidConstantsFingerprintId||
                    fingerprintId == this.Helper.SupervisionFingerprintId);
        }

        /// <summary>
        /// Admits the complete comments, content and constants fingerprints, runtime, tag area
        /// configuration and supervision. It also admits the unit code element fingerprint when
        /// both objects are inside a unit.
        /// </summary>
        private bool IsCompareEnabledFingerprintForOffline(IFingerprint fingerprint, bool areComparedObjectsBothWithinUnit)
        {
            FingerprintId fingerprintId = fingerprint.Id;
            return (fingerprintId == TagTableFingerprintIds.CompleteCommentsFingerprintId || fingerprintId == FingerprintId.Runtime ||
                    fingerprintId == this.Helper.TagTableCompleteContentFingerprintId  ||
                    fingerprintId == this.Helper.TagAreaConfigurationFingerprintId ||
                    fingerprintId == this.Helper.TagTableCompleteConstantsFingerprintId ||
                    (areComparedObjectsBothWithinUnit && fingerprintId == this.Helper.UnitCodeElementFingerprintId) ||
                    fingerprintId == this.Helper.SupervisionFingerprintId);
        }

        /// <summary>
        /// Admits the same set as the offline filter except the runtime fingerprint.
        /// </summary>
        private bool IsCompareEnabledFingerprintForLibrary(IFingerprint fingerprint, bool areComparedObjectsBothWithinUnit)
        {
            FingerprintId fingerprintId = fingerprint.Id;
            return (fingerprintId == TagTableFingerprintIds.CompleteCommentsFingerprintId || 
                    fingerprintId == this.Helper.TagTableCompleteContentFingerprintId ||
                    fingerprintId == this.Helper.TagAreaConfigurationFingerprintId ||
                    fingerprintId == this.Helper.TagTableCompleteConstantsFingerprintId ||
                    (areComparedObjectsBothWithinUnit && fingerprintId == this.Helper.UnitCodeElementFingerprintId) ||
                    fingerprintId == this.Helper.SupervisionFingerprintId);
        }

        /// <summary>
        /// Several ids map onto one property; for example, the runtime and tag area configuration
        /// ids both give Runtime. Every id admitted by the three filters has a mapping here, so the
        /// final throw is reached only for ids outside them.
        /// </summary>
        private ComparedProperty ConvertFingerprintIdToComparedProperty(FingerprintId fingerprintId)
        {
            if (fingerprintId == this.Helper.TagTableValidContentFingerprintId || fingerprintId == this.Helper.TagTableCompleteContentFingerprintId ||
                fingerprintId == this.Helper.TagTableInvalidContentFingerprintId)
                return ComparedProperty.NamesAndTypes;

            if (fingerprintId == this.Helper.TagTableValidConstantsFingerprintId || fingerprintId == this.Helper.TagTableCompleteConstantsFingerprintId ||
                fingerprintId == this.Helper.TagTableInvalidConstantsFingerprintId)
                return ComparedProperty.NamesAndConstants;

            if (fingerprintId == FingerprintId.Comments || fingerprintId == TagTableFingerprintIds.CompleteCommentsFingerprintId)
                return ComparedProperty.CommentsNamesAndTypes;

            if (fingerprintId == FingerprintId.Runtime || fingerprintId == this.Helper.TagAreaConfigurationFingerprintId)
                return ComparedProperty.Runtime;

            if (fingerprintId == this.Helper.UnitCodeElementFingerprintId)
                return ComparedProperty.ProcessingLib;

            if (fingerprintId == this.Helper.SupervisionFingerprintId)
                return ComparedProperty.HmiVisibility;

            throw new ArgumentOutOfRangeException(nameof(fingerprintId));
        }

        #region Private Methods

        /// <summary>
        /// Compares all tags of two table without using fingerprints. 
        /// </summary>
        private bool AreTagsIdentical(ICoreObject table1, ICoreObject table2)
        {

            // Queries both tables for tag objects. Both query handlers are disposed when the using
            // block is left.
            var parameters = new QueryParams
            {
                ObjectType = QueryObjectType.TagObject
            };
            using (QueryHandler tagTableQuery1 = new QueryHandler(table1, m_IecplFacade))
            using (QueryHandler tagTableQuery2 = new QueryHandler(table2, m_IecplFacade))
            {
                List<ICoreObject> tags = tagTableQuery1.ExecuteQuery(parameters).ToList();
                List<ICoreObject> tags2 = tagTableQuery2.ExecuteQuery(parameters).ToList();

                // Tags are paired by position, so the same tags listed in a different order
                // compare as different. Two empty tables give true.
                if (tags.Count != tags2.Count)
                    return false;

                for (int idx = 0; idx < tags.Count; idx++)
                {
                    var tag1 = tags[idx];
                    var tag2 = tags2[idx];
                    // A null entry in either list counts as a difference.
                    if (tag1 == null || tag2 == null)
                        return false;

                    // Each pair gets its own result, and the first pair that TagComparer does not
                    // find equal ends the loop with false.
                    IECPLCompareResult compareResult = new IECPLCompareResult(tag1, tag2, m_IecplFacade, m_CoreExtensionFacade, m_IECPLCompareManager);
                    m_TagComparer.Compare(compareResult);
                    if (!compareResult.IsEqual)
                        return false;
                }
            }

            return true;
        }
        #endregion
        #endregion
    }
}
