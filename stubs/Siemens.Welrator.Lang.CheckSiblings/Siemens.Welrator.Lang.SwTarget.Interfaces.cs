// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.SwTarget.Interfaces): only the members the parts call.
namespace Siemens.Welrator.Lang.SwTarget.Interfaces
{
    public partial class OpnsStaticHelper
    {
        /// <summary>Whether the host migrates a project through its API: the stand-in host opens its projects interactively only.</summary>
        public static bool IsOpennessMigrationModeActive(global::Siemens.Automation.Basics.IWorkingContext workingContext) { return false; }
    }

}
