// Stand-in for the host framework types of Siemens.Automation.ObjectFrame.Runtime used by part 012: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.ObjectFrame.Runtime
{
    internal static class NamespaceRuntime { }
}
