// Stand-in for the engineering host framework (Siemens.Automation.CommonServices.SettingsService): only the members the parts call. // stubgen
namespace Siemens.Automation.CommonServices.SettingsService
{
    public partial interface ISettingsService
    {
        T GetValue<T>(string settingsPath);
        bool SettingExists(string settingsPath);
    }

}
