// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.IPI.File.Model): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.IPI.File.Model
{
    public partial class ConsistencyCheckUserKHPBlockState
    {
        public static dynamic LockedInUserMode { get; set; }
        public static dynamic OpenInUserMode { get; set; }
    }

}
