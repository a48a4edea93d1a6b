// Stand-in for the host's dialog window (an acknowledge area with OK and Cancel buttons) and message box (it records each
// message it shows, and answers with the button the user chose: Answer when the box offers it, else its first button).
using System.Collections.Generic;
using System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public partial class DialogWindow
    {
        private readonly FlowLayoutPanel m_AcknowledgeArea = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft, Visible = false };

        public DialogWindow()
        {
            m_AcknowledgeArea.Controls.Add(RejectButton);
            m_AcknowledgeArea.Controls.Add(OkButton);
            Controls.Add(m_AcknowledgeArea);
        }

        public Button OkButton { get; } = new Button { Name = "OkButton", Text = "OK" };
        public Button RejectButton { get; } = new Button { Name = "RejectButton", Text = "Cancel" };
        public bool ShowAcknowledgeArea { get { return m_AcknowledgeArea.Visible; } set { m_AcknowledgeArea.Visible = value; } }
    }

    public partial class MessageBox
    {
        /// <summary>The messages shown, each as "caption: text (description)".</summary>
        public static readonly List<string> Shown = new List<string>();

        /// <summary>The button the user presses.</summary>
        public static MessageBoxDialogResult Answer { get; set; }

        public static MessageBoxResult Show(string text, string description, string caption, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            Shown.Add(caption + ": " + text + (string.IsNullOrEmpty(description) ? string.Empty : " (" + description + ")"));
            var offered = buttons == MessageBoxButtons.OK ? new[] { MessageBoxDialogResult.OK }
                        : buttons == MessageBoxButtons.OKCancel ? new[] { MessageBoxDialogResult.OK, MessageBoxDialogResult.Cancel }
                        : buttons == MessageBoxButtons.YesNo ? new[] { MessageBoxDialogResult.Yes, MessageBoxDialogResult.No }
                        : new[] { MessageBoxDialogResult.Yes, MessageBoxDialogResult.No, MessageBoxDialogResult.Cancel };
            return new MessageBoxResult { MessageBoxDialogResult = System.Array.IndexOf(offered, Answer) >= 0 ? Answer : offered[0] };
        }
    }

    /// <summary>What the user answered a message box.</summary>
    public sealed class MessageBoxResult
    {
        public MessageBoxDialogResult MessageBoxDialogResult { get; set; }
    }
}
