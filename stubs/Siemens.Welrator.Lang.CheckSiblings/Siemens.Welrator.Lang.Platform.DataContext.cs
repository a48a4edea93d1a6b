// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Platform.DataContext): only the members the parts call.
namespace Siemens.Welrator.Lang.Platform.DataContext
{
    public partial class TargetGroup
    {
        public static dynamic Classic { get; set; } = "Classic";
        public static dynamic Unified { get; set; } = "Unified";
    }

}
