// Stand-in for the host framework's delayed-record event delegate, forwarded by the device proxies.
using System;

namespace Siemens.Automation.Basics.Events
{
    public delegate void RecordDelayEventHandler(object sender, EventArgs e);
}
