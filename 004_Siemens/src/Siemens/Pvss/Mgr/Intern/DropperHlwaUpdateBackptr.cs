namespace Siemens.Pvss.Mgr.Intern
{
  using System.Reflection;
  using Siemens.Pvss.Types;

  //  ================================================================================
  //SYNCED [DropperHlwaUpdateBackptr]
  [DefaultMember( "Item" )]
  internal class DropperHlwaUpdateBackptr : DropperBase<AttributesBase1.UpdateBackptr>
  {


    /// <summary>
    /// The name string identifies this dropper to its base class.
    /// </summary>
    public DropperHlwaUpdateBackptr( IInvCascadeServer invSrv )
      : base( invSrv, "DropperHlwaUpdateBackptr" )
    {
    }//ctor


    /// <summary>Applies each back-pointer update to the runtime and finishes the step.</summary>
    public override void drop( VisitFmt vfTrace )
    {
      foreach ( AttributesBase1.UpdateBackptr e in this )
      {
        global::NativeHalf.DpSet( m_InvSrv, e.ToDpVariants(), false );
      }
      dropProgress( Count );
      final( vfTrace );
    }
  }//DropperHlwaUpdateBackptr
}//Siemens.Pvss.Mgr.Intern
