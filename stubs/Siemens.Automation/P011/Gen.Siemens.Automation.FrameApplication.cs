// Stand-in (generated from the callers in part 011): Siemens.Automation.FrameApplication, only the members part 011 uses.
namespace Siemens.Automation.FrameApplication
{
    public partial class DialogFrameUtilities
    {
        public static global::Siemens.Automation.FrameApplication.IDialogFrameButton GetButton(global::Siemens.Automation.FrameApplication.IDialogFrame dialogFrame, string arg1) { return default; }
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
