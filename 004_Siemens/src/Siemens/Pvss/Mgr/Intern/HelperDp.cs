namespace Siemens.Pvss.Mgr.Intern
{
  using System;
  using Siemens.Gms.Mgr.Dp;
  using Siemens.Gms.Mgr.Func;
  using Siemens.Pvss.Mgr.Types;
  using Siemens.Pvss.Types;

  //  ==============================================================================

  /// <summary> This class collects miscellaneous static DP helper functions used at diverting places</summary>
  internal partial class HelperDp
  {

    //  ---------------------------------------------------------------------------
    /// <summary>Map a trace index to its DPE pattern</summary>
    /// <returns>The pattern, or "???" for an unknown index</returns>
    static public string traceIndex( int indx )
    {
      // Indices 0 to 4 have a pattern; any other value, including a negative one, yields the
      // placeholder rather than throwing.
      switch ( indx )
      {
        case 0:
          return ":_general..*/:distrib.._type";
        case 1:
          return ":_distrib.._driver";
        case 2:
          return ":_*.._type";
        case 3:
          return ":_*..*(#1)";
        case 4:
          return ":_*..*(#2)";
        default:
          return "???";
      }
    }//TraceIndex


    //  ---------------------------------------------------------------------------
    /// <summary>Fabricate the attributes when a DP was newly created:
    /// Retrieve their structure from the object model</summary>
    /// <param name="dpId">Based on which DP</param>
    /// <param name="cmi">if not 0 is output</param>
    /// <returns>The reconstructed attributes or null</returns>
    static public Attributes fakeAttributesForNewlyCreatedDp( DpIdentifier dpId, ref ClientMessageImpl cmi )
    {
      Attributes attributes = null;

      // Without a type name no function can be looked up, so the caller gets message 1017 and a
      // null result.
      if ( !ReferenceEquals( null, dpId._nameDpType ) )
      {
        Function function;
        // The function key takes only the system number and type name; the default enum value
        // selects the plain entry.
        FunctionId fi = new FunctionId( dpId.ToSystemNumber(), dpId._nameDpType, default( FunctionId.eFunction ) );
        function = Cache.InternalGetFunction( fi, false );
        if ( !ReferenceEquals( null, function ) )
        {
          // The six words go to the generic configuration in this fixed order; the fifth slot is
          // always written as zero.
          uint[] newGc = new uint[] { 
            function.Type, 
            function.SubType, 
            function.Discipline,
            function.SubDiscipline,
            0,
            function.ValidUInt32 
            };
          GenConfig gc = new GenConfig( dpId );
          gc.loadDynUnsigned03( newGc );

          attributes = new Attributes( null, function.ManagedType, function.DefaultProperty, gc );
          // Validation runs only after the configuration is loaded, so it checks the values just
          // built.
          attributes.validateForType();
        }
        else
        {
          // An unknown type leaves the attributes null; message 1004 names the looked-up function
          // and the DP.
          cmi = new ClientMessageImpl( 1004, new Object[] { fi.Name, dpId } );
        }
      }
      else
      {
        cmi = new ClientMessageImpl( 1017, new Object[] { dpId } );
      }

      return attributes;
    }//fakeAttributesForNewlyCreatedDp


    //  ---------------------------------------------------------------------------
    /// <summary>Slither an element off the array and form a single item</summary>
    /// <param name="dvpArray">The array of Variants, with anchor DpIdentifier (represented in the array)</param>
    /// <param name="dpIdElement">The element to extract, with syst.#.attribute</param>
    static public DpVariantProperty extractPropagationElement( DpVariantProperty dvpArray, DpIdentifier dpIdElement )
    {
      // The input is cloned first so the array value held by the caller keeps its full content.
      DpVariantProperty cloneDvp = dvpArray.Clone();
      DpVariant cloneDv = cloneDvp.m_DpVariant;

      // plug in the new DPE-identifier:
      cloneDv._dpIdentifier = dpIdElement;

      // extract the Variant and plug in a clone of the array's element:
      uint[] ar = cloneDv.Variant.UInt32ArrayValue;
      // The attribute doubles as the array index. For an array of 3 values, attribute 1 selects
      // the second one, and attribute 5 yields uint.MaxValue.
      int i = (int)dpIdElement._attribute;
      uint val;
      if ( i < ar.Length )
        val = ar[i];
      else
        val = uint.MaxValue;

      cloneDv.Variant.UInt32Value = val;

      // A missing element is marked by setting this status bit; a stored element that equals
      // uint.MaxValue is marked the same way.
      if ( uint.MaxValue == val )
      {
        cloneDv._onlineStatus64 |= 0x2000000000UL;
      }

      // This bit is always cleared on the single item, whether or not the element existed.
      cloneDv._onlineStatus64 &= ~0x20000UL;

      return cloneDvp;
    }//extractPropagationElement


    //  ---------------------------------------------------------------------------
    /// <summary>Slither an element off the array and form a single item</summary>
    /// <param name="dvArray">DP variant array to extract the variant from
    ///   with the plain (not extended for array index) attribute</param>
    /// <param name="dpIdElement">The DP to extract, with syst#.attr</param>
    static public DpVariant extractPropagationElement( DpVariant dvArray, DpIdentifier dpIdElement )
    {
      // This overload works like the DpVariantProperty one but takes the bare variant; the clone
      // protects the caller's array.
      DpVariant cloneDv = dvArray.Clone();

      // plug in the new DPE-identifier:
      cloneDv._dpIdentifier = dpIdElement;

      // extract the Variant and plug in a clone of the array's element:
      uint[] ar = cloneDv.Variant.UInt32ArrayValue;
      int i = (int)dpIdElement._attribute;
      uint val;
      // An index past the end gives uint.MaxValue instead of throwing.
      if ( i < ar.Length )
        val = ar[i];
      else
        val = uint.MaxValue;

      cloneDv.Variant.UInt32Value = val;

      if ( uint.MaxValue == val )
      {
        cloneDv._onlineStatus64 |= 0x2000000000UL;
      }

      cloneDv._onlineStatus64 &= ~0x20000UL;
      return cloneDv;
    }//extractPropagationElement



  }//HelperDp
}//Siemens.Pvss.Mgr.Intern
