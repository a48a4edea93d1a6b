namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Siemens.Automation.Basics.Browsing;
  using Siemens.Automation.CommonServices.Compare.Core;
  using Siemens.Automation.CommonServices.Diff.Utilities;
  using Siemens.Automation.DomainModel;
  using Siemens.Automation.DomainServices.FolderService;
  using Siemens.Automation.ObjectFrame;
  using Siemens.Automation.ObjectFrame.Extensions;
  using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.Integration;
  using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService;
  using Siemens.Welrator.Lang.Model;
  using Siemens.Welrator.Lang.Model.Blocks;
  using Siemens.Welrator.PlcLanguages.Utilities;
  using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
  using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

  /// <summary>
  /// Base for matchers that pair the blocks, data types, documents and tag tables of two units. The
  /// lookup tables start unset and are filled by CreateLookupTablesForBlocks; until then the
  /// unmatched queries see null tables.
  /// </summary>
  internal abstract class UnitContentMatcherBase : ContainerContentMatcherBase
  {
    /// <summary>
    /// Tag TagsFolder container content matcher.
    /// </summary>
    private readonly IContainerContentMatcher m_TagsFolderContentTagTableMatcher;

    /// <summary>
    /// Gets the Function lookup table.
    /// </summary>
    protected IMatchLookupTable<ObjectId> FcLookup { get; private set; }

    /// <summary>
    /// Gets the FunctionBlock lookup table.
    /// </summary>
    protected IMatchLookupTable<ObjectId> FbLookup { get; private set; }

    /// <summary>
    /// Gets the class blocks lookup table.
    /// </summary>
    protected IMatchLookupTable<ObjectId> CbLookup { get; private set; }

    /// <summary>
    /// Gets the organization lookup table.
    /// </summary>
    protected IMatchLookupTable<ObjectId> ObLookup { get; private set; }

    /// <summary>
    /// Gets the DataBlock lookup table.
    /// </summary>
    protected IMatchLookupTable<ObjectId> DbLookup { get; private set; }

    /// <summary>
    /// Gets the UserDefinedTypes lookup table.
    /// </summary>
    protected IMatchLookupTable<ObjectId> UdtLookup { get; private set; }

    /// <summary>
    /// Gets or sets the document lookup table.
    /// </summary>
    protected IMatchLookupTable<ObjectId> DocumentLookup { get; set; }

    /// <summary>
    /// Dictionary for method lookups.
    /// </summary>
    protected Dictionary<ObjectId, IMatchLookupTable<ObjectId>> MethodLookups { get; }

    /// <summary>
    /// Gets the merger.
    /// </summary>
    protected SortedPairMergeHelper<ObjectId, string> Merger { get; }

    /// <summary>
    /// Dictionary to map data of documents, which only provides the current class, to their ObjectId.
    /// </summary>
    protected Dictionary<ObjectId, ITiaDocumentData> DocumentsForObjectId = new Dictionary<ObjectId, ITiaDocumentData>();

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="leftContainer">Left container.</param>
    /// <param name="rightContainer">Right container.</param>
    /// <param name="blockFilter">Block filter.</param>
    /// <param name="isLeftPlcClassic">Indicator if the left PLC is classic.</param>
    /// <param name="isOnlineCompare">Indicator if Online comparison is ongoing.</param>
    /// <param name="iecplFacade">The IEC plain-text facade.</param>
    /// <param name="coreExtensionFacade">Core Extension Facade</param>
    protected UnitContentMatcherBase(
      IBrowsable leftContainer,
      IBrowsable rightContainer,
      BlockFilterSetting blockFilter,
      bool isLeftPlcClassic,
      bool isOnlineCompare,
      IIecplFacade iecplFacade,
      ICoreExtensionFacade coreExtensionFacade)
      : base(leftContainer, rightContainer, blockFilter, isLeftPlcClassic, isOnlineCompare, iecplFacade, coreExtensionFacade)
    {
      // in online, right could be a single block or some blocks are online or offline

      this.Merger = this.IsOnlineCompare ? new OfflineOnlineMergeHelper(rightContainer) : new SortedPairMergeHelper<ObjectId, string>(StringComparer.InvariantCulture);
      // Tag tables are paired offline always, and online only when the right target supports
      // online tags; otherwise the tag matcher stays null.
      bool mergeTagTable = m_Helper.SupportsOnlineTags((IBrowsable)this.RightTarget);
      if (!this.IsOnlineCompare || mergeTagTable)
      {
        // The left container may be null online, so the left folder can be null; only a missing
        // right folder prevents creating the tag matcher.
        IBrowsable leftTagTableFolderBrowsable = (IBrowsable)this.LeftContainerCore?.GetCommonService<IFolderService>().FindAppropriateFolder(this.LeftContainerCore, EAMTZTagTableData.FullName);
        // Online, the right side keeps its tag tables under the online tag table type, so the
        // folder is looked up by that type name instead.
        IBrowsable rightTagTableFolderBrowsable = (IBrowsable)this.RightContainerCore.GetCommonService<IFolderService>().FindAppropriateFolder(this.RightContainerCore, this.IsOnlineCompare ? OnlineEAMTZTagTableData.FullName : EAMTZTagTableData.FullName);
        if (rightTagTableFolderBrowsable != null)
        {
          // When this is not reached, the tag table helpers below return Null or an empty list
          // rather than failing.
          m_TagsFolderContentTagTableMatcher = new TagsFolderContentTagTableMatcher(leftTagTableFolderBrowsable, rightTagTableFolderBrowsable, this.BlockFilter, this.IsLeftPlcClassic, this.IsOnlineCompare, iecplFacade, coreExtensionFacade);
        }
      }
    }

    /// <summary>
    /// Find the matching object for leftCoreObject, based on type, object Id, name and part of attributes.
    /// </summary>
    /// <param name="leftCoreObject">left Core Object</param>
    /// <param name="rightObjectId">right Core Object</param>
    /// <returns>matched objectID</returns>
    protected NameObjectIdPair GetRightMatchForBlock(ICoreObject leftCoreObject, ObjectId rightObjectId)
    {
      // Returns NameObjectIdPair.Null when the id is Null, the right object cannot be found, or
      // the attributes do not agree.
      ICoreObject matchedObject = null;
      //Getting the coreObject based on Id.
      if (rightObjectId != ObjectId.Null)
      {
        matchedObject = this.RightContainerCore.Context.LookupInstance(rightObjectId);
      }

      //Checking if the matched node is found or not, if not then returning a null instance.
      if (matchedObject == null)
      {
        return NameObjectIdPair.Null;
      }

      //Comparing the objectIds and names of left & right objects, to ensure matching.
      IAttributeSet leftAttr;
      IAttributeSet rightAttr;
      //Since in classic PLC online compare, we don't have block name info, compare block number instead
      if (this.IsOnlineCompare && this.IsLeftPlcClassic)
      {
        // A classic PLC online gives no block names, so the pair is accepted only when both sides
        // report the same block number.
        m_MatchingHelper.GetPairAttributes<IGeneralBlockSourceData>(leftCoreObject, matchedObject, out leftAttr, out rightAttr);
        if (leftAttr != null && rightAttr != null)
        {
          if (((IGeneralBlockSourceData)leftAttr).Number.Equals(((IGeneralBlockSourceData)rightAttr).Number))
          {
            return new NameObjectIdPair(m_MatchingHelper.GetBrowsableName((IBrowsable)leftCoreObject), rightObjectId);
          }
        }
      }
      else
      {
        // A linked pair matches even with different names; otherwise the names must be equal
        // ignoring case.
        bool linked = m_MatchingHelper.GetPairAttributes<ICoreAttributes>(leftCoreObject, matchedObject, out leftAttr, out rightAttr);
        if ((leftAttr != null) && (rightAttr != null) && (((ICoreAttributes)leftAttr).Name.Equals(((ICoreAttributes)rightAttr).Name, StringComparison.InvariantCultureIgnoreCase) || linked))
        {
          // The pair carries the left object's name with the right id, so both sides are listed
          // under one name.
          return new NameObjectIdPair(m_MatchingHelper.GetBrowsableName((IBrowsable)leftCoreObject), rightObjectId);
        }
      }

      return NameObjectIdPair.Null;
    }

    /// <summary>
    /// Find the matching object for leftCoreObject, based on type, object Id, name and part of attributes.
    /// </summary>
    /// <param name="leftCoreObject">left Core Object.</param>
    /// <param name="rightObjectId">right CoreObject Id.</param>
    /// <returns>matched objectID.</returns>
    protected NameObjectIdPair GetRightMatchForUdt(ICoreObject leftCoreObject, ObjectId rightObjectId)
    {
      // Same lookup steps as for blocks, but names are compared case-sensitively here.
      ICoreObject matchedObject = null;

      if (rightObjectId != ObjectId.Null)
      {
        matchedObject = this.RightContainerCore.Context.LookupInstance(rightObjectId);
      }

      if (matchedObject == null)
      {
        return NameObjectIdPair.Null;
      }

      // problem here is an UDT may be based on a library Type. In this case we don't compare name because 
      // name could have been changes ....  still, we must return the Id of matched if found
      // ------------------------------------------
      // Comparing the objectIds and names of left & right objects, to ensure matching
      IAttributeSet leftAttr;
      IAttributeSet rightAttr;
      bool linked;
      
        // The linked result is kept because a UDT based on a library type may have been renamed; a
        // link then decides the match.
        linked = this.m_MatchingHelper.GetPairAttributes<ICoreAttributes>(leftCoreObject, matchedObject, out leftAttr, out rightAttr);

      // it seems left is null or right is null ...  since we rely on IBrowing cast for GetAttributes; maybe not every softwareunit implements IBrowsable
      // There is no usecase where we compare an UDT online against a offline project. So we just skip the UDTs if it is online comparison
      if (leftAttr == null || rightAttr == null || (this.IsOnlineCompare && this.IsLeftPlcClassic))
      {
        // Missing attributes on either side, or a classic online compare, always yields no match.
        return NameObjectIdPair.Null;
      }

      if ((((ICoreAttributes)leftAttr).Name.Equals(((ICoreAttributes)rightAttr).Name)) || (linked))
      {
        return new NameObjectIdPair(m_MatchingHelper.GetBrowsableName((IBrowsable)leftCoreObject), rightObjectId);
      }

      return NameObjectIdPair.Null;
    }

    /// <summary>
    /// Find the matching object for leftCoreObject by path within unit.
    /// The path is taken from the document data and compared across all linked control instances (POUInstances).
    /// </summary>
    /// <param name="left">left core object that is a control instance (POUInstance)</param>
    /// <param name="rightObjectId">potential right matching ID</param>
    /// <returns>matched objectID</returns>
    protected NameObjectIdPair GetRightMatchForDocument(ICoreObject left, ObjectId rightObjectId)
    {
      // Matches a document only when both ids have data in DocumentsForObjectId, the names match
      // ignoring case, and the paths within the unit are equal element by element.
      ICoreObject matchedObject = null;
      // Getting the coreObject based on Id
      if (rightObjectId != ObjectId.Null)
      {
        matchedObject = this.RightContainerCore.Context.LookupInstance(rightObjectId);
      }

      // Checking if the matched node is found
      if (matchedObject == null)
      {
        return NameObjectIdPair.Null;
      }

      // Documents with no entry in DocumentsForObjectId never match, so that map must be filled
      // before matching.
      if (DocumentsForObjectId.TryGetValue(left.Id, out var leftDocumentData) && DocumentsForObjectId.TryGetValue(rightObjectId, out var rightDocumentData))
      {
        // if names match, check path within unit (could also be done only in online case, but so far we do the same here as for offline documents) 
        if (string.Equals(leftDocumentData.Name, rightDocumentData.Name, StringComparison.OrdinalIgnoreCase))
        {
          // A path from which no unit-relative part can be extracted gives no match, even when the
          // names agree.
          if (UnitNameFromDocumentResolver.TryExtractPathWithinUnit(leftDocumentData.Path, out var leftPathWithinUnit) && UnitNameFromDocumentResolver.TryExtractPathWithinUnit(rightDocumentData.Path, out var rightPathWithinUnit))
          {
            if (leftPathWithinUnit.SequenceEqual(rightPathWithinUnit, StringComparer.OrdinalIgnoreCase))
            {
              // Unlike blocks and UDTs, the pair is named after the right document.
              return new NameObjectIdPair(rightDocumentData.Name, rightObjectId);
            }
          }
        }
      }

      return NameObjectIdPair.Null;
    }

    /// <summary>
    /// if there is a tag table, find the matching object for leftCoreObject
    /// </summary>
    /// <param name="left">left CoreObject Id.</param>
    /// <param name="objectType">ObjectType.</param>
    /// <returns>matched objectID</returns>
    protected NameObjectIdPair GetRightMatchForTagTable(IBrowsable left, ObjectType objectType)
    {
      // Returns Null when there is no tag table matcher, for example online without tag support.
      return m_TagsFolderContentTagTableMatcher?.GetRightMatch(left, objectType) ?? NameObjectIdPair.Null;
    }

    /// <summary>
    /// TagTable related halper to return unmatched. 
    /// </summary>
    /// <param name="leftContainer">left container.</param>
    /// <returns>collection of unmatched.</returns>
    protected IEnumerable<NameObjectIdPair> GetUnmatchedRightForTagTable(IBrowsable leftContainer)
    {
      // An empty list is returned instead of null so callers can always enumerate the result.
      return this.m_TagsFolderContentTagTableMatcher?.GetUnmatchedRights(leftContainer) ?? new List<NameObjectIdPair>();
    }

    /// <summary>
    /// Get unmatched blocks according to the given block filter.
    /// </summary>
    /// <param name="blockFilter">whether the unmatched rights should contain DBs / UDTs etc.</param>
    /// <returns>Lookup pair list.</returns>
    protected IEnumerable<NameObjectIdPair> GetUnmatchedBlocks(BlockFilterSetting blockFilter = BlockFilterSetting.All)
    {
      // The result collects unmatched FCs, FBs, DBs, OBs and classes with their methods, in that
      // order.
      List<NameObjectIdPair> unmatchedToReturn = new List<NameObjectIdPair>();
      unmatchedToReturn.AddRange(this.m_MatchingHelper.GetUnmatchedRights(this.RightContainerCore, this.FcLookup, blockFilter));

      unmatchedToReturn.AddRange(this.m_MatchingHelper.GetUnmatchedRights(this.RightContainerCore, this.FbLookup, blockFilter));

      // in case of technologic objects, DB instance objects will be added as dependencies of FB, so they are matched
      // because the FB matching actually matches the DB instances also
      // So we do not need to handle the Unmatched DBs if the unmatched right is a technological object
      if (IsOnlineCompare)
      {
        // Online, unmatched DBs that belong to technological objects are left out, since they are
        // already matched together with their FB.
        unmatchedToReturn.AddRange(this.m_MatchingHelper.GetUnmatchedRights(this.RightContainerCore, this.DbLookup, blockFilter).Where(
          nop => !m_Helper.IsTechnologicalObject(this.RightContainerCore.Context.LookupInstance((ObjectId)nop.ObjectId))));
      }
      else
      {
        unmatchedToReturn.AddRange(this.m_MatchingHelper.GetUnmatchedRights(this.RightContainerCore, this.DbLookup, blockFilter));
      }

      // Organization blocks
      unmatchedToReturn.AddRange(this.m_MatchingHelper.GetUnmatchedRights(this.RightContainerCore, this.ObLookup, blockFilter));

      // Addition of classes to unmatched result
      unmatchedToReturn.AddRange(GetUnmatchedRightIdsForClasses(this.CbLookup));

      // Returned as an array, so later changes to the list do not affect the caller.
      return unmatchedToReturn.ToArray();
    }

    /// <summary>
    /// A helper that returns unmatched in the merger, and methods.
    /// </summary>
    /// <param name="classLookupTable"> calss object match.</param>
    /// <returns>unmatched object in a list.</returns>
    protected IEnumerable<NameObjectIdPair> GetUnmatchedRightIdsForClasses(IMatchLookupTable<ObjectId> classLookupTable)
    {
      List<NameObjectIdPair> idToName = new List<NameObjectIdPair>();

      // A null or empty class table gives an empty list.
      if (classLookupTable == null || classLookupTable.UnmatchedRightsCount <= 0)
      {
        return idToName;
      }

      // Each unmatched class is followed directly by its unmatched methods.
      foreach (ObjectId id in classLookupTable.GetUnmatchedRights())
      {
        ICoreObject block = this.RightContainerCore.Context.LookupInstance(id);

        idToName.Add(new NameObjectIdPair(m_MatchingHelper.GetBrowsableName((IBrowsable)block), id));

        // MethodLookups needs an entry for every unmatched class id; a missing entry throws
        // KeyNotFoundException.
        idToName.AddRange(this.m_MatchingHelper.GetUnmatchedRights(this.RightContainerCore, this.MethodLookups[id], BlockFilterSetting.All));
      }

      return idToName;
    }

    /// <summary>
    /// Creates Lookup of Organizational Blocks, Function Blocks, Functions and DataBlocks
    /// </summary>
    /// <param name="merger">object contains lists of blocks to be included in the lookup tables.</param>
    /// <param name="leftObjects">Dictionary containing left objects to be matched.</param>
    /// <param name="rightObjects">Dictionary containing right objects to be matched.</param>
    protected void CreateLookupTablesForBlocks(SortedPairMergeHelper<ObjectId, string> merger, Dictionary<ObjectType, IEnumerable<ICoreObject>> leftObjects, Dictionary<ObjectType, IEnumerable<ICoreObject>> rightObjects)
    {
      {
        // All five tables share one merger, so its comparer (online or invariant culture) decides
        // the matching for every block type.
        this.ObLookup = CreateLookuptable(ObjectType.OB, leftObjects, rightObjects, merger);
        this.FbLookup = CreateLookuptable(ObjectType.FB, leftObjects, rightObjects, merger);
        this.FcLookup = CreateLookuptable(ObjectType.FC, leftObjects, rightObjects, merger);
        this.DbLookup = CreateLookuptable(ObjectType.DB, leftObjects, rightObjects, merger);
        this.UdtLookup = CreateLookuptable(ObjectType.Udt, leftObjects, rightObjects, merger);
      }
    }
  }
}
