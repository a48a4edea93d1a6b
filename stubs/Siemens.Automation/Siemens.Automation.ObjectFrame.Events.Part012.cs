// Stand-in for the host framework types of Siemens.Automation.ObjectFrame.Events used by part 012: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.ObjectFrame.Events
{
    public partial class CoreObjectEventArgs : EventArgs { }
    public partial interface ICoreObjectEvents { }
    public delegate void CoreObjectEventHandler(object sender, CoreObjectEventArgs e);
}
