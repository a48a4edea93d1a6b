// Stand-in: Siemens.Automation.UI.Controls, only the members part 011 uses.
namespace Siemens.Automation.UI.Controls
{
    public partial class ComboBox
    {
        public virtual bool BrowseButton { get; set; }
        public virtual event global::System.EventHandler BrowseButtonClick;
    }
    public partial class DialogWindow
    {
        public virtual global::Siemens.Automation.UI.Controls.ITheme Theme { get; set; } = StandardTheme.Theme;
        public virtual global::Siemens.Automation.UI.Controls.IHelpProviderManager HelpProviderManager { get; set; }
    }
    public partial class GroupBox
    {
        /// <summary>The area inside the group box's frame and caption.</summary>
        public virtual global::Siemens.Automation.UI.Controls.IEffectiveClientRectangle EffectiveClientRectangle { get { return global::Siemens.Automation.ObjectFrame.Private.StandInProxy.Create<IEffectiveClientRectangle>(new InsideFrame(this)); } set { } }
        public virtual global::Siemens.Automation.UI.Controls.ITheme Theme { get; set; } = StandardTheme.Theme;

        private sealed class InsideFrame
        {
            private readonly global::System.Windows.Forms.Control m_Box;
            public InsideFrame(global::System.Windows.Forms.Control box) { m_Box = box; }
            public global::System.Drawing.Rectangle Area { get { return m_Box.DisplayRectangle; } }
            public int Left { get { return Area.Left; } }
            public int Top { get { return Area.Top; } }
            public int Right { get { return Area.Right; } }
            public int Bottom { get { return Area.Bottom; } }
            public int Width { get { return Area.Width; } }
            public global::System.Drawing.Point Location { get { return Area.Location; } }
        }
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
