// Stand-in (plain) members of Siemens.Automation.CommonServices that part 012 calls, generated from its build errors.
using System;

namespace Siemens.Automation.CommonServices
{
    public partial class StandardDragDropSupport
    {
        public StandardDragDropSupport(params object[] args) { }
    }
}
