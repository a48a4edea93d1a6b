// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.FingerprintService;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.Lang.Block.Compiler.Internal.Elements
{
    public partial interface ICultureManager
    {
        System.Globalization.CultureInfo[] GetUsedCultures(params object[] args);
    }
}
