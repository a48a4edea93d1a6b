// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Lang.Common.Toolbox;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.ProgUnit
{
    public partial class UnitNameExtensionPropertyAdapter
    {
        public UnitNameExtensionPropertyAdapter(params object[] args) { }
        public UnitNameExtensionPropertyAdapter() { }
    }

    public partial class UnitPropertyAdapterExtraIcon
    {
        public UnitPropertyAdapterExtraIcon(params object[] args) { }
        public UnitPropertyAdapterExtraIcon() { }
    }

    public partial class UnitPropertyAdapterOldNamespace
    {
        public UnitPropertyAdapterOldNamespace(params object[] args) { }
        public UnitPropertyAdapterOldNamespace() { }
    }
}
