// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.Fingerprints
{
    public partial interface IOnlineDataBlock
    {
        dynamic IsInitialChanged(params object[] args);
        dynamic IsApplicationCreated(params object[] args);
    }
}
