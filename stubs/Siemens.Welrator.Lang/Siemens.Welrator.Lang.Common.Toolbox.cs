// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.Common.Toolbox
{
    public abstract partial class AbstractDlc : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs.AbstractDlc
    {
    }
}
