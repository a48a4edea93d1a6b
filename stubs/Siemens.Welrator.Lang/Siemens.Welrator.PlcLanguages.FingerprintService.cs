// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls (fingerprints compared by their raw data).
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices.CommonObjectIdService;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.Diagnostics;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainObject.ObjectFrameLegacy;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Common.Toolbox;
using Siemens.Welrator.Hwcn.Itf;
using Siemens.Welrator.Lang.Compare.DOLExternal;
using Siemens.Welrator.Lang.SwTarget.DOLExternal;
using Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget;
using Siemens.Welrator.PlcLanguages.CompareValueExtension.SystemModel;
using Siemens.Welrator.PlcLanguages.Diagnostic;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.ProgUnit;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.FingerprintService
{
    public partial class FingerprintHelper
    {
        /// <summary>Two fingerprints are equal when both are enabled and valid with the same raw data (cultures are not told apart).</summary>
        public static bool CompareFingerprints(params object[] args)
        {
            var left = args[0] as IFingerprint;
            var right = args[1] as IFingerprint;
            if (left == null || right == null || !left.IsEnabled || !right.IsEnabled || !left.IsValid || !right.IsValid)
                return left == null && right == null;
            byte[] leftData = left.RawData;
            byte[] rightData = right.RawData;
            return leftData != null && rightData != null && leftData.SequenceEqual(rightData);
        }

        /// <summary>The fingerprint container of an object: its business logic that keeps its fingerprints.</summary>
        public static IFingerprintContainer GetFingerprintContainer(params object[] args)
        {
            return (args[0] as ICoreObject)?.GetLogicObject<IFingerprintContainer>();
        }
    }
}
