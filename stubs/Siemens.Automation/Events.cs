// Stand-in events of the host framework that part 012 subscribes to.
using System;
using Siemens.Automation.ObjectFrame.Events;

namespace Siemens.Automation.ObjectFrame
{
    public partial interface ICoreObject
    {
        event CoreObjectEventHandler LinkCreatedEvent;
        event CoreObjectEventHandler LinkDeletedEvent;
    }
}

namespace Siemens.Automation.ObjectFrame.Events
{
    public partial interface ICoreObjectEvents
    {
        event CoreObjectEventHandler LinkCreatedEvent;
        event CoreObjectEventHandler LinkDeletedEvent;
    }
}

namespace Siemens.Automation.Basics
{
    public partial interface IViewFrame
    {
        event EventHandler Closed;
    }
}

namespace Siemens.Automation.UI.Controls
{
    public delegate void TextBoxDropDownEventHandler(object sender, DropDownDialogEventArgs e);

    public partial class TreeView
    {
        public event EventHandler<EventArgs> SelectionChanged;
        protected override void OnAfterSelect(System.Windows.Forms.TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public partial class TextBox
    {
        public event TextBoxDropDownEventHandler DropDown;
    }
}
