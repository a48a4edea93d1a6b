// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ClipboardService;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.GenericBrowser.Extensions;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.NameService;
using Siemens.Automation.Umac.BL.AccessControl.Authorization.AccessControlProvider;
using Siemens.Automation.UserProjectManagement.BL.PrimaryProject;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.OOP;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.Lang.Umac.DOLInternal.Util.AcpRootObjectSupport;
using Siemens.Welrator.PlcLanguages.LibraryTypes;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.SplTagService;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.Lang.Compare.DOLExternal.HighLevelCompare
{
    public partial class AcpMappingProviderFactory
    {
        public static dynamic Create(params object[] args) => null;
    }

    public partial class AcpOperation
    {
        public AcpOperation(params object[] args) { }
        public AcpOperation() { }
    }

    public partial class AcpRootObject
    {
    }

    public partial class AcpRootObjectHelper
    {
        public static bool TryGetFromDomainObject(params object[] args) => false;
        public static bool TryGetFromDomainObject(object arg0, out AcpRootObject arg1) { arg1 = default; return default; }
    }

    public partial class ConflictResolution
    {
        public static dynamic Overwrite { get; set; }
    }

    public partial class FunctionBlockTemplateData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = new global::Siemens.Automation.ObjectFrame.Meta.TypeId(0x01400009);
    }

    public partial interface IAcpMappingProvider
    {
    }

    public partial interface ICommonCopy
    {
        dynamic AddFormattables(params object[] args);
    }

    public partial interface ICoreObjectPaste
    {
        dynamic SetConflictResolver(params object[] args);
        dynamic Paste(params object[] args);
    }

    public partial interface IDeleteBlocksCommandAccess
    {
        dynamic ExecuteDeleteBlocks(params object[] args);
    }

    public partial interface IDocumentUserLibraryElement
    {
    }

    public partial interface IIECPLSystemfolderService
    {
    }

    public partial interface IInstanceObject
    {
    }

    public partial interface ILocationNavigator
    {
    }

    public partial interface ILogicObject
    {
        dynamic CoreObject { get; set; }
    }

    public partial interface IOnlineObjectProvider
    {
    }

    public partial interface IOnlineTargetData
    {
        dynamic OnlineState { get; set; }
    }

    public partial interface ISyncActionsExtensionPoint
    {
        dynamic EnableSyncActionsFor(params object[] args);
    }

    public partial class IecplLibraryTypeHelperInternal
    {
        public static bool IsInWorkLibraryTypeInstance(params object[] args) => false;
    }

    public partial class RecoverableException : System.Exception
    {
    }

    public partial class ReturnCode
    {
    }

    public partial class UnitElementAccess
    {
        public static dynamic Friend { get; set; }
        public static dynamic Public { get; set; }
    }
}
