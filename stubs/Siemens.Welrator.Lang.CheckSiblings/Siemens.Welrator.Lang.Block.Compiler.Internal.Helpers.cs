// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Block.Compiler.Internal.Helpers): only the members the parts call.
namespace Siemens.Welrator.Lang.Block.Compiler.Internal.Helpers
{
    public static partial class StandInExtensions
    {
        /// <summary>The IEC PL objects (block logic) of the core objects, one by one.</summary>
        public static global::Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject[] ToIECPLObject(this global::Siemens.Automation.ObjectFrame.ICoreObject[] self) { return global::System.Array.ConvertAll(self, global::Siemens.Welrator.PlcLanguages.BlockLogic.IecplUtilities.GetIECPLObject); }
    }

    public partial class TargetEnvironment
    {
        public static dynamic ILIB { get; set; }
        public static dynamic TROFF { get; set; }
        public static dynamic FLIB { get; set; }
    }

}
