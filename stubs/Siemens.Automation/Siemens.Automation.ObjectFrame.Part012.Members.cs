// Stand-in (plain) members of Siemens.Automation.ObjectFrame that part 012 calls.
using System;

namespace Siemens.Automation.ObjectFrame
{
    public partial interface ICoreAttributes
    {
        string Version { get; set; }
    }
}
