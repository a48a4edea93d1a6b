// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.API.TypeSystem
{
    // The part imports this namespace and uses no type of it.
    internal static class NamespaceStandIn
    {
    }
}
