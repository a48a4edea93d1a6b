// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.Basics.Unification;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ClipboardService;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.GenericBrowser.Extensions;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.CommonServices.Library.Utilities;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.Diagnostics;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainObject;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.FolderService;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.NameService;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Automation.ObjectFrame.Relations;
using Siemens.Automation.Platform.BrowseContext;
using Siemens.Automation.Platform.BrowseContext.Infrastructure;
using Siemens.Automation.ReleaseManagement;
using Siemens.Automation.UI.Dpi;
using Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider;
using Siemens.Automation.Umac.Permission;
using Siemens.Automation.UserProjectManagement.BL.PrimaryProject;
using Siemens.Automation.UserProjectManagement.BrowseContext;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.HwConfiguration.Online.Model;
using Siemens.Welrator.Hwcn;
using Siemens.Welrator.Hwcn.Itf;
using Siemens.Welrator.Hwcn.OMS;
using Siemens.Welrator.Hwcn.ValueObject;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.API.TypeSystem;
using Siemens.Welrator.Lang.Block.Compiler;
using Siemens.Welrator.Lang.Block.Compiler.Internal;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Manageability.EventHandling.UpdateLastCompilationTimeStamp.Data.Internal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.Lang.Blocks.DOLLib;
using Siemens.Welrator.Lang.Common.Toolbox;
using Siemens.Welrator.Lang.Compare.DOLExternal.HighLevelCompare;
using Siemens.Welrator.Lang.Compare.Utils;
using Siemens.Welrator.Lang.CoreWrapper;
using Siemens.Welrator.Lang.Documents.DOLInternal;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.Integration;
using Siemens.Welrator.Lang.Documents.DOLInternal.Plus;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService;
using Siemens.Welrator.Lang.Documents.DocumentService;
using Siemens.Welrator.Lang.IdentManager.ProgrammingEngine;
using Siemens.Welrator.Lang.Identification;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Documents;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.Lang.Model.OOP;
using Siemens.Welrator.Lang.Model.Online.Documents;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.Online;
using Siemens.Welrator.Lang.Online.Adapters;
using Siemens.Welrator.Lang.Online.Impl;
using Siemens.Welrator.Lang.Online.RequiredServices;
using Siemens.Welrator.Lang.ProDiagSv.BL.Fingerprint;
using Siemens.Welrator.Lang.ProgUnit.DOLExternal;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.Lang.ProgUnit.OPcDotNet;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Types.DOLExternal;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.Types.Interfaces;
using Siemens.Welrator.Lang.Umac.DOLInternal.Util.AcpRootObjectSupport;
using Siemens.Welrator.PlcLanguages.ApplicationProtection;
using Siemens.Welrator.PlcLanguages.Common.Toolbox;
using Siemens.Welrator.PlcLanguages.Compare;
using Siemens.Welrator.PlcLanguages.Diagnostic;
using Siemens.Welrator.PlcLanguages.Extensions;
using Siemens.Welrator.PlcLanguages.FingerprintService;
using Siemens.Welrator.PlcLanguages.FingerprintService.DataBinding;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery.Extensions;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic.GraphProperties.PropertyItems;
using Siemens.Welrator.PlcLanguages.Language.Model.Blocks;
using Siemens.Welrator.PlcLanguages.Lib;
using Siemens.Welrator.PlcLanguages.Library;
using Siemens.Welrator.PlcLanguages.LibraryTypes;
using Siemens.Welrator.PlcLanguages.Model;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.Platform.Block;
using Siemens.Welrator.PlcLanguages.ProgUnit;
using Siemens.Welrator.PlcLanguages.SplTagService;
using Siemens.Welrator.PlcLanguages.TagTable;
using Siemens.Welrator.PlcLanguages.Utilities.PlatformSupportInternal;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.Utilities
{
    public abstract partial class DlcBaseWithServices
    {
    }

    public partial class DlcExtensions
    {
        public static T GetService<T>(params object[] args) => default;
    }

    public partial class DpiAwarenessHelper
    {
        public static dynamic LogicalToDeviceSize(params object[] args) => null;
    }

    public partial interface ICoreExtensionServiceFacade
    {
        T GetUnitService<T>(params object[] args);
    }

    public partial interface IDomainContext
    {
        dynamic ModelParent { get; set; }
    }

    public partial interface IIecplFacade
    {
        ICoreObject GetCoreObjectFromBrowsable(IBrowsable browsable, bool includingIgnored = false);
        dynamic GetTargetInfo(params object[] args);
        dynamic GetIECPLObject(params object[] args);
        bool IsClassicPLC(params object[] args);
        dynamic GetControllerTarget(params object[] args);
        bool IsPlusPLC(params object[] args);
        dynamic GetPlcFeatureSetProvider(params object[] args);
        bool IsScopeLifeList(params object[] args);
        bool IsScopeCardReader(params object[] args);
        bool IsInsideLibraryEnvironment(params object[] args);
        dynamic GetBusinessLogicBlock(params object[] args);
    }

    public partial interface IIecplNavigationFacade
    {
        ICoreObject GetCoreObjectFromBrowsable(IBrowsable browsable, bool includingIgnored = false);
    }

    public partial interface IIecplTargetFacade
    {
        dynamic GetControllerTarget(params object[] args);
        bool IsClassicPLC(params object[] args);
    }

    public partial interface IOnlineTagTableBrowsableCache
    {
        dynamic ReadOnlineTags(params object[] args);
        dynamic ReadOnlineTagsForMultipleTagTables(params object[] args);
    }

    public partial interface ITypeObject
    {
        bool TryGetDefaultVersion(out global::Siemens.Automation.CommonServices.Library.IVersionObject defaultVersion);
    }

    public partial interface IWorkingContextExtensionFacade
    {
        T GetCommonService<T>(params object[] args);
        T LoadDlc<T>(params object[] args);
        T TryLoadDlc<T>(params object[] args);
    }

    /// <summary>The kinds of objects a query asks for: tags, or tags and constants.</summary>
    public enum QueryObjectType
    {
        Tag,
        TagObject,
    }

    public partial class QueryParams
    {
        public dynamic ObjectType { get; set; }
    }
}
