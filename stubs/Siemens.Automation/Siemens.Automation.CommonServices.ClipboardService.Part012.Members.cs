// Stand-in (plain) members of Siemens.Automation.CommonServices.ClipboardService that part 012 calls.
using System;

namespace Siemens.Automation.CommonServices.ClipboardService
{
    public partial interface IIndependentFormatter
    {
        dynamic Add(params object[] args);
    }
    public partial interface IClipboardService
    {
        dynamic DefaultClipboardTarget { get; set; }
    }
}
