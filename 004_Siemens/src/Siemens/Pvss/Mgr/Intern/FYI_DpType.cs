/*
 * Formats one object model together with the DPs that occur in it, and orders models ordinally by
 * name.
 */
namespace Siemens.Pvss.Mgr.Intern
{
  using System;
  using System.Collections.Generic;
  using Siemens.Gms.Mgr.Func;
  using Siemens.Pvss.Mgr.Tree;
  using Siemens.Pvss.Mgr.Types;
  using Siemens.Pvss.Types;
  using System.Globalization;

  //  ===================================================================================
  /// <summary> The object used inside FYI_Function to implement DP-visibility
  /// and condition-fullfilment on query by <a href="fyiuFmt">[pfyiuFmt]</a> </summary>
  internal class FYI_DpType : IVisitFmt, IComparable<FYI_DpType>
  {
    #region Members ---------------------------------------------


    /// <summary>After cleaning garbage-in</summary>
    FunctionId m_FunctionId;

    /// <summary> </summary>
    List<FYI_DpCns> m_ListDp;

    #endregion Members ------------------------------------------

    //  ---------------------------------------------------------------------------
    public virtual void Visit( VisitFmt vf )
    {
      vf.Newline( "Object Model: {0}", m_FunctionId.Name );
      // Remembering the builder length limits the later Replace to the text this call appends.
      int i1 = vf.Builder.Length;
      vf.VisitList<FYI_DpCns>( ", Occurrences: ", m_ListDp, int.MaxValue );
      // Each DP entry prints as "name [type]", and every " [model name]" in the appended text is
      // removed. For model Pump, "P1 [Pump]" becomes "P1", while entries of other types keep their
      // suffix.
      String str = String.Format( CultureInfo.InvariantCulture, " [{0}]", m_FunctionId.Name );
      int len = vf.Builder.Length - i1;
      vf.Builder.Replace( str, String.Empty, i1, len );
    }//Visit


    //  ---------------------------------------------------------------------------
    public virtual int CompareTo( FYI_DpType that )
    {
      // Ordinal comparison gives an order that does not depend on culture.
      return String.CompareOrdinal( m_FunctionId.Name, that.m_FunctionId.Name );
    }//CompareTo


  }//FYI_DpType
}//Siemens.Pvss.Mgr.Intern
