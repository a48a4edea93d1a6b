// Part 014: types of the block-logic assembly that the first commit uses and does not hold.
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Diagnostics
{
    // The first commit imports this namespace; no type of it is used.
    internal static class NamespaceStandIn
    {
    }
}
