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
        public virtual global::Siemens.Automation.UI.Controls.ITheme Theme { get; set; }
        public virtual global::Siemens.Automation.UI.Controls.IHelpProviderManager HelpProviderManager { get; set; }
    }
    public partial class GroupBox
    {
        public virtual global::Siemens.Automation.UI.Controls.IEffectiveClientRectangle EffectiveClientRectangle { get; set; }
        public virtual global::Siemens.Automation.UI.Controls.ITheme Theme { get; set; }
    }
    public partial interface IColor
    {
        global::System.Drawing.Color DialogDark { get; }
        global::System.Drawing.Color Dialog { get; }
        global::System.Drawing.Color White { get; }
        global::System.Drawing.Color Error { get; }
    }
    public partial interface IDeltaOnlineLoadOnEventType
    {
        object LifeListField { get; }
    }
    public partial interface IEffectiveClientRectangle
    {
        int Right { get; }
        int Bottom { get; }
        int Left { get; }
        int Top { get; }
        global::System.Drawing.Point Location { get; }
        int Width { get; }
    }
    public partial interface IMacVersion
    {
        object MAC { get; }
    }
    public partial class IPAddress : global::System.Windows.Forms.UserControl
    {
    }
    public partial interface ITheme
    {
        global::Siemens.Automation.UI.Controls.IColor Color { get; }
    }
    public partial class MacAddressInput : global::System.Windows.Forms.UserControl
    {
        public virtual object Type { get; set; }
    }
    public partial class TextBox
    {
        public virtual global::Siemens.Automation.UI.Controls.ITheme Theme { get; set; } = StandardTheme.Theme;
    }
    public partial class UserControl
    {
        public virtual global::Siemens.Automation.DomainModel.OnlineDialogCustomUserControlActions OnlineDialogCustomUserControlActions { get; set; }
        public virtual global::Siemens.Automation.UI.Controls.IMacVersion MacVersion { get; set; }
        public virtual global::Siemens.Automation.UI.Controls.IDeltaOnlineLoadOnEventType DeltaOnlineLoadOnEventType { get; set; }
    }
}
