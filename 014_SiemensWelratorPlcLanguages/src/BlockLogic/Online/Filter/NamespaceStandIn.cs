// Part 014: stand-ins for types of the block-logic assembly that this part uses and does not hold.
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online.Filter
{
    // This part's files import this namespace; no type of it is used.
    internal static class NamespaceStandIn
    {
    }
}
