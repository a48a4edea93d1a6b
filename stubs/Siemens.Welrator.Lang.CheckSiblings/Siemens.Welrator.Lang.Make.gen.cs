// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Make): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Make
{
    public partial class MakeLevel
    {
        public static object ExternalInternalChanged { get; set; }
        public static object ExternalInterfaceChanged { get; set; }
        public static object ExternalCodeChanged { get; set; }
        public static object ExternalRecompileOnly { get; set; }
        public static object ExternalRebuild { get; set; }
        public static dynamic None { get; set; }
        public static dynamic CallStructure { get; set; }
        public static dynamic InterfaceSourceAvailable { get; set; }
    }

    public partial class MakeUtilities
    {
        public static bool SetCheckExternals(object coreObject, bool arg1) { throw new System.NotImplementedException(); }
        public static void SetMakeLevel(global::Siemens.Automation.ObjectFrame.ICoreObject partInProject, object interfaceSourceAvailable, bool arg2) { throw new System.NotImplementedException(); }
    }

}
