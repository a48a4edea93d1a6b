// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using Siemens.Welrator.Safety.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.Lang.Model.Structures
{
    public partial interface IFingerprintProvider
    {
        IEnumerable<Siemens.Welrator.PlcLanguages.Fingerprints.IFingerprint> Fingerprints { get; }
    }

    public partial interface ITimestampData
    {
        dynamic CodeModified { get; set; }
        dynamic StructureModified { get; set; }
        dynamic InterfaceModified { get; set; }
    }
}
