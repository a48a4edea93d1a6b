// Stand-in: Siemens.Automation.DomainModel, only the members part 011 uses.
namespace Siemens.Automation.DomainModel
{
    public static partial class BaseDeviceItemData
    {
        public static string LogicalContainer { get; set; } = "Siemens.Automation.DomainModel.BaseDeviceItemData.LogicalContainer";
        public static object FullName { get; set; }
    }
    public partial class CardReaderSlotData
    {
    }
    public static partial class FolderData
    {
        public static object FullName { get; set; }
        public static string Parent { get; set; }
    }
    public partial interface IBoardConfiguration
    {
        object GetAttributeSet(global::System.Type arg0);
    }
    public partial interface IOamIdentification
    {
        string OamName { get; }
    }
    /// <summary>A control of the online dialog that a plug-in supplies: it gets the dialog's interaction and the dialog's actions.</summary>
    public partial interface IOnlineDialogCustomUserControl
    {
        void SetupCustomControlToDialogInteraction(IOnlineDialogCustomUserControlInteraction dialogInteractionObject);
        object ExecuteAction(OnlineDialogCustomUserControlActions action, object[] payloadArguments);
    }
    public partial interface IOnlineDialogCustomUserControlInteraction
    {
        void ClearAllNodes();
        void StartCreationOfNewNode(object customInputData);
    }
    public partial class OnlineControllerTargetData
    {
    }
    public partial class TargetConnectionInfo
    {
        public virtual global::Siemens.Automation.DomainModel.IBoardConfiguration BoardConfiguration { get; set; }
        public virtual object AssignedSubnet { get; set; }
        public virtual object Address { get; set; }
        public virtual object ConnectionPoint { get; set; }
    }
}
