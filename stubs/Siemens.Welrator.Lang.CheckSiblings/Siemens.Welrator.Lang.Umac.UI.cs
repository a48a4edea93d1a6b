// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Umac.UI): only the members the parts call.
namespace Siemens.Welrator.Lang.Umac.UI
{
    public partial class FeatureToggles
    {
        public static StandInFeatureToggle SplModifyOfflinePlcProgram { get; } = new StandInFeatureToggle("Welrator-Lang-SplModifyOfflinePlcProgram");
    }

}
