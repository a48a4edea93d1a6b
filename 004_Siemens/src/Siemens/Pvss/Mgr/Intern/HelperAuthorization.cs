namespace Siemens.Pvss.Mgr.Intern
{
  using Siemens.Pvss.Types;
  using Siemens.Pvss.Mgr.Types;

  //  ===================================================================================
  /// <summary>Auxilliary class</summary>
  internal partial class HelperAuthorization
  {
  }//HelperAuthorization
}//Siemens.Pvss.Mgr.Intern
