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

  }//DropperHlwaUpdateBackptr
}//Siemens.Pvss.Mgr.Intern
