// Stand-in (generated from the callers in part 011): Siemens.Automation.CommonServices.SettingsService, only the members part 011 uses.
namespace Siemens.Automation.CommonServices.SettingsService
{
    public partial interface ISettingsService
    {
    }
}
