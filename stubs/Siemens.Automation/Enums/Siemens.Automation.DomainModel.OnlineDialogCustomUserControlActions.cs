// Stand-in (generated from the callers in part 011): enum Siemens.Automation.DomainModel.OnlineDialogCustomUserControlActions.
namespace Siemens.Automation.DomainModel
{
    public enum OnlineDialogCustomUserControlActions
    {
        ConnectionEstablished,
        LifeListContextChanged,
    }
}
