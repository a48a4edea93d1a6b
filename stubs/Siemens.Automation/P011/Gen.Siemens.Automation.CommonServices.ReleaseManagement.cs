// Stand-in (generated from the callers in part 011): Siemens.Automation.CommonServices.ReleaseManagement, only the members part 011 uses.
namespace Siemens.Automation.CommonServices.ReleaseManagement
{
    public partial interface IOnlineDialogExtension
    {
    }
    public partial interface IOnlineDialogExtensionControlToDialogInteraction
    {
    }
    public partial interface IProjectCompatibilityVersion
    {
        string Major { get; }
        object Minor { get; }
    }
    public partial interface IReleaseManagementService
    {
        global::System.Version ProjectCompatibilityVersion { get; }
        bool AreProductsInstalled(global::Siemens.Automation.ObjectFrame.ICoreObject[] arg0);
    }
}
