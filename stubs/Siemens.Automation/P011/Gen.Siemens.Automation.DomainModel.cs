// Stand-in (generated from the callers in part 011): Siemens.Automation.DomainModel, only the members part 011 uses.
namespace Siemens.Automation.DomainModel
{
    public partial class ControllerTargetData
    {
    }
    public partial interface IOamIdentification
    {
        string OamName { get; }
    }
    public partial interface IOnlineDialogCustomUserControl
    {
    }
    public partial interface IOnlineDialogCustomUserControlInteraction
    {
        void ClearAllNodes();
        void StartCreationOfNewNode(object customInputData);
    }
    public partial class OnlineControllerTargetData
    {
    }
    public partial class OnlineDialogCustomUserControlActions
    {
    }
    public partial class TargetConnectionInfo
    {
        public virtual object BoardConfiguration { get; set; }
        public virtual object AssignedSubnet { get; set; }
        public virtual object Address { get; set; }
        public virtual object ConnectionPoint { get; set; }
    }
}
