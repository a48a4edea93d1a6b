/*
 * Reports one function together with the DPs that use it. The constructor turns a set of DP
 * numbers into sorted FYI_DpCns entries on the function's system. Visit prints the name and those
 * entries, and CompareTo orders functions ordinally by name.
 */
namespace Siemens.Pvss.Mgr.Intern
{
  using System;
  using System.Collections.Generic;
  using Siemens.Gms.Mgr.Func;
  using Siemens.Pvss.Mgr.Types;
  using Siemens.Pvss.Types;

  //  ==================================================================================
  /// <summary> The object used inside FYI to implement DP-visibility
  /// and condition-fullfilment on query by <a href="fyiuFmt">[pfyiuFmt]</a> </summary>
  internal class FYI_Function : IVisitFmt, IComparable<FYI_Function>
  {
    #region Members ---------------------------------------------


    /// <summary>After cleaning garbage-in</summary>
    FunctionId m_FunctionId;

    /// <summary> </summary>
    List<FYI_DpCns> m_ListDp;

    #endregion Members ------------------------------------------

    public FYI_Function( FunctionId fi, List<string> pathsUnderDeletion, DelGranted granted, HashSet<uint> hashDp )
    {
      m_FunctionId = fi;
      m_ListDp = null;
      m_ListDp = new List<FYI_DpCns>( hashDp.Count );
      // Each DP number in the set is paired with this one system number, so all listed DPs belong
      // to the function's system.
      uint systemNumber = fi.SystemNumber;
      foreach ( uint dpId in hashDp )
      {
        m_ListDp.Add( new FYI_DpCns( pathsUnderDeletion, granted, new DpIdentifier( systemNumber, dpId ) ) );
      }//foreach
      // HashSet enumeration order is unspecified, so sorting through FYI_DpCns.CompareTo gives
      // repeatable output ordered by type, then by DP name.
      m_ListDp.Sort();
    }//ctor


    //  ---------------------------------------------------------------------------
    public virtual void Visit( VisitFmt vf )
    {
      vf.Newline( "Function: {0}", m_FunctionId.Name );
      // Passes 10 as the list limit, where FYI_DpType passes int.MaxValue.
      vf.VisitList<FYI_DpCns>( ", Occurrences: ", m_ListDp, 10 );
    }//Visit


    //  ---------------------------------------------------------------------------
    public virtual int CompareTo( FYI_Function that )
    {
      return String.CompareOrdinal( m_FunctionId.Name, that.m_FunctionId.Name );
    }//CompareTo


  }//FYI_Function

}//Siemens.Pvss.Mgr.Intern
