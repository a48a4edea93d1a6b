// Missing own types (Siemens.Welrator.Lang.Consistency.Settings): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.Consistency.Settings
{
    public partial class ConsistencySettings
    {
        public static dynamic GetExcludedDLCs(global::Siemens.Automation.CommonServices.SettingsService.ISettingsService settingsService, global::Siemens.Welrator.PlcLanguages.Consistency.CheckConsistencyModes checkConsistencyMode) { throw new System.NotImplementedException(); }
        public ConsistencySettings(global::Siemens.Automation.CommonServices.SettingsService.ISettingsService settingsService, global::Siemens.Automation.Basics.IWorkingContext workingContext) { }
        public void ShowDialog() { throw new System.NotImplementedException(); }
    }

    public partial class DlcLoadFilter : global::Siemens.Automation.DomainObject.DlcLoadFilter
    {
        public string[] InterfaceIds { get; set; }
    }


}
