// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.Utilities): only the members the parts call. // stubgen
namespace Siemens.Welrator.PlcLanguages.Utilities
{
    public partial class LazyValue
    {
        public static T Get<T>(ref T field, System.Func<T> create) where T : class { return field ?? (field = create()); }
        public static dynamic Get(ref global::System.Version compatibilityVersion, object getCompatibilityVersion) { throw new System.NotImplementedException(); }
    }

    public partial class ProgramInformation
    {
        public static global::Siemens.Automation.ObjectFrame.ICoreObject GetProgramInformationObject(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget) { throw new System.NotImplementedException(); }
        public static global::Siemens.Automation.ObjectFrame.ICoreObject TryGetProgramInformationObject(global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget) { throw new System.NotImplementedException(); }
    }

}
