namespace Siemens.Pvss.Mgr.Intern
{
  using System;
  using System.Collections.Generic;
  using Siemens.Gms.Mgr.Dp;
  using Siemens.Pvss.Types;

  //  ===============================================================================
  /// <summary>This class helps to construct answers to client's DPGet given
  /// by a composite argument in which multiple DPIs have a common name
  /// (as consecutive indices)</summary>
  //SYNCED [CacheDp2Cov]
  internal class CacheDp2Cov
  {

    #region Members ---------------------------------------------

    /// <summary>The delivered value of the DP</summary>
    public DpVariantProperty m_DpVariantProperty;

    /// <summary>Index [0] holds name of DP,+ then same array - indexed</summary>
    public DpIdentifier[] m_DpIdTriplet;

    /// <summary>What has been queried according to the client's request,
    /// whether indexed or plain.
    /// When an indexed array was asked for, whether with SAME or with
    /// differing indices, at least one element remain: it is 
    /// indexing the client'asked pairs of requests [CacheDp2Cov]
    /// When indexing a DPE/array, retain key/value, when consecutive or change,
    /// when not consecutive or change: then retain list of key/value</summary>
    public List<Multiplicity> m_List;


    //  ---------------------------------------------------------------------------
    /// <summary>One (or more) instances of an array need to be add into the DAL</summary>
    public class Multiplicity
    {
      
      #region Members
      /// <summary>The index requested by the client with DpIdenifierTriplet[1]</summary>
      public int m_IndexInArray;

      /// <summary>The instance of it required with DpIdenifierTriplet[2]</summary>
      public DpIdentifier m_DpIdIndexed;

      /// <summary> Retain the variant assigned to this DPI, to evaluate identical or different at change</summary>
      public Variant m_VarIndexed;
      #endregion Members



      /// <summary>
      /// The variant starts as null, so the first IsIdentical call compares against null.
      /// </summary>
      public Multiplicity( int indx, DpIdentifier dpIdIndexed )
      {
        m_IndexInArray = indx;
        m_DpIdIndexed = dpIdIndexed;
        m_VarIndexed = null;
      }//ctor


      //  -------------------------------------------------------------------------
      /// <summary>Test whether a given Variant is identical</summary>
      /// <param name="v">Value retrieved newly - either new or unchanged</param>
      /// <returns>True when unchanged</returns>
      public bool IsIdentical( Variant v )
      {
        // The result compares with the previous value, then the new value is stored, so each call
        // both tests and records.
        bool result = (0 == Variant.Compare( m_VarIndexed, v ));
        m_VarIndexed = v;
        return result;
      }//IsIdentical

    }//Multiplicity


    #endregion Members ------------------------------------------




    //  ---------------------------------------------------------------------------
    public CacheDp2Cov( int indxInArray, DpVariantProperty dvp, DpIdentifier dpIdIndexed )
    {
      m_DpVariantProperty = dvp;

      // A capacity of one, since most requests name a single index; more are added through
      // AddMultiplicty.
      m_List = new List<Multiplicity>( 1 );
      m_List.Add( new Multiplicity( indxInArray, dpIdIndexed ) );
    }//ctor


    //  ---------------------------------------------------------------------------
    public void AddMultiplicty( int indxInArray, DpIdentifier dpIdIndexed )
    {
      // Entries are appended without a duplicate check.
      m_List.Add( new Multiplicity( indxInArray, dpIdIndexed ) );
    }//AddMultiplicty

  }//CacheDp2Cov
}//Siemens.Pvss.Mgr.Intern
