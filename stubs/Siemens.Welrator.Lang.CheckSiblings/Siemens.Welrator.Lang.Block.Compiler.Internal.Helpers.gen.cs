// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Block.Compiler.Internal.Helpers): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Block.Compiler.Internal.Helpers
{
    public static partial class StandInExtensions
    {
        public static dynamic ToIECPLObject(this global::Siemens.Automation.ObjectFrame.ICoreObject[] self) { throw new System.NotImplementedException(); }
    }

    public partial class TargetEnvironment
    {
        public static dynamic ILIB { get; set; }
        public static dynamic TROFF { get; set; }
        public static dynamic FLIB { get; set; }
    }

}
