// Stand-in: Siemens.Automation.CommonServices.Utilities.Validate, only the members part 011 uses.
namespace Siemens.Automation.CommonServices.Utilities.Validate
{
    public partial class RolloutInfo
    {
        public virtual void HideRollOutTip() { }
        public virtual void UnsetRolloutTip(global::Siemens.Automation.UI.Controls.TextBox tb) { }
        public virtual string ErrorText { get; set; }
        public virtual object ErrorState { get; set; }
        public virtual void ShowRollOutTip(global::Siemens.Automation.UI.Controls.TextBox tb) { }
    }
}
