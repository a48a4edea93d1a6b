// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.EnvironmentKind): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.EnvironmentKind
{
    public partial class SPLCoreObjectEnvironment
    {
        public static dynamic GetCoreObjectEnvironmentType(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject) { throw new System.NotImplementedException(); }
    }

}
