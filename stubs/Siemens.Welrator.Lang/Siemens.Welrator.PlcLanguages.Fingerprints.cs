// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Unification;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.CommonObjectIdService;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.Diagnostics;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainObject.ObjectFrameLegacy;
using Siemens.Automation.DomainServices.FolderService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.Platform.BrowseContext;
using Siemens.Automation.Platform.BrowseContext.Infrastructure;
using Siemens.Automation.Umac.Permission;
using Siemens.Automation.UserProjectManagement.BrowseContext;
using Siemens.Welrator.Common.Toolbox;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.HwConfiguration.Online.Model;
using Siemens.Welrator.Hwcn.Itf;
using Siemens.Welrator.Hwcn.OMS;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.BlockInterface.DOL.Services.MemoryLayoutSignature;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Manageability.EventHandling.UpdateLastCompilationTimeStamp.Data.Internal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.Lang.Blocks.DOLLib;
using Siemens.Welrator.Lang.Compare.DOLExternal;
using Siemens.Welrator.Lang.Documents.DOLInternal;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.Integration;
using Siemens.Welrator.Lang.Documents.DOLInternal.Plus;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService;
using Siemens.Welrator.Lang.Identification;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Documents;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.Lang.Model.OOP;
using Siemens.Welrator.Lang.Model.Online.Documents;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.Lang.ProgUnit.OPcDotNet;
using Siemens.Welrator.Lang.SwTarget.DOLExternal;
using Siemens.Welrator.Lang.SwTarget.DOLExternal.SwTarget;
using Siemens.Welrator.Lang.Toolbox.Tia;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.Types.Interfaces;
using Siemens.Welrator.PlcLanguages.ApplicationProtection;
using Siemens.Welrator.PlcLanguages.CompareValueExtension.SystemModel;
using Siemens.Welrator.PlcLanguages.Diagnostic;
using Siemens.Welrator.PlcLanguages.Extensions;
using Siemens.Welrator.PlcLanguages.FingerprintService;
using Siemens.Welrator.PlcLanguages.FingerprintService.DataBinding;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery.Extensions;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic.GraphProperties.PropertyItems;
using Siemens.Welrator.PlcLanguages.Model;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.ProgUnit;
using Siemens.Welrator.PlcLanguages.TagTable;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.PlatformSupportInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.Fingerprints
{
    public partial struct FingerprintId
    {
        public static FingerprintId CallerMemoryLayout { get; } = new FingerprintId("CallerMemoryLayout");
        public static FingerprintId StructureMemoryLayout { get; } = new FingerprintId("StructureMemoryLayout");
        public static FingerprintId General { get; } = new FingerprintId("General");
        public static FingerprintId Runtime { get; } = new FingerprintId("Runtime");
        public static FingerprintId VersionControlInterface { get; } = new FingerprintId("VersionControlInterface");
        public static FingerprintId UserLibraryInterface { get; } = new FingerprintId("UserLibraryInterface");
        public static FingerprintId Code { get; } = new FingerprintId("Code");
        public static FingerprintId ProgramCodeWithOutComments { get; } = new FingerprintId("ProgramCodeWithOutComments");
        public static FingerprintId Interface { get; } = new FingerprintId("Interface");
        public static FingerprintId Comments { get; } = new FingerprintId("Comments");
        public FingerprintId(string name) { Name = name; }
        public string Name { get; }
        public static bool operator ==(FingerprintId left, FingerprintId right) => left.Name == right.Name;
        public static bool operator !=(FingerprintId left, FingerprintId right) => left.Name != right.Name;
        public override bool Equals(object obj) => obj is FingerprintId other && other.Name == Name;
        public override int GetHashCode() => Name?.GetHashCode() ?? 0;
    }

    public partial interface IFingerprint
    {
        FingerprintId Id { get; }
        bool IsEnabled { get; }
        bool IsValid { get; }
        dynamic RawData { get; set; }
    }

    public partial interface IFingerprintContainer
    {
        IFingerprint TryGetFingerprint(params object[] args);
        dynamic ComputeFingerprint(params object[] args);
        dynamic ComputeFingerprints(params object[] args);
        IEnumerable<IFingerprint> Fingerprints { get; }
    }

    public partial interface IOnlineDataBlock
    {
        bool IsInitialChanged(params object[] args);
        bool IsApplicationCreated(params object[] args);
    }
}
