/*
 * Describes one DP for a formatted report. The constructor resolves the identifier once. Visit
 * prints the DP with its type and passes it to visitCns, together with the deletion paths and
 * grant shared from the parent context. CompareTo orders entries by type name, then by DP name.
 */
namespace Siemens.Pvss.Mgr.Intern
{
  using System;
  using System.Collections.Generic;
  using Siemens.Gms.Mgr.Func;
  using Siemens.Pvss.Mgr.Types;
  using Siemens.Pvss.Types;

  //  ==================================================================================
  /// <summary> The object used inside FYI_Function to implement DP-visibility
  /// and condition-fullfilment on query by <a href="fyiuFmt">[pfyiuFmt]</a> </summary>
  internal partial class FYI_DpCns : IVisitFmt, IComparable<FYI_DpCns>
  {
    #region Members ---------------------------------------------


    /// <summary>After cleaning garbage-in</summary>
    DpIdentifier m_DpId;

    /// <summary>From parent-context </summary>
    List<string> m_PathsUnderDeletion;

    /// <summary>From parent-context </summary>
    DelGranted m_Granted;

    #endregion Members ------------------------------------------


    public FYI_DpCns( List<string> pathsUnderDeletion, DelGranted granted, DpIdentifier dpId )
    {
      // Resolving here gives Visit and CompareTo the same cleaned identifier; Visit treats an
      // empty result as a DP that does not exist.
      m_DpId = Engine.resolveDpId( dpId.ToDpId() );
      m_PathsUnderDeletion = pathsUnderDeletion;
      m_Granted = granted;
    }//FYI_DpCns


    public virtual void Visit( VisitFmt vf )
    {
      DpIdentifier dpId = m_DpId;
      vf.Append( "DP: " ); VisitFmt vf2 = vf.IndentHere( false );
      if ( !dpId.IsEmpty )
      {
        vf2.AppendFormat( "{0} [{1}]", dpId.NameDpId, dpId.NameDpType );
        visitCns( vf2, m_PathsUnderDeletion, m_Granted, dpId );
      }
      else
      {
        vf2.AppendFormat( "Non-existing: {0}", dpId.Name );
      }

      // Copies a tag set during the nested output up to the caller's formatter; a null tag is not
      // copied, so a tag already on vf is kept.
      if ( !ReferenceEquals( null, vf2.Tag ) )
        vf.Tag = vf2.Tag;
    }//Visit


    public virtual int CompareTo( FYI_DpCns that )
    {
      int sortVal = String.CompareOrdinal( m_DpId.NameDpType, that.m_DpId.NameDpType );
      if ( 0 == sortVal )
      {
        sortVal = String.CompareOrdinal( m_DpId.NameDpId, that.m_DpId.NameDpId );
      }
      return sortVal;
    }//CompareTo


  }//FYI_DpCns
}//Siemens.Pvss.Mgr.Intern
