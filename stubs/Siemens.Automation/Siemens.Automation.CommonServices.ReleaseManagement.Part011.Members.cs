// Stand-in: Siemens.Automation.CommonServices.ReleaseManagement, only the members part 011 uses.
namespace Siemens.Automation.CommonServices.ReleaseManagement
{
    /// <summary>An extension of the host's online dialog: what it adds to the dialog, asked by property.</summary>
    public partial interface IOnlineDialogExtension
    {
        event global::System.EventHandler<global::System.EventArgs> DialogExtensionChanged;
        object GetGenericDialogExtensionProperty(OnlineDialogExtensionProperties property, object[] payloadArguments);
        void SetupControlToDialogInteraction(IOnlineDialogExtensionControlToDialogInteraction controlToDialogInteractionObject);
        void DisposeDialogExtension();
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
