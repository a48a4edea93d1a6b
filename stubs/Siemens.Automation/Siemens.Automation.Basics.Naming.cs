// Stand-in (part 014): engineering host framework; only the members part 014 calls.
using System;
using System.Collections.Generic;

namespace Siemens.Automation.Basics.Naming
{
    // The first commit imports this namespace; no type of it is used.
    internal static class NamespaceStandIn
    {
    }
}
