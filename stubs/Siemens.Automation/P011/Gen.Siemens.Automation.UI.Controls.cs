// Stand-in (generated from the callers in part 011): Siemens.Automation.UI.Controls, only the members part 011 uses.
namespace Siemens.Automation.UI.Controls
{
    public partial class ComboBox
    {
        public virtual bool BrowseButton { get; set; }
        public virtual event global::System.EventHandler BrowseButtonClick;
    }
    public partial class DialogWindow
    {
        public virtual object Theme { get; set; }
        public virtual object HelpProviderManager { get; set; }
    }
    public partial class GroupBox
    {
        public virtual object EffectiveClientRectangle { get; set; }
        public virtual object Theme { get; set; }
    }
    public partial class IPAddress : global::System.Windows.Forms.UserControl
    {
    }
    public partial class MacAddressInput : global::System.Windows.Forms.UserControl
    {
    }
    public partial class TextBox
    {
        public virtual object Theme { get; set; }
    }
    public partial class UserControl
    {
        public virtual object OnlineDialogCustomUserControlActions { get; set; }
        public virtual object RuntimeCompilerFamilyDataFactory { get; set; }
        public virtual object DeltaOnlineLoadUserResponse { get; set; }
        public virtual object ThemeManager { get; set; }
        public virtual object DeltaOnlineLoadOnEventType { get; set; }
        public virtual object MacVersion { get; set; }
    }
}
