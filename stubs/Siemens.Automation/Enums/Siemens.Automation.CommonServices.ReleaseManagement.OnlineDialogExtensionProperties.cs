// Stand-in: enum Siemens.Automation.CommonServices.ReleaseManagement.OnlineDialogExtensionProperties.
namespace Siemens.Automation.CommonServices.ReleaseManagement
{
    public enum OnlineDialogExtensionProperties
    {
        CustomPropertyEditorControlExtension,
        CustomLifelistControlSubstitute,
        VersionCheckCustomizing,
        LifelistTableColumnVisibility,
        DeviceManagerIntegration,
    }
}
