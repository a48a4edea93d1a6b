// Stand-in: Siemens.Automation.CommonServices.SettingsService, only the members part 011 uses.
namespace Siemens.Automation.CommonServices.SettingsService
{
    public partial interface ISettingsService
    {
    }
}
