// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.PlcLanguages.FingerprintService.DataBinding
{
    public partial class FingerprintPropertyContainer
    {
        public FingerprintPropertyContainer(params object[] args) { }
        public FingerprintPropertyContainer() { }
    }
}
