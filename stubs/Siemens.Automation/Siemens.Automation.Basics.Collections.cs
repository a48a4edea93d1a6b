// Stand-in for the host framework types of Siemens.Automation.Basics.Collections used by part 012: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.Basics.Collections
{
    internal static class NamespaceCollections { }
}
