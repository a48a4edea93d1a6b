// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Blocks.DOLExternal;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.CommonServices.Notification;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.Diagnostics;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.FolderService;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Automation.ObjectFrame.Relations;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Automation.Platform.BrowseContext;
using Siemens.Automation.Platform.BrowseContext.Infrastructure;
using Siemens.Automation.Umac.Internal.LoadModules;
using Siemens.Automation.Umac.Permission;
using Siemens.Automation.UserProjectManagement.BrowseContext;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.HwConfiguration.Online.Model;
using Siemens.Welrator.Hwcn.Itf;
using Siemens.Welrator.Hwcn.Timers;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.Block.Compiler;
using Siemens.Welrator.Lang.Block.Compiler.Internal;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.BlockInterface.DOL.Services.MemoryLayoutSignature;
using Siemens.Welrator.Lang.BlockInterface.DOLInternal.Compile.ConfiguredTypes;
using Siemens.Welrator.Lang.Blocks.DOLExternal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.Lang.Blocks.DOLLib;
using Siemens.Welrator.Lang.Common.Toolbox;
using Siemens.Welrator.Lang.Documents.DOLInternal;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.Integration;
using Siemens.Welrator.Lang.Documents.DOLInternal.Plus;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Documents;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.Lang.Model.OOP;
using Siemens.Welrator.Lang.Model.Online.Documents;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.Online.Adapters;
using Siemens.Welrator.Lang.Online.DomainModel;
using Siemens.Welrator.Lang.Online.Notifications;
using Siemens.Welrator.Lang.Online.Notifications.NotificationTypes;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.Lang.ProgUnit.OPcDotNet;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Toolbox.Tia;
using Siemens.Welrator.Lang.Types.DOLExternal;
using Siemens.Welrator.Lang.Types.DOLExternal.RuntimeId;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.Types.Interfaces;
using Siemens.Welrator.PlcLanguages.Diagnostic;
using Siemens.Welrator.PlcLanguages.Extensions;
using Siemens.Welrator.PlcLanguages.FingerprintService;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.FwData;
using Siemens.Welrator.PlcLanguages.IecplServices;
using Siemens.Welrator.PlcLanguages.Model;
using Siemens.Welrator.PlcLanguages.Online.RidService;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.Platform.Block;
using Siemens.Welrator.PlcLanguages.ProgUnit;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.Online
{
    /// <summary>Why an object shows its compare state; an advice goes with an explanation (flags).</summary>
    [System.Flags]
    public enum CompareStateExplanation
    {
        None = 0,
        TargetDisconnected = 1,
        Advice = 2,
        Unexpected = 4,
        Unknown = 8,
        OfflineLessThanOnline = 16,
        OfflineEqualToOnline = 32,
        OfflineGreaterThanOnline = 64,
    }

    public partial class CoreExtensions
    {
        /// <summary>A common service of the working context an object lives in.</summary>
        public static T GetCommonService<T>(global::Siemens.Automation.ObjectFrame.ICoreObject coreObject) => coreObject.GetCommonService<T>();
        /// <summary>A service of an object: the object itself when it is one, else what the object serves (its business logic's services).</summary>
        public static T GetService<T>(params object[] args) => args[0] is T self ? self : args[0] is System.IServiceProvider provider ? (T)provider.GetService(typeof(T)) : default(T);
        public static T TryLoadDlc<T>(params object[] args) => default;
    }

    public partial class DlcIds
    {
    }

    public partial interface IIecplWorkingContextScopeFacade
    {
        bool IsScopeNotOffline(params object[] args);
        bool IsScopeLifeList(params object[] args);
        bool IsScopeCardReader(params object[] args);
    }

    public partial interface IOfflineOnlineStatus
    {
        OnlineCompareState CompareState { get; }
        IOfflineOnlineStatusDetails StatusDetails { get; }
        bool StateValid { get; }
        event EventHandler<OfflineOnlineStatusEventArgs> StatusChanged;
    }

    public partial interface IOfflineOnlineStatusAccessor
    {
        IOfflineOnlineStatus GetOfflineOnlineStatus(ICoreObject co);
    }

    public partial interface IOfflineOnlineStatusDetails
    {
        OnlineCompareState CompareState { get; }
        CompareStateExplanation StateExplanation { get; }
        bool IsCompareStateValid { get; }
        bool IsSnapshotPossible { get; }
        bool IsStatusPossible { get; }
        bool IsIdenticalStructure { get; }
        DateTime TISStatusSignature { get; }
    }

    public partial interface ISplOnlineService
    {
        bool IsOnlineObject(params object[] args);
        dynamic FindOfflineObject(params object[] args);
        global::Siemens.Automation.ObjectFrame.ICoreObject FindOnlineObject(params object[] args);
        dynamic GetOnlineState(params object[] args);
        dynamic RegisterForOnline(params object[] args);
        dynamic UnregisterForOnline(params object[] args);
        dynamic FindOfflineTarget(params object[] args);
        dynamic FindOnlineTarget(params object[] args);
        dynamic FindOfflineController(params object[] args);
    }

    public partial class InternalUtilities
    {
        public static dynamic CompareTimeStampsWithOnlinePrecision(params object[] args) => null;
        public static dynamic ResolveCardReaderData(params object[] args) => null;
    }

    public partial class PlcHwcnInfo
    {
        public PlcHwcnInfo(params object[] args) { }
        public PlcHwcnInfo() { }
    }
}
