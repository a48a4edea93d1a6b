// Stand-in: enum Siemens.Automation.DomainModel.OnlineDialogCustomUserControlActions.
namespace Siemens.Automation.DomainModel
{
    public enum OnlineDialogCustomUserControlActions
    {
        ConnectionEstablished,
        LifeListContextChanged,
    }
}
