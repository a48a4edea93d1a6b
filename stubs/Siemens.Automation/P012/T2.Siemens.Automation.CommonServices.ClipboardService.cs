// Stand-in for the host framework types of Siemens.Automation.CommonServices.ClipboardService used by part 012: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.CommonServices.ClipboardService
{
    public partial interface IClipboardService { }
    public partial interface IClipboardTarget { }
    public partial interface IIndependentFormatter { }
}
