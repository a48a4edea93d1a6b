// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.SwTarget.Interfaces): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.SwTarget.Interfaces
{
    public partial class OpnsStaticHelper
    {
        public static bool IsOpennessMigrationModeActive(global::Siemens.Automation.Basics.IWorkingContext workingContext) { throw new System.NotImplementedException(); }
    }

}
