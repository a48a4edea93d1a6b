// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.Online.DomainModel
{
    // The first commit imports this namespace; no type of it is used.
    internal static class NamespaceStandIn
    {
    }
}
