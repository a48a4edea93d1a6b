// Stand-in for the host framework types of Siemens.Automation.UI.Controls used by part 012: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.UI.Controls
{
    public partial class ErrorProvider : System.Windows.Forms.ErrorProvider { }
    public partial class PlatformOpenFileDialog { }
    public partial class TreeException : Exception { }
    public delegate void EditEventHandler(object sender, EditEventArgs e);
    public delegate void MouseDoubleClickEventHandler(object sender, Siemens.Automation.UI.Controls.Grid.GridMouseEventArgs e);
}
