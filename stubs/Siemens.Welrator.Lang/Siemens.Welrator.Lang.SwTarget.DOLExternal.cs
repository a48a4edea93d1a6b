// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.CommonServices.CommonObjectIdService;
using Siemens.Automation.DomainObject.ObjectFrameLegacy;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Common.Toolbox;
using Siemens.Welrator.Lang.Compare.DOLExternal;
using Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget;
using Siemens.Welrator.PlcLanguages.CompareValueExtension.SystemModel;
using Siemens.Welrator.PlcLanguages.FingerprintService;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.Lang.SwTarget.DOLExternal
{
    public enum CommonObjectIdFormat
    {
        SubSystemIndependent,
    }

    public partial interface ICommonObjectIdService
    {
        bool TryGetCommonObjectId(params object[] args);
    }

    public partial interface ISplSwTarget
    {
    }

    public partial interface ISwTarget
    {
    }
}
