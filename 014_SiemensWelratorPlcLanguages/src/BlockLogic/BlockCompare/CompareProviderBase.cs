namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.Basics.Extensions;
    using Siemens.Automation.CommonServices.Compare.Core;
    using Siemens.Automation.DomainServices.FolderService;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Lang.ProDiagSv.BL.Fingerprint;
    using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView;
    using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DocumentCompare;
    using Siemens.Welrator.PlcLanguages.Utilities;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

    /// <summary>
    /// Base class for compare providers implementing the matching and equality interfaces.
    /// </summary>
    internal abstract class CompareProviderBase : AbstractDlc, IServiceProvider, IEquality, IMatching
    {
        internal const string TagsFolder = "Siemens.Automation.DomainModel.FolderData.ControllerTagsFolder";
        internal const string DataTypeFolder = "Siemens.Automation.DomainModel.FolderData.ControllerDataTypeFolder";
        internal const string ProgramBlocksFolder = "Siemens.Automation.DomainModel.FolderData.ProgramBlocksFolder";
        private bool m_IsEqualityInitialized;
        private bool m_IsMatchingInitialized;
        private bool m_IsAnyRootChanged;
        private IIECPLCompareManager m_CompareManager;
        private bool m_IsTagTableCompare;
        private IDetailedViewConfigurationProvider m_DetailedViewConfigurationProvider;
        private IPlcVersionInfo m_LeftPlcVersionInfo;
        private IPlcVersionInfo m_RightPlcVersionInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="CompareProviderBase"/> class.
        /// </summary>
        protected CompareProviderBase()
        {
            this.m_Helper = new Helper();
            this.PlcContentRelevantPlcComparer = new PlcContentRelevantPlcComparer(this.m_Helper);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompareProviderBase"/> class.
        /// </summary>
        /// <param name="helper">helper class</param>
        protected CompareProviderBase(IHelper helper)
        {
            if (helper == null)
            {
                throw new ArgumentNullException("helper");
            }

            // An injected helper replaces the default one, and the PLC comparer is built on the
            // same instance.
            this.m_Helper = helper;
            this.PlcContentRelevantPlcComparer = new PlcContentRelevantPlcComparer(this.m_Helper);
        }

        /// <summary>
        /// Initializes the matching routines after the roots and the filter have been set.
        /// </summary>
        protected abstract void InitializeMatching();

        /// <summary>
        /// Determines whether this CompareProvider is responsible for the provided browsable left object.
        /// </summary>
        /// <param name="left">The left browsable.</param>
        /// <param name="isMatching">Determines whether the IsResponsible is called by Match or Eqals provider.</param>
        /// <returns>True, if responsible, otherwise false.</returns>
        protected abstract bool IsResponsible(IBrowsable left, bool isMatching);

        protected abstract IECPLCompareResult LeafEquals(IBrowsable left, object rightId);

        protected abstract NameObjectIdPair GetRightMatch(IBrowsable left);

        protected abstract IEnumerable<NameObjectIdPair> GetUnmatchedRights(IBrowsable leftContainer);

        protected abstract IBrowsable GetRightBrowsable(object rightObjectId);

        /// <summary>
        /// Gets the left root.
        /// </summary>
        /// <value>The left root.</value>
        protected IBrowsable LeftRoot { get; private set; }

        /// <summary>
        /// Gets the right root.
        /// </summary>
        /// <value>The right root.</value>
        protected IBrowsable RightRoot { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is left PLC classic.
        /// </summary>
        /// <value><c>true</c> if this instance is left PLC classic; otherwise, <c>false</c>.</value>
        protected bool IsLeftPlcClassic { get; set; }

        /// <summary>
        /// Gets the block filter id for the matching
        /// </summary>
        protected BlockFilterSetting BlockFilter { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is online compare.
        /// </summary>
        /// <value><c>true</c> if this instance is online compare; otherwise, <c>false</c>.</value>
        protected bool IsOnlineCompare { get; set; }

        /// <summary>
        /// Gets or sets the equality criteria used for comparison.
        /// </summary>
        /// <value>The equality criteria is a combination of <see cref="EqualityCriteria"/>.</value>
        protected EqualityCriteria EqualityCriteria { get; set; }

        /// <summary>
        /// Gets or sets the raw equality criteria used for comparison.
        /// </summary>
        /// <value>The equality criteria is raw filter ID.</value>
        protected IEnumerable<string> RawEqualityCriteria { get; set; }

        /// <summary>
        /// Gets the plc content relevant plc comparer.
        /// </summary>
        /// <value>The plc content relevant plc comparer.</value>
        protected PlcContentRelevantPlcComparer PlcContentRelevantPlcComparer { get; }

        /// <summary>
        /// Gets the left core context.
        /// </summary>
        /// <value>The left core context.</value>
        protected ICoreContext LeftCoreContext
        {
            get
            {
                // Accessing this before IMatching.Initialize has set the roots throws rather than
                // returning null.
                if (this.LeftRoot == null)
                {
                    throw new BlockLogicException("Initialization of Compare has not been executed properly");
                }

                var coreObject = this.IecplFacade.GetCoreObjectFromBrowsable(this.LeftRoot, true);
                if (coreObject == null)
                {
                    throw new BlockLogicException("Left Root is not or a core object.");
                }

                return coreObject.Context;
            }
        }

        /// <summary>
        /// Gets the right core context.
        /// </summary>
        /// <value>The right core context.</value>
        protected ICoreContext RightCoreContext
        {
            get
            {
                if (this.RightRoot == null)
                {
                    throw new BlockLogicException("Initialization of Compare has not been executed properly");
                }

                var coreObject = this.IecplFacade.GetCoreObjectFromBrowsable(this.RightRoot, true);
                if (coreObject == null)
                {
                    throw new BlockLogicException("Left Root is not or a core object.");
                }

                return coreObject.Context;
            }
        }

        /// <summary>
        /// Gets the iecpl compare manager.
        /// </summary>
        /// <value>The iecpl compare manager.</value>
        protected IIECPLCompareManager IecplCompareManager
        {
            // The manager is loaded lazily through the left context. A loaded object of another
            // type leaves it null. It is reset whenever the roots change.
            get =>
                this.m_CompareManager ?? (this.m_CompareManager =
                    ((IDlc)this.LeftCoreContext).WorkingContext.DlcManager.Load(
                        "Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.IECPLCompareManager") as
                        IECPLCompareManager);

            set => this.m_CompareManager = value;
        }

        /// <summary>
        /// Gets the dictionary to store every cached compare result per object compare pair.
        /// </summary>
        /// <value>The dictionary.</value>
        protected Dictionary<IBrowsable, Dictionary<ObjectId, IECPLCompareResult>> CompareResultCache { get; } =
            new Dictionary<IBrowsable, Dictionary<ObjectId, IECPLCompareResult>>();

        /// <summary>
        /// Gets the supervisions comparison service.
        /// </summary>
        /// <value>The supervision comparison service service.</value>
        protected ISupervisionsComparator SupervisionsComparator =>
            this.m_SupervisionsComparator ?? (this.m_SupervisionsComparator =
                ((IDlc)this.LeftCoreContext).WorkingContext.DlcManager
                    .Load("Siemens.Welrator.Lang.ProDiagSv.DOL.Fingerprint.SupervisionsComparator")
                    as ISupervisionsComparator);

        protected IIecplFacade IecplFacade { get; set; }

        protected ICoreExtensionFacade m_CoreExtensionFacade;

        protected IHelper m_Helper;

        // LibraryCompareProvider reads the facade, the helper and the matching helper under these names.
        protected IIecplFacade m_IecplFacade => IecplFacade;

        protected IHelper Helper => m_Helper;

        protected MatchingHelper MatchingHelper => new MatchingHelper(m_Helper);

        protected ISupervisionsComparator m_SupervisionsComparator;
        /// <summary>
        /// Called just after this instance has been attached to its worker object. Other services might not have
        /// been attached yet so keep this as small as possible and use this only to update DLC-specific state memory.
        /// </summary>
        protected override void OnPostAttach()
        {
            var dlcManager = WorkingContext.DlcManager;
            DlcLoadFilter m_FindByNameFilter = new DlcLoadFilter
            {
                InterfaceIds = new[] { typeof(IDetailedViewConfigurationProvider).FullName }
            };
            // Single throws unless exactly one provider of this interface is registered.
            var dlcMetaInfo = this.WorkingContext.DlcManager.FindDlcMetaInfos(m_FindByNameFilter).Single();
            m_DetailedViewConfigurationProvider = (IDetailedViewConfigurationProvider)dlcManager.Load(dlcMetaInfo.ServiceId);
            if (m_DetailedViewConfigurationProvider == null)
            {
                throw new InvalidOperationException("The required DLC could not be loaded properly!");
            }

            // The facades are assigned here, not in the constructors, so they are not available
            // before attach.
            IecplFacade = IecplUtilitiesFacade.Instance;
            m_CoreExtensionFacade = CoreExtensionFacade.Instance;
            // The base attach runs only after the provider and facades are in place.
            base.OnPostAttach();
        }

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <param name="serviceType">Type of the service.</param>
        /// <returns>IServiceProvider.</returns>
        public object GetService(Type serviceType)
        {
            // Only the interfaces this class implements are served. Any other type returns null.
            return serviceType == typeof(IServiceProvider) || serviceType == typeof(IMatching) || serviceType == typeof(IEquality) ||
                   serviceType == typeof(IDlc)
                       ? this
                       : null;
        }

        #region IMatching members

        /// <summary>
        /// Initializes the specified left root.
        /// </summary>
        /// <param name="leftRoot">The left browsable root.</param>
        /// <param name="rightRoot">The right browsable root.</param>
        /// <param name="filterId">The filter identifier.</param>
        /// <param name="strategy">The strategy as given by the browsables CompareStrategy</param>
        void IMatching.Initialize(IBrowsable leftRoot, IBrowsable rightRoot, string filterId, string strategy)
        {
            // The flag is cleared first so an early return on null or deleted roots leaves
            // matching marked as not initialized.
            this.m_IsMatchingInitialized = false;
            if (leftRoot == null || rightRoot == null || this.m_Helper.HasDeletedStatus(leftRoot) || this.m_Helper.HasDeletedStatus(rightRoot))
            {
                return;
            }

            bool plcVersionInfoChanged = false;

            if (leftRoot is ICoreObject leftCore)
            {
                IPlcVersionInfo leftPlcVersionInfo = ((IPLCInfo)IecplFacade.GetTargetInfo(leftCore))?.VersionInfo;
                // plcVersionInfoChanged is still false here, so this is just a reference test. A
                // new version-info instance counts as a change even if its content is the same,
                // and so does going from null to non-null or back.
                plcVersionInfoChanged = !plcVersionInfoChanged && !ReferenceEquals(leftPlcVersionInfo, m_LeftPlcVersionInfo);

                m_LeftPlcVersionInfo = leftPlcVersionInfo;
            }

            if (rightRoot is ICoreObject rightCore)
            {
                IPlcVersionInfo rightPlcVersionInfo = ((IPLCInfo)IecplFacade.GetTargetInfo(rightCore))?.VersionInfo;
                // This is OR-ed in, so a change on either side alone marks the version info as
                // changed.
                plcVersionInfoChanged |= !ReferenceEquals(rightPlcVersionInfo, m_RightPlcVersionInfo);

                m_RightPlcVersionInfo = rightPlcVersionInfo;
            }

            // This flag covers a different root instance on either side or a changed PLC version
            // info. IEquality.Initialize reads it to decide whether to drop cached results, and
            // then resets it.
            this.m_IsAnyRootChanged = !ReferenceEquals(this.LeftRoot, leftRoot) || !ReferenceEquals(this.RightRoot, rightRoot) || plcVersionInfoChanged;
            this.BlockFilter = this.ParseFilterId(filterId);
            this.IsOnlineCompare = this.m_Helper.IsOnline(rightRoot);
            // The result cache is cleared on every matching initialization, even when both roots
            // are the same instances as before.
            this.CompareResultCache.Clear();
            // Both criteria values stay empty until IEquality.Initialize runs. LeafEquals treats
            // EqualityCriteria.None as "everything equal", so equality must be initialized before
            // any leaf compare.
            this.RawEqualityCriteria = null;             // IEquality.Initialize will set this
            this.EqualityCriteria = EqualityCriteria.None; // IEquality.Initialize will set this

            // The roots are replaced only when something changed. The compare manager is dropped
            // so it is loaded again from the new left context on next access.
            if (this.m_IsAnyRootChanged)
            {
                this.LeftRoot = leftRoot;
                this.RightRoot = rightRoot;
                this.m_CompareManager = null;
            }

            // InitializeMatching runs after the roots, block filter and online flag are set,
            // because derived matching routines depend on them.
            this.InitializeMatching();
            this.m_IsMatchingInitialized = true;
        }

        /// <summary>
        /// Parses the filter id.
        /// </summary>
        /// <param name="filterId">The filter identifier.</param>
        /// <returns>The filter combination</returns>
        private BlockFilterSetting ParseFilterId(string filterId)
        {
            BlockFilterSetting result = BlockFilterSetting.None;

            if (filterId == null)
            {
                return result;
            }

            // "All" must match exactly and selects every block kind. Any other value is searched
            // for substrings, so a combined id such as "Standard,FBlocks" sets two flags. The
            // search is case-sensitive, and an id with no known part yields None.
            if (filterId == "All")
            {
                return BlockFilterSetting.Standard | BlockFilterSetting.CBlocks | BlockFilterSetting.FBlocks;
            }

            if (filterId.Contains("Standard"))
            {
                result |= BlockFilterSetting.Standard;
            }

            if (filterId.Contains("CBlocks"))
            {
                result |= BlockFilterSetting.CBlocks;
            }

            if (filterId.Contains("FBlocks"))
            {
                result |= BlockFilterSetting.FBlocks;
            }

            return result;
        }

        /// <summary>
        /// Determines whether this provider is responsible for the provided browsable left object.
        /// </summary>
        /// <param name="left">The left browsable.</param>
        /// <returns>True, if responsible, otherwise false.</returns>
        bool IMatching.IsResponsible(IBrowsable left)
        {
            if (!this.m_IsMatchingInitialized)
            {
                throw new InvalidOperationException("Matching was not correctly initialized yet.");
            }

            return this.IsResponsible(left, true);
        }

        /// <summary>
        /// Gets the right match.
        /// </summary>
        /// <param name="left">The browsable of type IDObjectBrowsable.</param>
        /// <returns>NameObjectIdPair.</returns>
        NameObjectIdPair IMatching.GetRightMatch(IBrowsable left)
        {
            if (!this.m_IsMatchingInitialized)
            {
                throw new InvalidOperationException("Matching was not correctly initialized yet.");
            }

            return this.GetRightMatch(left);
        }

        /// <summary>
        /// Gets the unmatched rights.
        /// </summary>
        /// <param name="leftContainer">The browsable of type IDObjectBrowsable.</param>
        /// <returns>IEnumerable&lt;NameObjectIdPair&gt;.</returns>
        IEnumerable<NameObjectIdPair> IMatching.GetUnmatchedRights(IBrowsable leftContainer)
        {
            if (!this.m_IsMatchingInitialized)
            {
                throw new InvalidOperationException("Matching was not correctly initialized yet.");
            }
            return this.GetUnmatchedRights(leftContainer);
        }

        /// <summary>
        /// Gets the right browsable.
        /// </summary>
        /// <param name="rightObjectId">The right object id.</param>
        /// <returns>IBrowsable.</returns>
        IBrowsable IMatching.GetRightBrowsable(object rightObjectId)
        {
            if (!this.m_IsMatchingInitialized)
            {
                throw new InvalidOperationException("Matching was not correctly initialized yet.");
            }

            return this.GetRightBrowsable(rightObjectId);
        }
        #endregion

        #region IEquality members

        /// <summary>
        /// Initializes the specified left root.
        /// </summary>
        /// <param name="leftRoot">The left browsable root.</param>
        /// <param name="rightRoot">The right browsable root.</param>
        /// <param name="filterId">The filter identifier needed to determine restricted compare results. The generic "ALL" filter hides properties and
        /// the specific ones "Standard", "Folder", etc. are handle by providers inheriting from BlockCompareProviderBase. They are mainly used for Download.
        /// </param>
        /// <param name="equalityCriteria">The equality criteria.</param>
        void IEquality.Initialize(IBrowsable leftRoot, IBrowsable rightRoot, string filterId, IEnumerable<string> equalityCriteria)
        {
            this.m_IsEqualityInitialized = false;
            if (leftRoot == null || rightRoot == null || this.m_Helper.HasDeletedStatus(leftRoot) || this.m_Helper.HasDeletedStatus(rightRoot))
            {
                return;
            }
            // IEquality.Initialize must follow IMatching.Initialize with the same roots, compared
            // with Equals. Otherwise it throws before any state is changed.
            if (!leftRoot.Equals(this.LeftRoot) || !rightRoot.Equals(this.RightRoot))
            {
                throw new ArgumentException("IMatch initilaization is called with different root object than IEquality initialiation.");
            }
            // The raw criteria are kept as given because the detailed property view in
            // GetProperties is built from them.
            this.RawEqualityCriteria = equalityCriteria;
            EqualityCriteria equalityCriteriaCalc = this.m_Helper.ConvertToEqualityCriteria(equalityCriteria);

            if (this.m_IsAnyRootChanged || this.EqualityCriteria == equalityCriteriaCalc)
            {
                this.CompareResultCache.Clear();
                this.m_IsAnyRootChanged = false;
            }

            this.EqualityCriteria = equalityCriteriaCalc;
            this.PlcContentRelevantPlcComparer.Reset();
            // This is worked out from the stored roots. When either root is a tag table,
            // LeafEquals drops the ObjectContentPath entry from every fresh result.
            this.m_IsTagTableCompare = IsTagTableCompare(this.LeftRoot, this.RightRoot);

            this.InitializeEquality(leftRoot, rightRoot, filterId, equalityCriteria);
            this.m_IsEqualityInitialized = true;
        }

        /// <summary>
        /// Determines whether this provider is responsible for the provided browsable left object.
        /// </summary>
        /// <param name="left">The left browsable.</param>
        /// <returns>True, if responsible, otherwise false.</returns>
        bool IEquality.IsResponsible(IBrowsable left)
        {
            if (!this.m_IsEqualityInitialized)
            {
                throw new InvalidOperationException("Equality was not correctly initialized yet.");
            }

            return this.IsResponsible(left, false);
        }

        /// <summary>
        /// Containers the equals.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="rightId">The right object id.</param>
        /// <param name="needSubTreeComparison">if set to <c>true</c>, equal subtrees below left and right nodes are not combined into one equal node.</param>
        /// <param name="needCombinedContainerLeafState">if set to <c>true</c>, identical leaf details shall be taken over into container compare result; see diagnosis buffer for example.</param>
        /// <param name="detailsText">The details text.</param>
        /// <returns>The compare result.</returns>
        CompareResults IEquality.ContainerEquals(IBrowsable left, object rightId, out bool needSubTreeComparison, out bool needCombinedContainerLeafState, out MultiLanguageString detailsText)
        {
            if (!this.m_IsEqualityInitialized)
            {
                throw new InvalidOperationException("Equality was not correctly initialized yet.");
            }

            needCombinedContainerLeafState = false;
            needSubTreeComparison = false;
            detailsText = new MultiLanguageString(string.Empty);

            // A missing right id means the object exists only on the left. That case returns
            // before the null check on left.
            if (rightId == null)
            {
                return CompareResults.LeftOnly;
            }

            if (left == null)
            {
                throw new ArgumentNullException("left");
            }

            // This is a hook for derived providers. It runs only for real pairs, after the null
            // checks.
            this.PreContainerEqualsCall(left, rightId);

            ICoreObject coreObject = left as ICoreObject;
            // Technological objects, class data, tag folders and units are compared as leaves,
            // even when they are shown as containers. Only EqualsButSubordinateDifferences asks
            // the caller to descend further.
            if (this.m_Helper.IsTechnologicalObject(coreObject) ||
                this.m_Helper.IsClassData(coreObject) ||
                this.m_Helper.IsTagsFolder(coreObject)
                || this.m_Helper.IsUnit(coreObject))
            {
                CompareResults nodeResult = ((IEquality)this).LeafEquals(left, rightId, out detailsText);

                if (nodeResult == CompareResults.EqualsButSubordinateDifferences)
                {
                    needSubTreeComparison = true;
                }

                return nodeResult;
            }

            // The right id must be an ObjectId in the right root's context. The cast throws
            // otherwise.
            ICoreObject rightObject = this.RightCoreContext.LookupInstance((ObjectId)rightId);

            // During an online compare of two controller target objects, a project version
            // mismatch only sets a details text. The container result stays unchanged, and the
            // supervision check below may replace this text.
            if (this.IsOnlineCompare &&
                this.m_Helper.IsControllerTargetData((ICoreObject)left) &&
                this.m_Helper.IsControllerTargetData(rightObject) &&
                !this.m_Helper.CompareProjectVersions((ICoreObject)left, rightObject))
            {
                detailsText = new MultiLanguageString("CompareProjectVersionOnlineDifference", "Siemens.Welrator.Lang.BlockLogic", "Siemens.Welrator.PlcLanguages.BlockLogic.MenuService");
            }

            // A tag table whose supervision configuration differs is reported Different at
            // container level, without descending.
            if (this.m_Helper.IsTagTable(coreObject) && !this.SupervisionsComparator.IsSupervisionConfigurationEqual(coreObject, rightObject))
            {
                detailsText = new MultiLanguageString("ID_CHANGE_SUPERVISION", "Siemens.Welrator.Lang.BlockLogic", "Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.Feedback");
                return CompareResults.Different;
            }

            // This is the default for all other containers. The verdict comes from comparing the
            // children.
            needSubTreeComparison = true;
            return CompareResults.EqualsButSubordinateDifferences;
        }

        /// <summary>
        /// Calls the main routine for comparison of all left and right object properties.
        /// </summary>
        /// <param name="left">The left node.</param>
        /// <param name="rightId">The right node object id.</param>
        /// <param name="detailsText">The details text.</param>
        /// <returns>The compare result.</returns>
        CompareResults IEquality.LeafEquals(IBrowsable left, object rightId, out MultiLanguageString detailsText)
        {
            if (!this.m_IsEqualityInitialized)
            {
                throw new InvalidOperationException("Equality was not correctly initialized yet.");
            }

            // Online results are never read from or written to the cache. They are recomputed on
            // each call because the controller side can change.
            IECPLCompareResult cr = this.IsOnlineCompare ? null : this.GetCompareResultFromCache(left, (ObjectId)rightId);

            if (cr == null)
            {
                cr = this.LeafEquals(left, rightId);

                // The entry is removed before caching, so cached results already lack it.
                if (this.m_IsTagTableCompare)
                {
                    cr.Results.Remove(ComparedProperty.ObjectContentPath);
                }

                if (!this.IsOnlineCompare)
                {
                    this.StoreCompareResultInCache(left, (ObjectId)rightId, cr);
                }
            }

            // Predefined types in this compare area are always compared with all criteria.
            EqualityCriteria thisCriteria = (
                cr.CoreObjectType1 == IECPLComparerObjectTypes.eUDTInstDB || cr.CoreObjectType1 == IECPLComparerObjectTypes.eUDTInst)
                ? EqualityCriteria.All : this.EqualityCriteria;

            // Shortcut: Simulated comparer
            if (thisCriteria == EqualityCriteria.None)
            {
                // When no criterion is selected, every leaf counts as equal and the result is not
                // looked at further.
                detailsText = string.Empty;
                return CompareResults.Equal;
            }

            // This is the set of properties the comparer found to differ, expressed as criteria
            // flags.
            EqualityCriteria switchedOnComparedProperties = (EqualityCriteria)cr;

            // When either object is derived from another, a differing master-copy reference is
            // ignored.
            if (cr.CoreObject1.GetLinkedObject(CoreObject.IsDerivedFrom.Id) != null || cr.CoreObject2?.GetLinkedObject(CoreObject.IsDerivedFrom.Id) != null)
            {
                switchedOnComparedProperties &= ~EqualityCriteria.MasterCopyReference;
            }

            // unknown state means protected structures
            if (cr.IsUnknownState)
            {
                // An unknown state means the data could not be read because it is protected. It is
                // reported as "differences detected" and never as equal.
                detailsText = new MultiLanguageString("ComparisonDataIsReadProtected", "Siemens.Welrator.Lang.BlockLogic", "Siemens.Welrator.PlcLanguages.BlockLogic.MenuService");
                return CompareResults.DifferencesDetected;
            }

            // Show the detailstext only if it was not empty
            if (!string.IsNullOrEmpty(cr.DetailsTexts[ClientId.DetailText].ToString()))
            {
                // A specific detail text from the comparer takes priority over the filtered and
                // generic texts.
                detailsText = cr.DetailsTexts[ClientId.DetailText];
            }
            else if (((switchedOnComparedProperties & thisCriteria) != switchedOnComparedProperties))
            {
                // Some differing property lies outside the selected criteria. For example,
                // differing flags A|B with criteria A give (A|B)&A = A, which is not A|B, so the
                // "filtered" text is shown.
                detailsText = new MultiLanguageString("ComparisonIsFiltered", "Siemens.Welrator.Lang.BlockLogic", "Siemens.Welrator.PlcLanguages.BlockLogic.MenuService");
            }
            else
            {
                detailsText = cr.DetailsTexts[ClientId.Generic];
            }

            // If none of the switched on criteria is part of the selected criteria decide results to be equal.
            if ((switchedOnComparedProperties != EqualityCriteria.None) &&
                ((switchedOnComparedProperties & thisCriteria) == EqualityCriteria.None))
            {
                // If differences exist but none of them is selected, the result is Equal. For
                // example, differing flags B with criteria A give B&A = None. When nothing differs
                // at all, the helper below decides.
                return CompareResults.Equal;
            }

            return this.m_Helper.CalculateCompareResults(cr, thisCriteria);
        }

        /// <summary>
        /// Gets the left properties
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>IEnumerable&lt;IPropertyPairDifferenceResult&gt;.</returns>
        IBrowsableCollection IEquality.GetProperties(IBrowsable left, IBrowsable right)
        {
            if (!this.m_IsEqualityInitialized)
            {
                new InvalidOperationException("Equality was not correctly initialized yet.");
            }

            // Virtual folders have no property view.
            if ((left is IVirtualFolder) || (right is IVirtualFolder))
            {
                return null;
            }

            // The right side is unwrapped to its master copy first so the core-object cast below
            // sees the real object.
            right = m_Helper.GetMasterCopyFromWrapper(right);

            ICoreObject leftCoreObject = left as ICoreObject;
            ICoreObject rightCoreObject = right as ICoreObject;

            // Might be in disconnected case no master copy is available
            if (leftCoreObject == null && left != null && DocumentUtilities.IsDocumentBrowsable(left))
            {
                leftCoreObject = left.GetService<ICoreObject>();
            }

            // Might be in disconnected case no master copy is available
            if (rightCoreObject == null && right != null && DocumentUtilities.IsDocumentBrowsable(right))
            {
                rightCoreObject = right.GetService<ICoreObject>();
            }

            // Either core object may be null here, for example for an object that exists on one
            // side only.
            return m_DetailedViewConfigurationProvider.CreateUINodes(leftCoreObject, rightCoreObject, RawEqualityCriteria);
        }

        /// <summary>
        /// Gets the criteria.
        /// </summary>
        /// <param name="leftRoot">The left root.</param>
        /// <param name="rightRoot">The right root.</param>
        /// <returns>Dictionary&lt;System.String, EqualityCriteriaGroup&gt;.</returns>
        Dictionary<string, EqualityCriteriaGroup> IEquality.GetCriteria(IBrowsable leftRoot, IBrowsable rightRoot)
        {
            if (!this.m_IsEqualityInitialized)
            {
                new InvalidOperationException("Equality was not correctly initialized yet.");
            }
            return m_DetailedViewConfigurationProvider.AllAvailableFilters;
        }

        #endregion

        #region private methods

        protected virtual void PreContainerEqualsCall(IBrowsable left, object rightId)
        {
        }

        /// <summary>
        /// Initializes the equality.
        /// </summary>
        /// <param name="leftRoot">The left root.</param>
        /// <param name="rightRoot">The right root.</param>
        /// <param name="filterId">The filter identifier.</param>
        /// <param name="equalityCriteria">The equality criteria.</param>
        protected void InitializeEquality(IBrowsable leftRoot, IBrowsable rightRoot, string filterId, IEnumerable<string> equalityCriteria)
        {
        }

        private IECPLCompareResult GetCompareResultFromCache(IBrowsable left, ObjectId objectId)
        {
            IECPLCompareResult result = null;

            // A left object with no entry, or a right id not yet seen for it, yields null, which
            // means the result is not cached.
            if (this.CompareResultCache.TryGetValue(left, out Dictionary<ObjectId, IECPLCompareResult> objectIdToCompareResults))
            {
                objectIdToCompareResults.TryGetValue(objectId, out result);
            }

            return result;
        }

        private void StoreCompareResultInCache(IBrowsable left, ObjectId objectId, IECPLCompareResult compareResult)
        {
            if (!this.CompareResultCache.TryGetValue(left, out Dictionary<ObjectId, IECPLCompareResult> objectIdToCompareResults))
            {
                objectIdToCompareResults = new Dictionary<ObjectId, IECPLCompareResult>();
                this.CompareResultCache.Add(left, objectIdToCompareResults);
            }

            // A repeated store for the same pair overwrites the earlier result instead of
            // throwing.
            if (objectIdToCompareResults.ContainsKey(objectId))
            {
                objectIdToCompareResults[objectId] = compareResult;
            }
            else
            {
                objectIdToCompareResults.Add(objectId, compareResult);
            }
        }

        private static bool IsTagTableCompare(IBrowsable leftRoot, IBrowsable rightRoot)
        {
            // A missing root or type name becomes an empty string and so never matches the tag
            // table type.
            string leftTypeName = leftRoot?.GetBrowsableType()?.TypeName ?? "";
            string rightTypeName = rightRoot?.GetBrowsableType()?.TypeName ?? "";

            return leftTypeName == "Siemens.Automation.DomainModel.EAMTZTagTableData"
                || rightTypeName == "Siemens.Automation.DomainModel.EAMTZTagTableData";
        }

        #endregion
    }
}
