// Part 014: stand-ins for types of the block-logic assembly that this part uses and does not hold.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.Basics.Unification;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainObject;
using Siemens.Automation.DomainServices.FolderService;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.Platform.BrowseContext;
using Siemens.Automation.Platform.BrowseContext.Infrastructure;
using Siemens.Automation.UI.Dpi;
using Siemens.Automation.Umac.Permission;
using Siemens.Automation.UserProjectManagement.BrowseContext;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.HwConfiguration.Online.Model;
using Siemens.Welrator.Hwcn.OMS;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Manageability.EventHandling.UpdateLastCompilationTimeStamp.Data.Internal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.Lang.Blocks.DOLLib;
using Siemens.Welrator.Lang.Documents.DOLInternal;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.Integration;
using Siemens.Welrator.Lang.Documents.DOLInternal.Plus;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService;
using Siemens.Welrator.Lang.FLDiagram.Workspace.IEC;
using Siemens.Welrator.Lang.Identification;
using Siemens.Welrator.Lang.MetaModel.ProgUnit;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Documents;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.Lang.Model.OOP;
using Siemens.Welrator.Lang.Model.Online.Documents;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.PLInterface;
using Siemens.Welrator.Lang.PLInternal.BlockInterface;
using Siemens.Welrator.Lang.PLInternal.BlockInterface.Internal;
using Siemens.Welrator.Lang.Platform.IEC.Target.CodeUnit;
using Siemens.Welrator.Lang.ProDiagSv.BL.Fingerprint;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.Lang.ProgUnit.OPcDotNet;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.Types.Interfaces;
using Siemens.Welrator.PlcLanguages.ApplicationProtection;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.Internal;
using Siemens.Welrator.PlcLanguages.BlockLogic.LibraryTypes;
using Siemens.Welrator.PlcLanguages.BlockLogic.Model.Blocks;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online;
using Siemens.Welrator.PlcLanguages.Extensions;
using Siemens.Welrator.PlcLanguages.FingerprintService.DataBinding;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery.Extensions;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic.GraphProperties.PropertyItems;
using Siemens.Welrator.PlcLanguages.Model;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.SoftwareBracket;
using Siemens.Welrator.PlcLanguages.StatementTextEditor;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.PlatformSupportInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Utilities
{
    public partial class DlcIds
    {
    }

    public partial class IecplUtilitiesFacade : global::Siemens.Welrator.PlcLanguages.Utilities.IIecplFacade, global::Siemens.Welrator.PlcLanguages.Utilities.IIecplTargetFacade,
        global::Siemens.Welrator.PlcLanguages.Online.IIecplWorkingContextScopeFacade, global::Siemens.Welrator.PlcLanguages.Utilities.IIecplNavigationFacade
    {
        public static IecplUtilitiesFacade Instance { get; } = new IecplUtilitiesFacade();
        /// <summary>The scope of the working context in which the host shows the accessible devices.</summary>
        public const string LifeListScope = "LifeList";
        public ICoreObject GetCoreObjectFromBrowsable(IBrowsable browsable, bool includingIgnored = false) => browsable as ICoreObject;
        /// <summary>The scope of the working context of a memory card's PLC.</summary>
        public const string CardReaderScope = "CardReader";
        /// <summary>Whether the object is read from a PLC device, or lives among the accessible devices or on a memory card.</summary>
        public bool IsScopeNotOffline(params object[] args) => args[0] is ICoreObject coreObject && (coreObject.IsOnlineObject() || IsScopeLifeList(coreObject) || IsScopeCardReader(coreObject));
        /// <summary>The controller target (PLC or PLC device) an object belongs to: itself or the nearest parent that is one.</summary>
        public dynamic GetControllerTarget(params object[] args) => (args[0] as ICoreObject)?.GetTarget();
        /// <summary>Whether the object lives in the working context of the accessible devices (life list), not in a project.</summary>
        public bool IsScopeLifeList(params object[] args) => (args[0] as ICoreObject)?.GetWorkingContext()?.Scope == LifeListScope;
        /// <summary>Whether the object lives in the working context of a memory card's PLC.</summary>
        public bool IsScopeCardReader(params object[] args) => (args[0] as ICoreObject)?.GetWorkingContext()?.Scope == CardReaderScope;
        /// <summary>Whether the object lives in the working context of a project (not online, not a library).</summary>
        public bool IsScopeProject(params object[] args) => (args[0] as ICoreObject)?.GetWorkingContext()?.Scope == "Project";
        public dynamic GetBusinessLogicBlock(params object[] args) => null;
        public bool IsFailsafeCompliant(params object[] args) => false;
        /// <summary>Whether a block (or the block of a core object) is programmed in a fail-safe language.</summary>
        public bool IsFailsafeBlock(params object[] args)
        {
            var block = args[0] as IBlock ?? IecplUtilities.GetIECPLObject(args[0] as ICoreObject) as IBlock;
            return block != null && (block.Language == ProgrammingLanguage.LAD_Safety || block.Language == ProgrammingLanguage.Descriptive_Safety);
        }
        /// <summary>Whether the object's PLC is of a kind other than classic.</summary>
        public bool IsPlusPLC(params object[] args) => GetTargetInfo(args) is IPLCInfo info && !info.IsClassicPLC;
        /// <summary>The target info the target info cache of the object's project keeps for its controller target.</summary>
        public dynamic GetTargetInfo(params object[] args) => IecplUtilities.GetTargetInfo(args);
        dynamic global::Siemens.Welrator.PlcLanguages.Utilities.IIecplFacade.GetIECPLObject(params object[] args) { return IecplUtilities.GetIECPLObject((ICoreObject)args[0]); }
        dynamic global::Siemens.Welrator.PlcLanguages.Utilities.IIecplFacade.GetPlcFeatureSetProvider(params object[] args) { return GetTargetInfo(args)?.FeatureSetProvider; }
        public dynamic GetCoreObjectFromBrowsable(object arg0, object includingIgnored) { return arg0 as ICoreObject; }
        /// <summary>Whether the object's PLC is of the classic kind.</summary>
        bool global::Siemens.Welrator.PlcLanguages.Utilities.IIecplFacade.IsClassicPLC(params object[] args) { return GetTargetInfo(args) is IPLCInfo info && info.IsClassicPLC; }
        /// <summary>Whether the object lies in a library (below a library root).</summary>
        bool global::Siemens.Welrator.PlcLanguages.Utilities.IIecplFacade.IsInsideLibraryEnvironment(params object[] args)
        {
            for (var coreObject = args[0] as ICoreObject; coreObject != null; coreObject = coreObject.GetParent())
                if (coreObject.GetObjectType().Id == LibraryData.TypeId)
                    return true;
            return false;
        }
        bool global::Siemens.Welrator.PlcLanguages.Utilities.IIecplFacade.IsScopeCardReader(params object[] args) { return IsScopeCardReader(args); }
        bool global::Siemens.Welrator.PlcLanguages.Utilities.IIecplTargetFacade.IsClassicPLC(params object[] args) { return ((global::Siemens.Welrator.PlcLanguages.Utilities.IIecplFacade)this).IsClassicPLC(args); }
        bool global::Siemens.Welrator.PlcLanguages.Online.IIecplWorkingContextScopeFacade.IsScopeCardReader(params object[] args) { return IsScopeCardReader(args); }
    }
}
