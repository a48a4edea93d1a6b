namespace Siemens.Pvss.Mgr.Intern
{
  using System.Reflection;

  //  ================================================================================
  //SYNCED [DropperHlwaUpdateProperty]
  [DefaultMember( "Item" )]
  internal class DropperHlwaUpdateProperty : DropperBase<UpdateProperty>
  {


    /// <summary>
    /// The name string identifies this dropper to its base class.
    /// </summary>
    public DropperHlwaUpdateProperty( IInvCascadeServer invSrv )
      : base( invSrv, "DropperHlwaUpdateProperty" )
    {
    }//ctor


    /// <summary>Writes the XML of each changed property to its element and finishes the step.</summary>
    public override void drop( Siemens.Pvss.Types.VisitFmt vfTrace )
    {
      foreach ( UpdateProperty e in this )
      {
        if ( null != e.m_Xml )
        {
          global::NativeHalf.DpSet( m_InvSrv, new Siemens.Pvss.Types.DpVariant[] { new Siemens.Pvss.Types.DpVariant( e.m_NameDpeAa, e.m_Xml ) }, false );
        }
      }
      dropProgress( Count );
      final( vfTrace );
    }
  }//DropperHlwaUpdateProperty
}//Siemens.Pvss.Mgr.Intern
