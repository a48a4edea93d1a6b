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

  }//DropperHlwaUpdateProperty
}//Siemens.Pvss.Mgr.Intern
