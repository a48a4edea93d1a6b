// Stand-in for the host framework types of Siemens.Automation.FrameApplication used by part 012: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.FrameApplication
{
    public partial interface IView { }
    public partial interface IViewDomainLogic { }
    public partial class CommandHelper { }
}
