// Stand-in for the host framework types of Siemens.Automation.ObjectFrame.Logging used by part 012: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.ObjectFrame.Logging
{
    internal static class NamespaceLogging { }
}
