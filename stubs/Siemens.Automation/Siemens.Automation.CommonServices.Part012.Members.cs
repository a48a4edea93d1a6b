// Stand-in (plain) members of Siemens.Automation.CommonServices that part 012 calls.
using System;

namespace Siemens.Automation.CommonServices
{
    public partial class StandardDragDropSupport
    {
        public StandardDragDropSupport(params object[] args) { }
    }
}
