/*
 * Reports a function or object model whose customization stands in the way of a deletion. Visit
 * prints the kind and name, a hint naming both replica kinds, and the condition output for the
 * function's own DP, then makes sure the formatter carries a tag.
 */
namespace Siemens.Pvss.Mgr.Intern
{
  using System;
  using System.Collections.Generic;
  using Siemens.Gms.Mgr.Func;
  using Siemens.Pvss.Mgr.Types;
  using Siemens.Pvss.Types;

  //  ==================================================================================
  /// <summary> <a href="fyiuFmt">[pfyiuFmt]</a> </summary>
  internal class FYI_Function2 : IVisitFmt, IComparable<FYI_Function2>
  {
    #region Members ---------------------------------------------

    FunctionId m_FunctionId;


    /// <summary>
    /// m_RplDep names the customization to remove first and m_RplThis the deletion being
    /// considered, as Visit's message uses them.
    /// </summary>
    eReplica m_RplDep;
    eReplica m_RplThis;

    /// <summary>From parent-context </summary>
    List<string> m_PathsUnderDeletion;

    /// <summary>From parent-context </summary>
    DelGranted m_Granted;

    #endregion Members ------------------------------------------

    //  ---------------------------------------------------------------------------
    public FYI_Function2( FunctionId fi, List<string> pathsUnderDeletion, DelGranted granted, eReplica rplDep, eReplica rplThis )
    {
      m_FunctionId = fi;
      m_RplDep = rplDep;
      m_RplThis = rplThis;
      m_PathsUnderDeletion = pathsUnderDeletion;
      m_Granted = granted;
    }//ctor


    public virtual void Visit( VisitFmt vf )
    {
      String str;
      if ( m_FunctionId.IsType )
      {
        str = "Object Model";
      }
      else
      {
        str = "Function";
      }

      vf.Newline( "{0}={1}: ", str, m_FunctionId.Name );
      // The indent is captured right after the heading, so visitCns output lines up under it; the
      // hint itself is appended to vf.
      VisitFmt vf2 = vf.IndentHere( false );

      String[] ary = new string[] { m_RplDep.ToString().ToUpperInvariant(), m_RplThis.ToString().ToUpperInvariant() };
      vf.AppendFormat( "Remove the {0}-customization before considering its {1}-deletion.", ary );
      FYI_DpCns.visitCns( vf2, m_PathsUnderDeletion, m_Granted, m_FunctionId.m_DpIdFunction );

      // Leaves vf with a non-null tag after this entry and keeps any tag already present;
      // FYI_DpCns.Visit passes tags upward the same way.
      if ( ReferenceEquals( null, vf.Tag ) )
        vf.Tag = new object();
    }//Visit


    public virtual int CompareTo( FYI_Function2 that )
    {
      return String.CompareOrdinal( m_FunctionId.Name, that.m_FunctionId.Name );
    }//CompareTo


  }//FYI_Function2


}//Siemens.Pvss.Mgr.Intern
