// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using System;
using System.Collections.Generic;

namespace Siemens.Automation.CommonServices.Utilities.TwoPhaseContruction
{
    // The part imports this namespace and uses no type of it.
    internal static class NamespaceStandIn
    {
    }
}
