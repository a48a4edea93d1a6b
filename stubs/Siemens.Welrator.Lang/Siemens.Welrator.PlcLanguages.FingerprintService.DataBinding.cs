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
    public partial class FingerprintPropertyContainer : global::Siemens.Automation.Basics.DataBinding.IPropertyContainer
    {
        public FingerprintPropertyContainer(params object[] args) { }
        public FingerprintPropertyContainer() { }
        event global::System.EventHandler global::Siemens.Automation.Basics.DataBinding.IPropertyContainer.ObjectChanged { add { } remove { } }
        global::System.Collections.Generic.IList<string> global::Siemens.Automation.Basics.DataBinding.IPropertyContainer.Properties { get => default; }
        public global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter this[string fqname] { get => null; set { } }
    }
}
