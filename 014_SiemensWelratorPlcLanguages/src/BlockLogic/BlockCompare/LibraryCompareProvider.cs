/*
 * Matches objects under a left root against a right-side library and compares the pairs that
 * match. InitializeMatching runs first: it clears m_InvalidRightSide, checks the right root's
 * library type, and builds the PlcWithLibraryContentMatcher that the other methods delegate to.
 * GetRightMatch sorts a left object by kind and asks the matcher for its counterpart of that
 * ObjectType; blocks go through GetRightMatchForBlock by block class. Right-side ids are object
 * ids resolved in RightCoreContext, both in LeafEquals and in GetRightBrowsable. Once the right
 * side is marked invalid, the matching methods return null results.
 */
using System.Collections.Generic;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ReleaseManagement;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.CoreWrapper;
using Siemens.Welrator.PlcLanguages.Utilities;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
  internal sealed class LibraryCompareProvider : CompareProviderBase
  {
    private PlcWithLibraryContentMatcher m_ContentMatcher;
    private bool m_InvalidRightSide;

    /// <summary>
    /// The right value is an ObjectId, resolved in the right core context before comparison. The
    /// comparer passed here limits the comparison to the PLC content that
    /// PlcContentRelevantPlcComparer treats as relevant.
    /// </summary>
    protected override IECPLCompareResult LeafEquals(IBrowsable left, object right)
    {
      return (IECPLCompareResult) IecplCompareManager.Compare((ICoreObject) left, RightCoreContext.LookupInstance((ObjectId) right), (IPlcContentRelevantPlcComparer) PlcContentRelevantPlcComparer);
    }

    protected override void InitializeMatching()
    {
      // The flag is reset on every run, so an invalid right side from an earlier run does not
      // block this one.
      m_InvalidRightSide = false;
      ICoreObject coreObject = LeftRoot as ICoreObject;
      // If the left root is library data or there is no right root, the method returns before the
      // matcher is built.
      if (Helper.IsLibraryData(coreObject) || RightRoot == null)
        return;
      // The right root counts as a library only if its LibraryType property equals Instance,
      // TypeIdent or TypeGuid; each check tests one of these values.
      bool isInstanceLibrary = MatchingHelper.DeterminePropertyValue<ICoreLibAttributes, CoreLibraryRootType>((ICoreObject) RightRoot, CoreLibraryRootType.Instance, "LibraryType");
      bool isTypeIdentLibrary = MatchingHelper.DeterminePropertyValue<ICoreLibAttributes, CoreLibraryRootType>((ICoreObject) RightRoot, CoreLibraryRootType.TypeIdent, "LibraryType");
      bool isTypeGuidLibrary = MatchingHelper.DeterminePropertyValue<ICoreLibAttributes, CoreLibraryRootType>((ICoreObject) RightRoot, CoreLibraryRootType.TypeGuid, "LibraryType");
      if (!isInstanceLibrary && !isTypeIdentLibrary && !isTypeGuidLibrary)
      {
        // Any other library type marks the right side invalid, which makes GetRightMatch,
        // GetUnmatchedRights and GetRightBrowsable return Null or null.
        m_InvalidRightSide = true;
      }
      else
      {
        // Whether the left PLC is classic is read from the left root's core object and passed on
        // to the matcher, together with the block filter and the online flag.
        IsLeftPlcClassic = ((IIecplTargetFacade) this.m_IecplFacade).IsClassicPLC(((IIecplNavigationFacade) this.m_IecplFacade).GetCoreObjectFromBrowsable(LeftRoot, false));
        m_ContentMatcher = new PlcWithLibraryContentMatcher(this.LeftRoot, this.RightRoot, this.BlockFilter, this.IsLeftPlcClassic, this.IsOnlineCompare, this.m_IecplFacade, this.m_CoreExtensionFacade);
      }
    }

    /// <summary>
    /// Accepts only core objects that are not in deleted status and that belong to one of the
    /// listed kinds. The result does not depend on isMatching.
    /// </summary>
    protected override bool IsResponsible(IBrowsable left, bool isMatching)
    {
      ICoreObject coreObject = left as ICoreObject;
      return coreObject != null && !Helper.HasDeletedStatus(left) && (Helper.IsBlock(coreObject) || Helper.IsOB(coreObject) || (Helper.IsUdt(coreObject) || Helper.IsTagTable(coreObject)) || (Helper.IsTechnologicalObject(coreObject) || Helper.IsS7ControllerTarget(coreObject) || (Helper.IsClassData(coreObject) || Helper.IsMethodData(coreObject)) || (Helper.IsUnit(coreObject) || Helper.IsLibraryElement(coreObject) || Helper.IsLibraryData(coreObject))));
    }

    /// <summary>
    /// Checks run in order and the first kind that fits decides the ObjectType. For example, class
    /// data or method data goes through the block path and is then mapped by its block class.
    /// </summary>
    protected override NameObjectIdPair GetRightMatch(IBrowsable left)
    {
      ICoreObject coreObject = left as ICoreObject;
      if (coreObject == null || m_InvalidRightSide)
        return NameObjectIdPair.Null;
      if (Helper.IsBlock(coreObject) || Helper.IsClassData(coreObject) || Helper.IsMethodData(coreObject))
        return GetRightMatchForBlock(left);
      if (Helper.IsTechnologicalObject(coreObject))
        return m_ContentMatcher.GetRightMatch(left, ObjectType.TO);
      if (Helper.IsUdt(coreObject))
        return m_ContentMatcher.GetRightMatch(left, ObjectType.Udt);
      if (Helper.IsTagTable(coreObject))
        return m_ContentMatcher.GetRightMatch(left, ObjectType.TagTable);
      if (Helper.IsUnit(coreObject))
        return m_ContentMatcher.GetRightMatch(left, ObjectType.Unit);
      if (Helper.IsS7ControllerTarget(coreObject))
        return m_ContentMatcher.GetRightMatch(left, ObjectType.ControllerTarget);
      return NameObjectIdPair.Null;
    }

    protected override IEnumerable<NameObjectIdPair> GetUnmatchedRights(IBrowsable leftContainer)
    {
      // Returns null rather than an empty sequence for a null or deleted container, or when the
      // right side is invalid.
      if (leftContainer == null || Helper.HasDeletedStatus(leftContainer) || m_InvalidRightSide)
        return (IEnumerable<NameObjectIdPair>) null;
      // Like GetRightMatch, this checks m_InvalidRightSide before relying on
      // m_ContentMatcher having been created.
      return m_ContentMatcher.GetUnmatchedRights(leftContainer);
    }

    /// <summary>
    /// Library master copies are returned wrapped in MasterCopyWrapper. Any other object is cast to
    /// IBrowsable, which yields null if it does not implement that interface.
    /// </summary>
    protected override IBrowsable GetRightBrowsable(object rightObjectId)
    {
      if (rightObjectId == null || m_InvalidRightSide)
        return (IBrowsable) null;
      ICoreObject coreObject = RightCoreContext.LookupInstance((ObjectId) rightObjectId);
      if (coreObject != null && coreObject.GetObjectType().Id == LibraryMasterCopyData.TypeId)
        return (IBrowsable) new MasterCopyWrapper(coreObject);
      return coreObject as IBrowsable;
    }

    /// <summary>
    /// Maps each BlockClass to the ObjectType of the same name, so an FB block is looked up as
    /// ObjectType.FB. Block classes not listed give NameObjectIdPair.Null.
    /// </summary>
    private NameObjectIdPair GetRightMatchForBlock(IBrowsable left)
    {
      ICoreObject coreObject = left as ICoreObject;
      if (coreObject == null)
        return NameObjectIdPair.Null;
      switch (Helper.GetBlockType(coreObject))
      {
        case BlockClass.CB:
          return m_ContentMatcher.GetRightMatch(left, ObjectType.CB);
        case BlockClass.DB:
          return m_ContentMatcher.GetRightMatch(left, ObjectType.DB);
        case BlockClass.FB:
          return m_ContentMatcher.GetRightMatch(left, ObjectType.FB);
        case BlockClass.FC:
          return m_ContentMatcher.GetRightMatch(left, ObjectType.FC);
        case BlockClass.Mth:
          return m_ContentMatcher.GetRightMatch(left, ObjectType.Mth);
        case BlockClass.OB:
          return m_ContentMatcher.GetRightMatch(left, ObjectType.OB);
        case BlockClass.Udt:
          return m_ContentMatcher.GetRightMatch(left, ObjectType.Udt);
        default:
          return NameObjectIdPair.Null;
      }
    }
  }
}
