/*
 * Holds the status propagation property name, its DPE form with a leading dot, and a static
 * migration switch that is off by default.
 */
namespace Siemens.Pvss.Mgr.Intern
{
  using Siemens.Gms.Mgr.Func;
  using Siemens.Pvss.Types;

  //  ===================================================================================
  internal partial class MigrateStatProp
  {
    public const string c_Property = "StatusPropagation.AggregatedSummaryStatus";
    public const string c_Dpe = ".StatusPropagation.AggregatedSummaryStatus";



    public static bool s_DoMigration = false;

  }//MigrateStatProp
}//Siemens.Pvss.Mgr.Intern
