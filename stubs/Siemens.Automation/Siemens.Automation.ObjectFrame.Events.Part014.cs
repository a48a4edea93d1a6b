// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.ObjectFrame.Events
{
    public partial class CoreObjectEventArgs : System.EventArgs
    {
        public dynamic Object { get; set; }
    }

    public partial interface ICoreObjectEvents
    {
        event EventHandler<CoreObjectEventArgs> ObjectDeletedEvent;
    }
}
