// Stand-in: Siemens.Automation.FrameApplication, only the members part 011 uses.
namespace Siemens.Automation.FrameApplication
{
    public partial class DialogFrameUtilities
    {
        /// <summary>The button of a dialog frame by its name (the frame's buttons by name); null when it has none of that name.</summary>
        public static global::Siemens.Automation.FrameApplication.IDialogFrameButton GetButton(global::Siemens.Automation.FrameApplication.IDialogFrame dialogFrame, string arg1)
        {
            var buttons = dialogFrame.DialogButtons as global::System.Collections.Generic.IDictionary<string, global::Siemens.Automation.FrameApplication.IDialogFrameButton>;
            global::Siemens.Automation.FrameApplication.IDialogFrameButton button;
            return buttons != null && buttons.TryGetValue(arg1, out button) ? button : null;
        }
    }
    public static partial class HelpProviderManager
    {
        public static bool ShowContextHelp(global::Siemens.Automation.OnlineHelp.HelpTopicReference href) { return default; }
    }
    public partial interface IDialogFrame
    {
        global::System.Windows.Forms.DialogResult Show();
        object DialogButtons { get; }
    }
    public partial interface IDialogFrameButton
    {
        bool ButtonEnabled { get; set; }
    }
    public partial interface IMessageCellUIControl
    {
    }
    public partial interface IViewManager
    {
    }
}
