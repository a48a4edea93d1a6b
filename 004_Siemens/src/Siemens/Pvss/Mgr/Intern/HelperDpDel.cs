/*
 * Supports deleting datapoints found by walking CNS. DelGranted lists the datapoint and view ids
 * that are explicitly allowed. DelIerationBag tracks visited identifiers on a stack and reports
 * non-granted nodes outside the starting path. DelFunctionDp checks per-replica model dependencies
 * and appends refusal entries to a VisitFmt that is created on first need.
 */
namespace Siemens.Pvss.Mgr.Intern
{
  using System;
  using System.Collections.Generic;
  using Siemens.Gms.Mgr;
  using Siemens.Gms.Mgr.Func;
  using Siemens.Pvss.Types;

  internal class DelGranted
  {
    internal List<DpIdentifier> m_DpIds;
    internal List<uint> m_ViewIds;

    internal DelGranted (List<DpIdentifier> dpIds, List<uint> viewIds)
    {
      m_DpIds = dpIds;
      m_ViewIds = viewIds;
    }
  }

  internal class DelFunctionDp
  {
    internal FunctionId m_FunctionId;
    internal int m_NewReplica;
    internal bool m_DoDeleteDpType;

    internal DelFunctionDp (DpIdentifier dpIdentifier)
    {
      m_FunctionId = null;
      m_NewReplica = -1;
      m_DoDeleteDpType = false;
      m_FunctionId = new FunctionId(dpIdentifier);
    }

    /// <summary>
    /// Each slot of xmlMaster stands for a replica level. Nonempty slots below levelDelete set
    /// lowerLevel to the highest such index, and each slot above it adds a refusal entry. A final
    /// entry is added whenever levelDelete is below the array length. Example: slots "a", null,
    /// "b", "c" with levelDelete 1 give lowerLevel 0 and three entries, for levels 2, 3 and 4.
    /// </summary>
    internal VisitFmt examineDependency (VisitFmt vf, List<string> pathsUnderDeletion, DelGranted granted, string[] xmlMaster, int levelDelete, ref int lowerLevel)
    {
      int lowerWaterMark = (xmlMaster.Length <= 0) ? ((int)0) : int.MaxValue;
      int minCheck = lowerWaterMark;
      // Stays int.MaxValue when no nonempty slot lies below levelDelete.
      lowerLevel = int.MaxValue;
      for(int indx = 0; indx < xmlMaster.Length; ++indx) {
        if (! string.IsNullOrEmpty(xmlMaster[indx])) {
          minCheck = Math.Min(minCheck, indx);
          if(indx < levelDelete) {
            lowerLevel = indx;
          }
          else if(indx > levelDelete) {
            string title = "Deletion not possible because of remaining model dependencies:";
            vf = getVfInstance(vf, title);
            FYI_Function2 tmp = new FYI_Function2(m_FunctionId, pathsUnderDeletion, granted, (eReplica)indx, (eReplica)levelDelete);
            vf.Visit(null, tmp);
          }
        }
      }
      if (levelDelete < xmlMaster.Length) {
        string title = "Deletion not possible because of remaining model dependencies:";
        vf = getVfInstance(vf, title);
        FYI_Function2 tmp = new FYI_Function2(m_FunctionId, pathsUnderDeletion, granted, (eReplica)xmlMaster.Length, (eReplica)levelDelete);
        vf.Visit(null, tmp);
      }
      return vf;
    }

    /// <summary>
    /// Creating the formatter only on first need writes the title once, and a null result from
    /// examineDependency means nothing was reported.
    /// </summary>
    private VisitFmt getVfInstance (VisitFmt vf, string title)
    {
      if (null == vf) {
        vf = new VisitFmt();
        vf.Append(title);
      }
      return vf;
    }
  }

  /// <summary>
  /// A bag to assist the raw-iteration in CNS of a DpDelete
  /// </summary>
  internal class DelIerationBag
  {
    public DelIerationBag(string pathIn, DelGranted granted) : this()
    {
      m_PathIn = pathIn;
      m_Granted = granted;
    }

    internal Stack<DpIdentifier> m_Stack = new Stack<DpIdentifier>();
    internal string m_PathIn;
    internal VisitFmt m_VfSecondaryNonGranted;
    internal List<DelFunctionDp> m_FunctionDps = new List<DelFunctionDp>();
    private HashSet<DpIdentifier> m_Hash = new HashSet<DpIdentifier>();
    private DelGranted m_Granted;

    public DelIerationBag ()
    {
    }

    /// <summary>
    /// Returns true for an identifier already seen, which is then not pushed again; a new
    /// identifier is recorded and pushed for the walk.
    /// </summary>
    internal bool Add (DpIdentifier dpId)
    {
      bool check = m_Hash.Contains(dpId);
      if (! check) {
        m_Hash.Add(dpId);
        m_Stack.Push(dpId);
      }
      return check;
    }

    /// <summary>
    /// Nodes whose path starts with the starting path are accepted. Any other node passes only when
    /// both its datapoint id and its view id are in the granted lists; a failing node is added to
    /// the report, whose header and indent are set up once. With no granted lists, every external
    /// node fails.
    /// </summary>
    internal bool ExaminePrimarySecondary(string path, uint viewId, DpIdentifier dpId)
    {
      bool rc = true;
      if (! path.StartsWith(m_PathIn, StringComparison.Ordinal)) {
        bool autstat = (null != m_Granted) && (rc == m_Granted.m_DpIds.Contains(dpId)) && (rc == m_Granted.m_ViewIds.Contains(viewId));
        rc = autstat;
        if (! rc) {
          if (null == m_VfSecondaryNonGranted) {
            m_VfSecondaryNonGranted = new VisitFmt();
            m_VfSecondaryNonGranted.Append("because its deletion would impose deleting the hereafter 'external' nodes as well (not explicitly granted):");
            m_VfSecondaryNonGranted = m_VfSecondaryNonGranted.Indent(false, 2);
          }
          m_VfSecondaryNonGranted.Newline("CNS={0}, DP={1} [{2}]", path, dpId.NameDpId, dpId.NameDpType);
        }
      }
      return rc;
    }
  }
}
