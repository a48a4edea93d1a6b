using System.Collections.Generic;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.Utilities;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
  /// <summary>
  /// Compares the objects of one controller (left) with those of another (right): two PLCs of a project, or a PLC with its
  /// PLC device. Right-side identities are ObjectIds resolved through RightCoreContext.
  /// </summary>
  internal sealed class PlcCompareProvider : CompareProviderBase
  {
    private PlcContentMatcher m_ContentMatcher;

    /// <summary>The right argument is the ObjectId handed out by GetRightMatch, resolved in the right context.</summary>
    protected override IECPLCompareResult LeafEquals(IBrowsable left, object right)
    {
      return (IECPLCompareResult) IecplCompareManager.Compare((ICoreObject) left, RightCoreContext.LookupInstance((ObjectId) right), (IPlcContentRelevantPlcComparer) PlcContentRelevantPlcComparer);
    }

    protected override void InitializeMatching()
    {
      // Computed before the matcher is built, which takes it as an argument.
      IsLeftPlcClassic = ((IIecplTargetFacade) m_IecplFacade).IsClassicPLC(((IIecplNavigationFacade) m_IecplFacade).GetCoreObjectFromBrowsable(LeftRoot, false));
      m_ContentMatcher = new PlcContentMatcher(LeftRoot, RightRoot, BlockFilter, IsLeftPlcClassic, IsOnlineCompare, m_IecplFacade, m_CoreExtensionFacade);
    }

    /// <summary>The objects of a controller that are matched: blocks, data types, tag tables, technology objects, units, the controller.</summary>
    protected override bool IsResponsible(IBrowsable left, bool isMatching)
    {
      ICoreObject coreObject = left as ICoreObject;
      return coreObject != null && !Helper.HasDeletedStatus(left) && (Helper.IsBlock(coreObject) || Helper.IsOB(coreObject) || Helper.IsUdt(coreObject)
        || Helper.IsTagTable(coreObject) || Helper.IsTechnologicalObject(coreObject) || Helper.IsS7ControllerTarget(coreObject) || Helper.IsClassData(coreObject)
        || Helper.IsMethodData(coreObject) || Helper.IsUnit(coreObject));
    }

    /// <summary>Each supported kind is dispatched to the matcher with its ObjectType; anything else gives NameObjectIdPair.Null.</summary>
    protected override NameObjectIdPair GetRightMatch(IBrowsable left)
    {
      ICoreObject coreObject = left as ICoreObject;
      if (coreObject == null)
        return NameObjectIdPair.Null;
      if (Helper.IsBlock(coreObject) || Helper.IsClassData(coreObject) || Helper.IsMethodData(coreObject))
        return GetRightMatchForBlock(left, coreObject);
      if (Helper.IsTechnologicalObject(coreObject))
        return m_ContentMatcher.GetRightMatch(left, ObjectType.TO);
      if (Helper.IsUdt(coreObject))
        return m_ContentMatcher.GetRightMatch(left, ObjectType.Udt);
      if (Helper.IsTagTable(coreObject))
        return m_ContentMatcher.GetRightMatch(left, ObjectType.TagTable);
      if (Helper.IsUnit(coreObject))
        return m_ContentMatcher.GetRightMatch(left, ObjectType.Unit);
      return NameObjectIdPair.Null;
    }

    /// <summary>Returns null rather than an empty sequence for a missing or deleted container.</summary>
    protected override IEnumerable<NameObjectIdPair> GetUnmatchedRights(IBrowsable leftContainer)
    {
      if (leftContainer == null || Helper.HasDeletedStatus(leftContainer))
        return null;
      return m_ContentMatcher.GetUnmatchedRights(leftContainer);
    }

    protected override IBrowsable GetRightBrowsable(object rightObjectId)
    {
      return rightObjectId == null ? null : RightCoreContext.LookupInstance((ObjectId) rightObjectId) as IBrowsable;
    }

    private NameObjectIdPair GetRightMatchForBlock(IBrowsable left, ICoreObject coreObject)
    {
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
