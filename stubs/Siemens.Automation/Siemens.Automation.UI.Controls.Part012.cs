// Stand-in for the host framework types of Siemens.Automation.UI.Controls used by part 012: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.UI.Controls
{
    public partial class UserControl : System.Windows.Forms.UserControl { }
    public partial class Label : System.Windows.Forms.Label { }
    public partial class TextBox : System.Windows.Forms.TextBox { }
    public partial class ComboBox : System.Windows.Forms.ComboBox { }
    public partial class CheckBox : System.Windows.Forms.CheckBox { }
    public partial class RadioButton : System.Windows.Forms.RadioButton { }
    public partial class Button : System.Windows.Forms.Button { }
    public partial class GroupBox : System.Windows.Forms.GroupBox { }
    public partial class Panel : System.Windows.Forms.Panel { }
    public partial class ListBox : System.Windows.Forms.ListBox { }
    public partial class TreeView : System.Windows.Forms.TreeView { }
    public partial class TreeNode : System.Windows.Forms.TreeNode { }
    public partial class TreeViewCancelEventArgs : System.Windows.Forms.TreeViewCancelEventArgs
    {
        public TreeViewCancelEventArgs(System.Windows.Forms.TreeNode node, bool cancel, System.Windows.Forms.TreeViewAction action) : base(node, cancel, action) { }
    }
    public partial class SpeedySplitter : System.Windows.Forms.SplitContainer { }
    public partial class DialogWindow : System.Windows.Forms.Form { }
    public partial class MessageBox { }
    public partial class BeginDragEventArgs : EventArgs { }
    public partial class DropDownDialogEventArgs : EventArgs { }
    public partial class EditEventArgs : EventArgs { }
    public partial class StyleInfo { }
    public partial class ErrorProvider : System.Windows.Forms.ErrorProvider { }
    public partial class PlatformOpenFileDialog { }
    public partial class TreeException : Exception { }
    public delegate void EditEventHandler(object sender, EditEventArgs e);
    public delegate void MouseDoubleClickEventHandler(object sender, Siemens.Automation.UI.Controls.Grid.GridMouseEventArgs e);
}
